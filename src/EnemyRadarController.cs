using UnityEngine;

public class EnemyRadarController : MonoBehaviour {
	public GameObject GESCanon;
	EnemyWeaponController enemyWeaponController;
	// Use this for initialization
	void Start () {
		enemyWeaponController = GESCanon.GetComponent<EnemyWeaponController>();
	}
// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// This runs on every physics step while the player stays inside, and the weapon's own cooldown
	/// limits the rate.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if(other.name.Equals("GEPlayer")){
			enemyWeaponController.ShootBullet();
		}
	}
}
