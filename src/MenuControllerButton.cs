/*
 * Passes a click to the MenuController on the main camera, sending the action chosen in the
 * inspector as an int.
 */
using UnityEngine;

public class MenuControllerButton : MonoBehaviour {


	public MenuController.ActionButton ActualActionButton = MenuController.ActionButton.newgame;
	
	
	public void OnMouseDown() {
		Camera.main.GetComponent<MenuController>().onClick((int)ActualActionButton);
	}
	
}
