using UnityEngine;

public class MoveEnemiesStartController : MonoBehaviour {

	private LevelStartController levelController;

	private float velocityGame;

	// Use this for initialization
	void Start () {
		// The main camera must carry the LevelStartController.
		levelController = Camera.main.GetComponent<LevelStartController>();
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 2 slower than the camera. At speed 4 it moves 2 units/s; at 2 or below, including
		// the respawn pause at 0, it stays put.
		velocityGame = levelController.velocityGame-2;
		if(velocityGame>0 && !levelController.finish){
			transform.Translate(velocityGame * Time.deltaTime, 0, 0, Space.World);
		}
	}
}
