/*
 * Shows a full-screen, draggable alert window drawn with the immediate-mode GUI. ShowAlert sets a
 * flag that OnGUI checks on each GUI pass, and the window's first exit button clears that flag a
 * quarter second later through a coroutine. Layout is written against a 1920×1080 reference and
 * scaled to the screen size captured in Awake.
 */
using UnityEngine;
using System.Collections;

public class AlertMenu : MonoBehaviour {

	private bool controlshowalert=false;
	
	public GUISkin GUISkinBlock;
	private GUIStyle GUIStyleBlock;
	private float sWidth;
	private float sHeight;
	public Texture2D imgoogle;
	private int sizegui;
	private Rect rctWindow1;

	public GUIStyle customGuiStyle;
	// Use this for initialization
	void Awake () {
		sWidth=Screen.width;
		sHeight=Screen.height;
	}
	
	void Start () {
		GUIStyleBlock=GUISkinBlock.window;
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	/// <summary>
	/// Window contents, drawn by AlertBlockWindow, which OnGUI passes to GUI.Window below.
	/// </summary>
	void AlertFunction(int windowID = 1){
		
		
		
		GUILayout.BeginVertical("box");
		
		GUILayout.Label ("Spin Me");
		
		GUILayout.FlexibleSpace ();//mueve a los demas
		
		if(GUILayout.Button ("Exit Shrink Fade")){
			StartCoroutine(WaitQuitBlock(0.25f));
		}
		
		if(GUILayout.Button ("Exit Spin Scale")){
		}
		
		if(GUIButtonTexture2D(new Rect(0,50,Screen.width*0.15f,Screen.height*0.05f),imgoogle)){
				Debug.Log("PULSO GOOGLE");
		}
		
		GUILayout.EndVertical();
		
		
		
		
	}
	void AlertBlockWindow(int windowID = 1){
		
		AlertFunction(windowID);
		GUI.DragWindow();
	}
	
	/// <summary>
	/// Draws the texture, then lays a button with an empty style over the same rectangle, so only
	/// the picture shows but clicks on it still register.
	/// </summary>
	bool GUIButtonTexture2D(Rect r,Texture2D t){
				GUI.DrawTexture (r,t,ScaleMode.ScaleToFit);
				
				return GUI.Button(r,string.Empty,string.Empty);			
	}	
	

	
	IEnumerator WaitQuitBlock(float waitTime){		
		yield return new WaitForSeconds (waitTime);
		controlshowalert=false;
	}
	
	void OnGUI(){
		
		// Scales from the 1920×1080 reference to the real screen; for example, a 960×540 screen
		// gives a factor of 0.5 on both axes.
		GUI.matrix=Matrix4x4.TRS (Vector3.zero, Quaternion.identity,new Vector3(sWidth/1920f,sHeight/1080f,1));
		
		rctWindow1=new Rect(0,0,1920,1080);
		
		if(controlshowalert){
			
			GUI.Window (1,rctWindow1,AlertBlockWindow,string.Empty,GUIStyleBlock);			
			
		}
		
		
		
	
	}
	
	public void ShowAlert(){
		controlshowalert=true;
	}
}
