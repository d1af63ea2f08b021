/*
 * Passes a click to the assigned MenuNickNameController, sending the action chosen in the
 * inspector as an int.
 */
using UnityEngine;

public class MenuNickNameControllerButton : MonoBehaviour {

	public MenuNickNameController menuNickNameController;
	public MenuNickNameController.ActionButton ActualActionButton = MenuNickNameController.ActionButton.buttonOkNewUser;
	
	
	public void OnMouseDown() {
		menuNickNameController.onClick((int)ActualActionButton);
	}
	
}
