using UnityEngine;

public class EnemyControllerType2 : MonoBehaviour {
	public int pointsEnemy;
	public float life = 100;
	public GameObject deathEnemy;
	public GameObject geDangerEnemy;
	public bool enableMoveLeanTween = true;
	public float velocityMoveLeanTween = 1.5f;
	public float maxMovePositionY = 3f;
	private GameObject gMainCamera;
	
	void Start () {
		gMainCamera = GameObject.FindWithTag("MainCamera");
		if(enableMoveLeanTween){
			// Unlike EnemyController, the bob range is configurable and hits do not reverse it.
			LeanTween.move(gameObject, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - maxMovePositionY), velocityMoveLeanTween).setLoopPingPong();
		}
	}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// This uses solid collisions, not triggers, so the hit effect spawns at the first contact
	/// point.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		if(other.gameObject.name.Equals("bullettype2")){
			life = life - other.gameObject.GetComponent<Bullet>().Danger;
			Destroy(other.gameObject);
			GameObject geDanger = Instantiate(geDangerEnemy, other.contacts[0].point, Quaternion.identity) as GameObject;
			Destroy(geDanger, 1f);

			// Killing this enemy ends the level: points are added first, then FinishGameLevel
			// runs, then the object is destroyed. Only the hit that takes life to zero counts, as
			// another hit in the same step still finds the object before it is destroyed.
			if(life <= 0 && life + other.gameObject.GetComponent<Bullet>().Danger > 0){
				gMainCamera.GetComponent<LevelController>().playerScore += pointsEnemy;
				GameObject dEnemy = Instantiate(deathEnemy, gameObject.transform.position, Quaternion.identity) as GameObject;
				Destroy(dEnemy, 1f);
				Camera.main.GetComponent<LevelController>().FinishGameLevel();
				Destroy (gameObject);
			}
		}
	}
}
