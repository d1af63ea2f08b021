/*
 * Makes an enemy bob vertically with LeanTween and react to trigger contacts. An object named
 * bullettype2 costs it that bullet's Danger in life and spawns a hit effect, and an object named
 * GEPlayer destroys both objects. A kill by bullet adds pointsEnemy to the LevelController on the
 * MainCamera-tagged object.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {
	public int pointsEnemy;
	public float life = 100;
	public GameObject deathEnemy;
	public GameObject geDangerEnemy;
	
	public bool enableMoveLeanTween = true;
	public float velocityMoveLeanTween = 1.5f;
	private GameObject gMainCamera;
	// Use this for initialization
	void Start () {
		gMainCamera = GameObject.FindWithTag("MainCamera");
		if(enableMoveLeanTween){
			LeanTween.move(gameObject, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - 3), velocityMoveLeanTween).setLoopPingPong();
		}
	}
// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D other){
		if(enableMoveLeanTween){
			// Every contact restarts the bobbing from the current position, moving toward 3 units
			// up.
			LeanTween.cancel(gameObject);
			LeanTween.move(gameObject, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 3), velocityMoveLeanTween).setLoopPingPong();
		}

		if(other.name.Equals("bullettype2")){
			life = life - other.gameObject.GetComponent<Bullet>().Danger;
			Destroy(other.gameObject);
			GameObject geDanger = Instantiate(geDangerEnemy, other.transform.position, Quaternion.identity) as GameObject;
			Destroy(geDanger, 1f);
			// Only the hit that crosses zero scores: life 10 and Danger 25 give -15, and -15 + 25
			// > 0.
			if(life <= 0 && life + other.gameObject.GetComponent<Bullet>().Danger > 0){
				gMainCamera.GetComponent<LevelController>().playerScore += pointsEnemy;
				GameObject dEnemy = Instantiate(deathEnemy, gameObject.transform.position, Quaternion.identity) as GameObject;
				Destroy(dEnemy, 1f);
				Destroy (gameObject);
			}
		}

		if(other.name.Equals("GEPlayer")){
			GameObject dEnemy = Instantiate(deathEnemy, gameObject.transform.position, Quaternion.identity) as GameObject;
			Destroy(other.gameObject);
			Destroy(dEnemy, 1f);
			Destroy (gameObject);
		}

	}
}
