using UnityEngine;

public class GUILevel : MonoBehaviour {
	
	public GUIStyle gUIStyleScore;
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	void OnGUI () {
		
	}
	
	
}
