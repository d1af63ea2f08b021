/*
 * Links the in-level df UI to LevelController. Buttons call onClick on press and onClickup on
 * release, and these become movement, shooting, pause and level-flow calls. Opening the pause,
 * weapon-change or finish panels disables dfPanelGame, and closing them re-enables it, with Pause
 * called alongside. LevelController calls the Show methods to display the win, game-over and end
 * screens and the live counters. Sharing on Facebook raises an AlertController alert, and clicking
 * that alert grants extra lives.
 */
using UnityEngine;

public class UIDaikonController : MonoBehaviour {

	/// <summary>
	/// Buttons store these values as ints, and onClick and onClickup match on the same ints, so the
	/// existing numbers must stay the same.
	/// </summary>
	public enum ActionButton {
		shoot=1,
		moveup=2,
		movedown=3,
		menu=4,
		exit=5,
		back=6,
		repeatGame=7,
		continueFinishGame=8,
		showPanelChangeWeapons=9,
		hidePanelChangeWeapons=10,
		selectWeapon0=11,
		selectWeapon1=12,
		selectWeapon2=13,
		startGame=14,
		showPanelFacebook=15,
		backPanelFacebook=16,
		sharingFacebook=17
	}
	
	
	public LevelController levelController;
	public PaqueteReferencesDaikonMenu referencesDaikonMenu;
	public AlertController alertController;
	
	[System.Serializable]
	public class PaqueteReferencesDaikonMenu{
		public dfPanel dfPanelGame;
		public dfLabel dfLabelScore;
		public dfLabel dfLabelCoints;
		public dfLabel dfLabelLife;
		
		public dfTweenVector2 dfTweenVector2LabelGameOver;
		public dfTweenVector2 dfTweenVector2LabelWin;
		
		public dfLabel dfLabelGameWinScore;
		public dfLabel dfLabelGameWinLevel;

		public dfLabel dfLabelLevel;
		public dfLabel dfLabelStartGameTitle;
		
		public GameObject gePanelMenuPause;
		public GameObject gePanelGameOver;
		public GameObject gePanelGameWin;
		public GameObject gePanelGameEnd;
		public GameObject gePanelGameChangeWeapon;
		public GameObject gePanelStartGame;
		public GameObject gePanelFacebook;
		
	}

