/*
 * Runs one level: it spawns the player under this object, scrolls itself along world X, tracks
 * score, coins and lives, and routes button actions to the player and the menus. Update notices
 * when the player object has been destroyed and takes a life. It then either ends the game or
 * respawns the player through WaitInstantiatePlayer, which also gives a short immunity.
 * Time.timeScale acts as the pause switch: menus, game over and level end set it to 0, and the
 * paths that resume or load a scene set it back to 1.
 */
using UnityEngine;
using System.Collections;

public class LevelController : MonoBehaviour {

	public GUIStyle gUIStyleScore;
	public GUIStyle gUIStyleScoreTitle;
	public GUIStyle gUIStyleCoints;
	public GUIStyle gUIStyleDiamonts;
	public GUIStyle gUIStyleLife;
	
	public Texture aTextureMoveUp;
	public Texture aTextureMoveDown;
	
	public float velocityGame=4f;
	
	public GameObject gPlayer;
	private PlayerControl playerControl;
	/// <summary>
	/// Null while no player exists; Update treats null as the player having died.
	/// </summary>
	private GameObject gPlayerInstantiate=null;
	/// <summary>
	/// Keeps one death from being counted several times: it is cleared once a life is taken and set
	/// again when the respawn happens.
	/// </summary>
	private bool startLifePlayer;
	public Transform GEInstantiatePlayerPosition;
	public Vector3 GEDeathPlayerPosition;
	/// <summary>
	/// Speed saved in Start so it can be restored after the stop during a respawn.
	/// </summary>
	private float oldvelocityGame=0;
	
	public Texture2D aTextureCoint;
	public Texture2D aTextureDiamont;
	public Texture2D aTextureLife;
	
	public int playerCoints=0;
	public int playerLife=3;
	public int playerScore=0;
	private Color colorPlayer;
	private Color colorPlayerTransparent=new Color(0.2f,0.3f,0.4f,0.5f);
	
	
	
	public bool finish=false;
	
	public GameObject geDaikongUIRoot;
	public PaqueteReferencesDaikonMenu referencesDaikonMenu;
	public UIDaikonController uiDaikonController;
	
	
	// Use this for initialization
	void Start () {
		
		// Font sizes follow screen height; for example, 1080 pixels gives 75 for the counters and
		// 43 for the title after truncation.
		gUIStyleScore.fontSize=(int)(Screen.height*0.07f);
		gUIStyleCoints.fontSize=(int)(Screen.height*0.07f);
		gUIStyleDiamonts.fontSize=(int)(Screen.height*0.07f);
		gUIStyleLife.fontSize=(int)(Screen.height*0.07f);
		gUIStyleScoreTitle.fontSize=(int)(Screen.height*0.04f);
		
		
		gPlayerInstantiate=Instantiate(gPlayer,new Vector3(GEInstantiatePlayerPosition.position.x,GEInstantiatePlayerPosition.position.y,0),Quaternion.identity)as GameObject;
		gPlayerInstantiate.name="GEPlayer";
		// Parenting to this moving object carries the player along with the scroll.
		gPlayerInstantiate.transform.parent=this.gameObject.transform;
		playerControl=gPlayerInstantiate.GetComponent<PlayerControl>();
		playerControl.geLevelController=this.gameObject;
		
		startLifePlayer=true;
		oldvelocityGame=velocityGame;
		// The level starts from the owner user's progress and stands until the Start Game button.
		playerScore=GameControl.getInstance().ownerUser.getScore();
		playerCoints=GameControl.getInstance().ownerUser.getCoints();
		// Lives come only from New Game, Continue or the level before; without them the level keeps its own.
		if(GameControl.getInstance().ownerUser.getLifes()>0){
			playerLife=GameControl.getInstance().ownerUser.getLifes();
		}
		finish=true;
		
	}
	
	public void ShootBullet(){
		// Weapon 1 fires continuously while held, so a press starts its burst; other weapons fire
		// one shot per press through onClick.
		if(startLifePlayer && GameControl.getInstance().ownerUser.getWeaponActual()==1){
			playerControl.weaponController.StartShootBulletBurst();
		}else{
			onClick((int)ActionButton.shoot);
		}
	}
	
	public void FinishShootBullet(){
		if(startLifePlayer && GameControl.getInstance().ownerUser.getWeaponActual()==1){
			playerControl.weaponController.StopShootBulletBurst();
		}
	}
	
	public void PressMoveUp(){
		onClick((int)ActionButton.moveup);
	}
	
