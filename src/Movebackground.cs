using UnityEngine;

public class Movebackground : MonoBehaviour {

	private LevelController levelController;
	private float velocityGame=0;

	// Use this for initialization
	void Start () {
		levelController=Camera.main.GetComponent<LevelController>();
		
	}
	
	// Update is called once per frame
	void Update () {

		// The background scrolls 1 unit per second slower than the level, e.g. velocityGame 4
		// gives 3, and it stops once the result is 0 or less.
		velocityGame=levelController.velocityGame-1;	
		
		if(velocityGame>0 && !levelController.finish){
			transform.Translate(-velocityGame*Time.deltaTime, 0, 0, Space.World); 
		}
	}
}
