using UnityEngine;

public class AlertController : MonoBehaviour {
	
	public dfLabel LabelAlertTitle;
	public dfLabel LabelAlertDescription;
	public dfPanel PanelAlert;


	private bool continueGame;
	
	/// <summary>
	/// Sets MenuController's flag so Escape in the menu dismisses the alert. The main camera must
	/// carry a MenuController.
	/// </summary>
	public void ShowAlert(string title, string description){
		Camera.main.GetComponent<MenuController>().ScreenShowAlert = true;
		LabelAlertTitle.Text = title;
		LabelAlertDescription.Text = description;
		PanelAlert.IsVisible=true;
	}
	
	/// <summary>
	/// Used inside a level: it leaves MenuController alone and marks that a click should grant
	/// lives.
	/// </summary>
	public void ShowAlertContinueGame(string title, string description){
		LabelAlertTitle.Text = title;
		LabelAlertDescription.Text = description;
		PanelAlert.IsVisible=true;
		continueGame = true;	
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any click hides the panel. After ShowAlertContinueGame the first click asks the main camera's
	/// LevelController for more lives.
	/// </summary>
	public void OnMouseDown() {
		if(continueGame){
			continueGame = false;
			Camera.main.GetComponent<LevelController>().PutMoreLivesFaceBook();
		}
		PanelAlert.IsVisible=false;
	}
	
	
}