	public void ReleaseMoveUp(){
		onClickup((int)ActionButton.moveup);
	}
	
	public void PressMoveDown(){
		onClick((int)ActionButton.movedown);
	}
	
	public void ReleaseMoveDown(){
		onClickup((int)ActionButton.movedown);
	}
	
	public void Pause(bool pause){
		// A time scale of 0 also stops physics and the WaitForSeconds coroutines until it is set
		// back to 1.
		Time.timeScale=pause?0:1;
	}
	
	public void RepeatGame(){
		onClick((int)ActionButton.repeatGame);
	}
	
	public void ExitGame(){
		onClick((int)ActionButton.exit);
	}
	
	public void RefreshWeapon(int weapon){
		GameControl.getInstance().ownerUser.setWeaponActual(weapon);
		// The choice is stored first so a later spawn picks it up; only a live player's weapon is
		// rebuilt now.
		if(gPlayerInstantiate!=null){
			playerControl.weaponController.LoadWeapon();
		}
	}
	
	public void SelectNextLevel(){
		// Once the unlocked level is past MaxLevels, the end screen shows; otherwise an unlocked
		// level of 3, for example, loads SceneLevel3. Time is restored because FinishGameLevel
		// froze it.
		if(GameControl.getInstance().ownerUser.getLevelUnlock()>SystemConfig.getInstance().MaxLevels){
			uiDaikonController.ShowFinishGameEnd();
		}else{
			Time.timeScale=1;
			Application.LoadLevel("SceneLevel"+GameControl.getInstance().ownerUser.getLevelUnlock());
		}
	}
	
	public void PutMoreLivesFaceBook(){
		// Refills lives to 3 and resumes before respawning; Update already counted the death, so
		// this respawn takes no life.
		playerLife=3;
		uiDaikonController.referencesDaikonMenu.gePanelFacebook.GetComponent<dfPanel>().IsVisible=false;
		uiDaikonController.referencesDaikonMenu.dfPanelGame.IsEnabled=true;
		Time.timeScale=1;
		StartCoroutine(WaitInstantiatePlayer(1));
	}
	
	public void onClick(int actionbutton){
		
		switch(actionbutton){
			
			
		case (int)ActionButton.shoot:
			
			if(startLifePlayer){
				playerControl.weaponController.ShootBullet();
			}
			break;
			
		case (int)ActionButton.moveup:
			
			// Up and down exclude each other: setting one clears the other.
			playerControl.setDown(false);
			playerControl.setUp(true);	
			
			break;
			
		case (int)ActionButton.movedown:
			
			playerControl.setDown(true);
			playerControl.setUp(false);		
			
			break;
			
			
		case (int)ActionButton.menu://open menu
			
			Time.timeScale=0;
			// Turns off the game panel and shows the pause panel; the back action reverses both.
			referencesDaikonMenu.dfPanelGame.IsEnabled=false;
			referencesDaikonMenu.dfPanelMenuPause.IsVisible=true;
			break;
			
		case (int)ActionButton.back:
			
			referencesDaikonMenu.dfPanelGame.IsEnabled=true;
			referencesDaikonMenu.dfPanelMenuPause.IsVisible=false;
			
			Time.timeScale=1;
			break;
		
		case (int)ActionButton.repeatGame:
		Time.timeScale=1;
		Debug.Log("pulsa en repeatGAm2");		
		// Reloads the current scene by name, which restarts the level from Start.
		Application.LoadLevel(Application.loadedLevelName);
		break;
		
		case (int)ActionButton.exit:
			Time.timeScale=1;
			Application.LoadLevel ("SceneMenu");		
			break;
			
		
			
		
		
		
		}
		
	}
	
	public void onClickup(int actionbutton){
		
		switch(actionbutton){
			
			
			
		case (int)ActionButton.moveup:
			
			playerControl.setUp(false);
			
			if(gPlayerInstantiate!=null){
				// Sleeping the body stops the physics engine from moving it until something wakes
				// it.
				gPlayerInstantiate.rigidbody2D.Sleep();
			}
			break;
			
		case (int)ActionButton.movedown:
			
			playerControl.setDown(false);
			
			if(gPlayerInstantiate!=null){
				gPlayerInstantiate.rigidbody2D.Sleep();
			}
			break;
			
		}
		
	}
	
