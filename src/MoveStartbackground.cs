using UnityEngine;

public class MoveStartbackground : MonoBehaviour {

	private LevelStartController levelController;
	
	private float velocityGame;
	
	// Use this for initialization
	void Start () {
		// The main camera must carry the LevelStartController.
		levelController = Camera.main.GetComponent<LevelStartController>();
	}
	
	// Update is called once per frame
	void Update () {
		// Moves left at the camera speed minus 1. At speed 4 it moves 3 units/s; at 1 or below it
		// stops.
		velocityGame = levelController.velocityGame-1;
		if(velocityGame>0 && !levelController.finish){
			transform.Translate(-(velocityGame * Time.deltaTime), 0, 0, Space.World);
		}
	}
}
