using UnityEngine;

public class DontDestroy : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
		// Survives scene loads, so reloading its scene adds another copy each time.
		DontDestroyOnLoad(gameObject);
	}
	
}
