using UnityEngine;

public class DestroyBullets : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){

			// Only the player's bullets are matched, by the name WeaponController gives them;
			// turning off their collider keeps them from hitting anything further.
			if(other.name.Equals ("bullettype2")){
				other.collider2D.enabled=false;
			}
		
	}
}
