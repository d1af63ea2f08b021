/*
 * Calls GameControl.getInstance() at startup, then waits 3 seconds and loads the menu scene.
 */
using UnityEngine;
using System.Collections;

public class LoadGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		GameControl.getInstance();
		StartCoroutine(loadMenu(3));		
	}
	
	IEnumerator loadMenu(float time) {
		yield return new WaitForSeconds(time);
		Application.LoadLevel("SceneMenu");
	}
	
}
