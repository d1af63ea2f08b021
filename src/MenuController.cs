/*
 * Runs the main menu built from df panels. Start matches the menu to the saved user in GameControl
 * and sends a MainMenu analytics event. MenuControllerButton passes clicks into onClick, and
 * Update maps Escape to closing the top overlay. Each overlay opened here disables dfPanelMain,
 * and closing it re-enables that panel, so only one layer takes input at a time.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {

	/// <summary>
	/// Buttons store these values as ints in their scenes, and onClick matches on the same ints, so
	/// renumbering changes what existing buttons do.
	/// </summary>
	public enum ActionButton {
		newgame=1,
		continuegame=2,
		ranking=3,
		credits=4,
		invitefriends=5,
		weapon1=6,
		weapon2=7,
		weapon3=8,
		weapon4=9,
		closeranking=10,
		closecredits=11,
		showhelp=12,
		closehelp=13
	}
	
	public GameObject GEPlayerMenu;
	
	private GameControl gameControl;
	private PlayerLoadWeapon playerLoadWeapon;
	
	public GameObject gePanelRanking;
	public GameObject gePanelCredits;
	public GameObject gePanelHelp;
	public GameObject gePanelIntroduceNickName;
	
	public PaqueteReferencesDaikonMenu referencesDaikonMenu;

	/// <summary>
	/// AlertController.ShowAlert sets this to true, and Escape handles it before any other panel.
	/// </summary>
	public bool ScreenShowAlert;
	
	
	[System.Serializable]
	public class PaqueteReferencesDaikonMenu{
		public dfPanel dfPanelMain;
		public dfButton dfButtonNewGame;
		public dfButton dfButtonContinue;
		public dfButton dfButtonWeapon1;
		public dfButton dfButtonWeapon2;
		public dfPanel dfscreenReferencesAlertBack;
		
		public dfLabel dfLabelInfoUser;
	}
	
	// Use this for initialization
	void Start () {
		gameControl = GameControl.getInstance();
		
		GEPlayerMenu.transform.position = Camera.main.ScreenToViewportPoint(new Vector3(-Screen.width*2.5f-((Screen.width*5f)/100f),((Screen.height*5)/100),GEPlayerMenu.transform.position.z));

		GameObject GESWeapon = GameObject.Find("GESWeapon");
		playerLoadWeapon = GESWeapon.GetComponent<PlayerLoadWeapon>();
		// Each visit to the menu resets the selected weapon to 0 before drawing the player.
		gameControl.ownerUser.setWeaponActual(0);
		playerLoadWeapon.RefreshWeapon();
		// Continue is hidden at level 1, where there is no progress yet, and above SystemConfig's
		// MaxLevels.
		if(gameControl.ownerUser.getLevelUnlock()==1 || gameControl.ownerUser.getLevelUnlock()>SystemConfig.getInstance().MaxLevels){
			referencesDaikonMenu.dfButtonContinue.IsVisible = false;
		}
		else{
			referencesDaikonMenu.dfButtonContinue.IsVisible = true;
		}
		
		// These lines only disable the buttons; when a weapon is unlocked, its button keeps the
		// state it has in the scene.
		if(!gameControl.ownerUser.getWeapon1Unlock()){
			referencesDaikonMenu.dfButtonWeapon1.IsEnabled = false;
		}
		
		if(!gameControl.ownerUser.getWeapon2Unlock()){
			referencesDaikonMenu.dfButtonWeapon2.IsEnabled = false;
		}

		GAEvent ev = new GAEvent(Application.platform.ToString(),"MainMenu");
		if(ev!=null && GoogleAnalytics.instance!=null){
			GoogleAnalytics.instance.Add(ev);
			GoogleAnalytics.instance.Dispatch();
		}

		// For example, level 2 and score 150 give "Level:  2" and "Score: 150" on two lines.
		referencesDaikonMenu.dfLabelInfoUser.Text = "Level:  "+gameControl.ownerUser.getLevelUnlock().ToString()+"\n"+"Score: "+gameControl.ownerUser.getScore().ToString();

		// The nickname is asked for while none is saved.
		if(gameControl.ownerUser.getName().Equals(string.Empty)){
			gePanelIntroduceNickName.SetActive(true);
			referencesDaikonMenu.dfPanelMain.IsEnabled = false;
		}
	}
	

	
	public void onClick(int actionbutton){
		switch(actionbutton){
		case (int)ActionButton.newgame:
			// A new game resets progress to level 1, score 0, coins 0 and three lives, then loads
			// level 1.
			GameControl.getInstance().ownerUser.setLevelUnlock(1);
			GameControl.getInstance().ownerUser.setScore(0);
			GameControl.getInstance().ownerUser.setCoints(0);
			GameControl.getInstance().ownerUser.setLifes(3);
			Application.LoadLevel("SceneLevel1");
			break;
		case (int)ActionButton.continuegame:
			// Continue keeps the level and score but refills lives to 3 before loading the
			// unlocked level.
			GameControl.getInstance().ownerUser.setLifes(3);

			Application.LoadLevel("SceneLevel"+gameControl.ownerUser.getLevelUnlock());
			break;
		case (int)ActionButton.ranking:
			GAEvent evr = new GAEvent(Application.platform.ToString(),"Ranking");
			if(evr!=null && GoogleAnalytics.instance!=null){
				GoogleAnalytics.instance.Add(evr);
				GoogleAnalytics.instance.Dispatch();
			}
			gePanelRanking.SetActive(true);
			referencesDaikonMenu.dfPanelMain.IsEnabled = false;
			break;
		case (int)ActionButton.credits:
			GAEvent evc = new GAEvent(Application.platform.ToString(),"Credits");
			if(evc!=null && GoogleAnalytics.instance!=null){
				GoogleAnalytics.instance.Add(evc);
				GoogleAnalytics.instance.Dispatch();
			}
			gePanelCredits.SetActive(true);
			referencesDaikonMenu.dfPanelMain.IsEnabled = false;
			break;
		// This button takes no action.
		case (int)ActionButton.invitefriends:
			break;
		case (int)ActionButton.weapon1:
			gameControl.ownerUser.setWeaponActual(0);
			playerLoadWeapon.RefreshWeapon();
			break;
		case (int)ActionButton.weapon2:
			gameControl.ownerUser.setWeaponActual(1);
			playerLoadWeapon.RefreshWeapon();
			break;
		case (int)ActionButton.weapon3:
			gameControl.ownerUser.setWeaponActual(2);
			playerLoadWeapon.RefreshWeapon();
			break;
		case (int)ActionButton.weapon4:
			gameControl.ownerUser.setWeaponActual(3);
			playerLoadWeapon.RefreshWeapon();
			break;
		case (int)ActionButton.closeranking:
			gePanelRanking.SetActive(false);
			referencesDaikonMenu.dfPanelMain.IsEnabled = true;
			break;
		case (int)ActionButton.closecredits:
			gePanelCredits.SetActive(false);
			referencesDaikonMenu.dfPanelMain.IsEnabled = true;
			break;
		case (int)ActionButton.showhelp:
			gePanelHelp.SetActive(true);
			referencesDaikonMenu.dfPanelMain.IsEnabled = false;
			break;
		case (int)ActionButton.closehelp:			
			gePanelHelp.SetActive(false);
			referencesDaikonMenu.dfPanelMain.IsEnabled = true;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Each Escape press closes one thing, in this order: alert, nickname, credits, ranking,
		// help. With nothing open, it quits the application.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(ScreenShowAlert){
				ScreenShowAlert = false;
				referencesDaikonMenu.dfscreenReferencesAlertBack.IsVisible = false;
			}
			else if(gePanelIntroduceNickName.activeSelf){
				referencesDaikonMenu.dfPanelMain.IsEnabled = true;
				gePanelIntroduceNickName.SetActive(false);
			}
			else if(gePanelCredits.activeSelf){
				referencesDaikonMenu.dfPanelMain.IsEnabled = true;
				gePanelCredits.SetActive(false);
			}
			else if(gePanelRanking.activeSelf){
				referencesDaikonMenu.dfPanelMain.IsEnabled = true;
				gePanelRanking.SetActive(false);
			}
			else if(gePanelHelp.activeSelf){
				referencesDaikonMenu.dfPanelMain.IsEnabled = true;
				gePanelHelp.SetActive(false);
			}
			else{
				Application.Quit();
			}

		}
	
	}
}
