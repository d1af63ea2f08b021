/*
 * Draws an immediate-mode main menu on a fixed 1920-wide reference layout, which OnGUI scales to
 * the real screen width on every GUI pass. Start prepares the button styles, caches the
 * GameControl singleton and the PlayerLoadWeapon on the object named GESWeapon, and places the
 * menu player. The weapon buttons write an index to the owner user and then ask PlayerLoadWeapon
 * to redraw.
 */
using UnityEngine;

public class GUIMenuMain : MonoBehaviour {

	public GUISkin guiSkinButton;
	public GUISkin guiSkinButtonSignInGoogle;
	public float fontSizeButton = 5;
	public GUIStyle guiStyleButton;
	public GUIStyle guiStyleButtonSignInGoogle;
	
	private float guiRatio;
	private float sWidth;
	private Vector3 guiScale;
	
	public GameObject GEPlayerMenu;
	
	private GameControl gameControl;
	private PlayerLoadWeapon playerLoadWeapon;
	
	// Use this for initialization
	void Start () {
		sWidth = Screen.width;
		// A 960-pixel-wide screen gives 0.5, so every rect below is drawn at half size.
		guiRatio = sWidth/1920; 
		guiScale = new Vector3(guiRatio, guiRatio, 1);
		
		float screenrate = (float)Screen.width/Screen.height;
		guiStyleButton = guiSkinButton.GetStyle("button");
		// The font size grows with the aspect ratio and is cut to an int: 5 × (1920/1080 ≈ 1.78)
		// gives 8.
		guiStyleButton.fontSize = (int)(fontSizeButton*screenrate);
		guiStyleButton.fontStyle = FontStyle.Bold;
		
		guiStyleButtonSignInGoogle = guiSkinButtonSignInGoogle.GetStyle("button");
		
		gameControl = GameControl.getInstance();
		
		// x is -2.55 screen widths and y is 5% of the height (integer division: 1080 gives 54).
		// For a full-screen camera the viewport result is about (-2.55, 0.05), and it is used
		// directly as a world position.
		GEPlayerMenu.transform.position = Camera.main.ScreenToViewportPoint(new Vector3(-Screen.width*2.5f-((Screen.width*5f)/100f),((Screen.height*5)/100),GEPlayerMenu.transform.position.z));
		
		GameObject GESWeapon = GameObject.Find("GESWeapon");
		// The scene must contain an object named GESWeapon with a PlayerLoadWeapon, or this
		// throws.
		playerLoadWeapon = GESWeapon.GetComponent<PlayerLoadWeapon>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		
		// Recomputing the scale here makes a resized window rescale on the next GUI pass.
		sWidth = Screen.width;
		guiRatio = sWidth/1920; 
		guiScale = new Vector3(guiRatio, guiRatio, 1);
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(guiScale.x,guiScale.y,0), Quaternion.identity, guiScale);
		
		GUI.BeginGroup(new Rect(0, 0, 1500, 500));
		
		if(GUI.Button (new Rect(1700-1200-100,20+24,300,128), "INVITE FRIENDS",guiStyleButton)){
			
		}
		
		GUI.EndGroup();	

		// This group starts 500 pixels down, so the weapon buttons sit at y 800 in the reference
		// layout.
		GUI.BeginGroup(new Rect(0, 500, 1500, 1080));
		
		if(GUI.Button (new Rect(300,300,200,128), "AR 1",guiStyleButton)){
			gameControl.ownerUser.setWeaponActual(0);
			playerLoadWeapon.RefreshWeapon();
		}
		if(GUI.Button (new Rect(550,300,200,128), "AR 2",guiStyleButton)){
			gameControl.ownerUser.setWeaponActual(1);
			playerLoadWeapon.RefreshWeapon();
		}
		if(GUI.Button (new Rect(800,300,200,128), "AR 3",guiStyleButton)){
			gameControl.ownerUser.setWeaponActual(2);
			playerLoadWeapon.RefreshWeapon();
		}
		if(GUI.Button (new Rect(1050,300,200,128), "AR 4",guiStyleButton)){
			gameControl.ownerUser.setWeaponActual(3);
			playerLoadWeapon.RefreshWeapon();
		}
		
		GUI.EndGroup();	
		
		//------Bottom-Right-GUI--------
		GUI.BeginGroup(new Rect(1920-420, 0, 420,1080));
		
		if(GUI.Button (new Rect(0,44+0,300,128), "NEW GAME",guiStyleButton)){
			Application.LoadLevel("SceneLevel1");
		}
		if(GUI.Button (new Rect(0,260,300,128), "CONTINUE",guiStyleButton)){

			// The scene name comes from the unlocked level: 3 loads "SceneLevel3".
			Application.LoadLevel("SceneLevel"+gameControl.ownerUser.getLevelUnlock());
		}
		if(GUI.Button (new Rect(0,476,300,128), "RANKING",guiStyleButton)){
		
		}
		
		if(GUI.Button (new Rect(0,908,300,128), "CREDITS",guiStyleButton)){
		
		}
		
		
		GUI.EndGroup();	
		
	
		
		
	}//draw GUI

	
	
}
