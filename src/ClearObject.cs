using UnityEngine;

public class ClearObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Whatever leaves this trigger is destroyed, which removes objects that scroll off screen.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		Destroy(other.gameObject);
	}
}