	/// <summary>
	/// Copies the level's counters into the owner user, unlocks the next level (2 becomes 3, for
	/// example), saves, shows the win screen and freezes time.
	/// </summary>
	public void FinishGameLevel(){
		OwnerUser ownerUser=GameControl.getInstance().ownerUser;
		ownerUser.setScore(playerScore);
		ownerUser.setCoints(playerCoints);
		ownerUser.setLifes(playerLife);
		ownerUser.setLevelUnlock(ownerUser.getLevelUnlock()+1);
		GameControl.getInstance().SaveData();
		uiDaikonController.ShowFinishGameLevel();
		Time.timeScale=0;
	}
	
	
	/// <summary>
	/// Scroll speed is held at 0 during the wait. WaitForSeconds uses scaled time, so a paused game
	/// delays the respawn.
	/// </summary>
	IEnumerator WaitInstantiatePlayer(float seconds){
		velocityGame=0;
		this.audio.Play();
		yield return new WaitForSeconds(seconds);
		startLifePlayer=true;
		gPlayerInstantiate=Instantiate(gPlayer,new Vector3(GEInstantiatePlayerPosition.position.x,GEInstantiatePlayerPosition.position.y,0),Quaternion.identity)as GameObject;
		// The respawned player starts on layer 16, and ImmunePlayer moves it to layer 12 after 2
		// seconds along with the tint change.
		gPlayerInstantiate.layer=16;
		StartCoroutine(ImmunePlayer(2));
		gPlayerInstantiate.name="GEPlayer";		
		gPlayerInstantiate.transform.parent=this.gameObject.transform;
		playerControl=gPlayerInstantiate.GetComponent<PlayerControl>();
		playerControl.geLevelController=this.gameObject;
		velocityGame=oldvelocityGame;
	}
	
	
	IEnumerator ImmunePlayer(float seconds){
		
		setColorPlayer(colorPlayerTransparent);
		yield return new WaitForSeconds(seconds);
		gPlayerInstantiate.layer=12;
		// The first setColorPlayer call saved the original color in colorPlayer; that value is
		// passed in before the call overwrites the field, so the original comes back.
		setColorPlayer(colorPlayer);
	}
	
	void setColorPlayer(Color color){
		
		Renderer[] renderers=gPlayerInstantiate.GetComponentsInChildren<Renderer>();
		
		if(renderers.Length>0){
			
			// Only the first renderer's color is remembered, and it is later applied to all
			// renderers.
			colorPlayer=renderers[0].material.color;
			for(int i=0;i<renderers.Length;i++){
				
				renderers[i].material.color=color;
				
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// A missing player counts as one death: with 1 life left the count drops to 0 and the game
		// over screen shows, and with 3 it drops to 2 and a respawn follows 1 second later.
		if(gPlayerInstantiate==null){
			
			if(startLifePlayer){
				playerLife--;
				
				if(playerLife<1){
					uiDaikonController.ShowFinishGameOver();
					Time.timeScale=0;
				}else{
					StartCoroutine(WaitInstantiatePlayer(1));					
				}
				
				startLifePlayer=false;
			}
			
		}
	}
	
	void FixedUpdate () {
		if(!finish){
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the level moves
			// velocityGame units per second along world X while finish is false.
			transform.Translate(velocityGame*Time.deltaTime, 0, 0, Space.World); 
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		// Reaching an object tagged Finish stops the scroll.
		if(other.tag=="Finish"){
			finish=true;
		}
	}
	
	
	void OnGUI () {
		
		// Pushes the counters to the UI on every GUI event.
		uiDaikonController.ShowUpdateInfoGameLevel(playerCoints,playerScore,playerLife);
			
		
	}
	
	
	
	/// <summary>
	/// Serializable so the panel and label references can be set in the Inspector.
	/// </summary>
	[System.Serializable]
	public class PaqueteReferencesDaikonMenu{
		public dfPanel dfPanelMenuPause;
		public dfPanel dfPanelGameOver;
		public dfPanel dfPanelGameWin;
		public dfPanel dfPanelGame;
		public dfLabel dfLabelScore;
		public dfLabel dfLabelCoints;
		public dfLabel dfLabelLife;
		
		public dfTweenVector2 dfTweenVector2LabelGameOver;
		public dfTweenVector2 dfTweenVector2LabelWin;
		
	}
	
	public enum ActionButton {
		/// <summary>
		/// shoot is 1, so the values run from 1 to 7 in the listed order; onClick and onClickup
		/// switch on them as ints.
		/// </summary>
		shoot=1,moveup,movedown,menu,exit,back,repeatGame
	}
}
