/*
 * Forwards a mouse press and release on this object to the controller, passing its configured
 * action as an int.
 */
using UnityEngine;

public class GameMenuControllerButton : MonoBehaviour {

	public UIDaikonController uiDaikonController;

	public UIDaikonController.ActionButton ActualActionButton=UIDaikonController.ActionButton.menu;
	
	public void OnMouseDown(){
		uiDaikonController.onClick((int)ActualActionButton);

	}
	public void OnMouseUp(){
		uiDaikonController.onClickup((int)ActualActionButton);
	}
}
