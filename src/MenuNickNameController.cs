/*
 * Collects a nickname and registers it through WebServiceController. As that service's
 * WebServiceInterface callback, it then closes the panel or reports the failure.
 */
using System;
using UnityEngine;

public class MenuNickNameController : MonoBehaviour, WebServiceInterface {
	
	public enum ActionButton {
		buttonOkNewUser=1,
		buttonLaterNewUser=2
	}
	
	public GameObject gePanelNickName;
	public dfTextbox textbox;
	public GameObject geLoading;
	
	public GameObject xPanelCreditsButtonClose;
	
	public dfButton dfButtonOk;
	public dfButton dfButtonLater;
	
	public dfPanel dfPanelMain;
	
	public void onClick(int actionbutton){
		switch(actionbutton){	
		case (int)ActionButton.buttonOkNewUser:	
			// An empty textbox only raises an alert, and nothing is sent.
			if(!textbox.Text.Equals(string.Empty)){
				geLoading.SetActive(true);
				// Both buttons stay hidden until Request answers, so a second request cannot start
				// in the meantime.
				dfButtonOk.IsVisible = false;
				dfButtonLater.IsVisible = false;
				// The name is set before the reply arrives. If the request fails, the name stays
				// in memory, but SaveData is not called here.
				GameControl.getInstance().ownerUser.setName(textbox.Text);
				WebServiceController.getInstance().sendPostRanking(this);
			}
			else{
				xPanelCreditsButtonClose.GetComponent<AlertController>().ShowAlert("Alert","Enter your NickName");
			}
			break;
		case (int)ActionButton.buttonLaterNewUser:
			gePanelNickName.SetActive(false);
			dfPanelMain.IsEnabled = true;
			break;
		}
		
	}
	
	public void Request(object myobject,int operation,int HTTP_StatusCode){
		switch(operation){
		case WebServiceController.OPERATION_ADD_PLAYER:
			geLoading.SetActive(false);
			// Only status 200 saves the data and closes the panel. Any other code brings the
			// buttons back so the user can retry.
			if(HTTP_StatusCode==200){
				GameControl.getInstance().SaveData();
				gePanelNickName.SetActive(false);
				dfPanelMain.IsEnabled = true;
			}
			else{
				xPanelCreditsButtonClose.GetComponent<AlertController>().ShowAlert("Alert","Please, Check the internet connection, and Try again!");
				dfButtonOk.IsVisible = true;
				dfButtonLater.IsVisible = true;
			}
			break;
		}
	}
	
}
