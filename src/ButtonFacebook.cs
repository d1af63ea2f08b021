using UnityEngine;
 

/// <summary>
/// Attaching it adds no behaviour, since both Unity callbacks are empty.
/// </summary>
public class ButtonFacebook : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

}