	// Use this for initialization
	void Start () {
		referencesDaikonMenu.dfLabelLevel.Text = "LEVEL: "+GameControl.getInstance().ownerUser.getLevelUnlock().ToString();
		referencesDaikonMenu.dfLabelStartGameTitle.Text = "LEVEL: "+GameControl.getInstance().ownerUser.getLevelUnlock().ToString();
		// The game panel stays disabled until the startGame action closes the start panel.
		referencesDaikonMenu.dfPanelGame.IsEnabled = false;

	}

	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			// Only an open pause menu resumes play. In every other state, Escape unpauses and
			// returns to the menu scene.
			if(referencesDaikonMenu.gePanelMenuPause.activeSelf){
				referencesDaikonMenu.dfPanelGame.IsEnabled = true;
				if(referencesDaikonMenu.gePanelMenuPause  != null){
					referencesDaikonMenu.gePanelMenuPause.SetActive(false);
				}
				levelController.Pause(false);
			}
			else if(referencesDaikonMenu.gePanelGameOver.activeSelf){
				levelController.Pause(false);
				Application.LoadLevel("SceneMenu");
			}
			else if(referencesDaikonMenu.gePanelGameWin.activeSelf){
				levelController.Pause(false);
				Application.LoadLevel("SceneMenu");
			}
			else{
				levelController.Pause(false);
				Application.LoadLevel("SceneMenu");
			}
			
		}
	}
	
	public void onClick(int actionbutton){
		switch(actionbutton){
		// Shoot, moveup and movedown are hold actions: this handler starts them and onClickup ends
		// them.
		case (int)ActionButton.shoot:
			levelController.ShootBullet();
			break;
		case (int)ActionButton.moveup:
			levelController.PressMoveUp();
			break;
		case (int)ActionButton.movedown:
			levelController.PressMoveDown();
			break;
		case (int)ActionButton.menu:
			levelController.Pause(true);
			referencesDaikonMenu.dfPanelGame.IsEnabled = false;
			referencesDaikonMenu.gePanelMenuPause.SetActive(true);
			break;
		case (int)ActionButton.back:
			referencesDaikonMenu.dfPanelGame.IsEnabled = true;
			referencesDaikonMenu.gePanelMenuPause.SetActive(false);
			levelController.Pause(false);
			break;
		case (int)ActionButton.repeatGame:
			levelController.RepeatGame();
			break;			
		case (int)ActionButton.exit:
			levelController.ExitGame();
			break;
		case (int)ActionButton.continueFinishGame:
			levelController.SelectNextLevel();
			break;
		case (int)ActionButton.showPanelChangeWeapons:
			referencesDaikonMenu.gePanelGameChangeWeapon.SetActive(true);
			levelController.Pause(true);
			referencesDaikonMenu.dfPanelGame.IsEnabled = false;
			break;
		case (int)ActionButton.hidePanelChangeWeapons:
			referencesDaikonMenu.gePanelGameChangeWeapon.SetActive(false);
			levelController.Pause(false);
			referencesDaikonMenu.dfPanelGame.IsEnabled = true;
			break;
		case (int)ActionButton.selectWeapon0:
			// Index 0 needs no unlock; SelectWeapon checks only indexes 1 and 2.
			SelectWeapon(0);
			break;
		case (int)ActionButton.selectWeapon1:
			SelectWeapon(1);
			break;
		case (int)ActionButton.selectWeapon2:
			SelectWeapon(2);
			break;
		case (int)ActionButton.startGame:
			referencesDaikonMenu.dfPanelGame.IsEnabled = true;
			referencesDaikonMenu.gePanelStartGame.SetActive(false);
			levelController.finish = false;
			break;
		case (int)ActionButton.showPanelFacebook:
			referencesDaikonMenu.gePanelGameOver.SetActive(false);
			referencesDaikonMenu.gePanelFacebook.GetComponent<dfPanel>().IsVisible = true;
			break;
		case (int)ActionButton.backPanelFacebook:
			referencesDaikonMenu.gePanelFacebook.GetComponent<dfPanel>().IsVisible = false;
			referencesDaikonMenu.gePanelGameOver.SetActive(true);
			break;
		case (int)ActionButton.sharingFacebook:
			referencesDaikonMenu.gePanelFacebook.GetComponent<dfPanel>().IsEnabled = false;
			// A click on this alert makes AlertController call
			// LevelController.PutMoreLivesFaceBook.
			alertController.ShowAlertContinueGame("Thanks for sharing!","Click to continue with 3 more lives");
			break;
		}
	}
	
	public void onClickup(int actionbutton){
		switch(actionbutton){
		// Only the three hold actions have release handlers; other ids do nothing here.
		case (int)ActionButton.shoot:
			levelController.FinishShootBullet();
			break;
		case (int)ActionButton.moveup:
			levelController.ReleaseMoveUp();
			break;
		case (int)ActionButton.movedown:
			levelController.ReleaseMoveDown();
			break;
		}
	}
			  
	private void SelectWeapon(int weapon){

		// A locked weapon returns early, which leaves the change panel open and the game paused.
		if((!GameControl.getInstance().ownerUser.getWeapon1Unlock() && weapon==1) || (!GameControl.getInstance().ownerUser.getWeapon2Unlock() && weapon==2)){
			return;
		}
		levelController.RefreshWeapon(weapon);
		referencesDaikonMenu.gePanelGameChangeWeapon.SetActive(false);
		referencesDaikonMenu.dfPanelGame.IsEnabled = true;
		levelController.Pause(false);
	}

	public void ShowFinishGameLevel(){
		referencesDaikonMenu.dfPanelGame.IsEnabled = false;
		referencesDaikonMenu.dfTweenVector2LabelWin.Play();
		referencesDaikonMenu.gePanelGameWin.SetActive(true);

		// The label shows one below the unlocked level: an unlock of 3 reads "Level: 2". If the
		// unlock was advanced before this call, that is the level just won.
		referencesDaikonMenu.dfLabelGameWinLevel.Text = "Level: "+(GameControl.getInstance().ownerUser.getLevelUnlock()-1);
		referencesDaikonMenu.dfLabelGameWinScore.Text = "Score: "+GameControl.getInstance().ownerUser.getScore();
	}
	
	public void ShowFinishGameOver(){
		referencesDaikonMenu.dfPanelGame.IsEnabled = false;
		referencesDaikonMenu.dfTweenVector2LabelGameOver.Play();
		referencesDaikonMenu.gePanelGameOver.SetActive(true);
	}

	public void ShowFinishGameEnd(){
		// The end panel replaces the win panel, and game input stays disabled.
		referencesDaikonMenu.gePanelGameWin.SetActive(false);
		referencesDaikonMenu.dfPanelGame.IsEnabled = false;
		referencesDaikonMenu.gePanelGameEnd.SetActive(true);
	}

	public void ShowUpdateInfoGameLevel(int playerCoints, int playerScore, int playerLife){
		// For example, (12, 340, 2) shows "12x", "340" and "2x".
		referencesDaikonMenu.dfLabelCoints.Text = playerCoints+"x";
		referencesDaikonMenu.dfLabelScore.Text = playerScore.ToString();
		referencesDaikonMenu.dfLabelLife.Text = playerLife+"x";
	}

}
