/*
 * Scrolls an intro level. Start spawns the player prefab at the marker, parents it to this object
 * and links the player back to this object. FixedUpdate then moves this object right at
 * velocityGame until finish is set. Touching a trigger tagged Finish unlocks level 1 and loads
 * that scene.
 */
using UnityEngine;
using System.Collections;

public class LevelStartController : MonoBehaviour {
	
	public GameObject gPlayer;
	private PlayerControl playerControl;
	private GameObject gPlayerInstantiate;
	public Transform GEInstantiatePlayerPosition; 
	public float velocityGame = 4f;
	/// <summary>
	/// Start saves this speed so the respawn coroutine can restore it after holding the speed at
	/// zero.
	/// </summary>
	private float oldvelocityGame;
	public bool finish;
	
	// Use this for initialization
	void Start () {
		gPlayerInstantiate=Instantiate(gPlayer,new Vector3(GEInstantiatePlayerPosition.position.x,GEInstantiatePlayerPosition.position.y, 0), Quaternion.identity) as GameObject;
		gPlayerInstantiate.name = "GEPlayer";
		gPlayerInstantiate.transform.parent = this.gameObject.transform;
		playerControl = gPlayerInstantiate.GetComponent<PlayerControl>();
		playerControl.geLevelController = this.gameObject;
		oldvelocityGame=velocityGame;

	}
	
	/// <summary>
	/// Stops the scroll, plays this object's audio and waits. It then spawns a new player that is
	/// linked back here and restores the saved speed.
	/// </summary>
	IEnumerator WaitInstantiatePlayer(float seconds) {
		velocityGame = 0;
		this.audio.Play();
		yield return new WaitForSeconds(seconds);
		gPlayerInstantiate=Instantiate(gPlayer,new Vector3(GEInstantiatePlayerPosition.position.x,GEInstantiatePlayerPosition.position.y, 0), Quaternion.identity) as GameObject;
		gPlayerInstantiate.layer =16;
		gPlayerInstantiate.name = "GEPlayer";
		playerControl = gPlayerInstantiate.GetComponent<PlayerControl>();
		playerControl.geLevelController = this.gameObject;
		velocityGame = oldvelocityGame;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("SceneMenu");
		}
	}
	void FixedUpdate (){

		if(!finish){
			transform.Translate(velocityGame * Time.deltaTime, 0, 0, Space.World);
		}
		
	}

	void OnTriggerEnter2D(Collider2D other){ 	
		if(other.tag =="Finish"){ 
			GameControl.getInstance().ownerUser.setLevelUnlock(1);
			Application.LoadLevel("SceneLevel1");
			// Setting finish stops the FixedUpdate scroll until the loaded scene replaces this
			// one.
			finish = true;
		} 
	}
}
