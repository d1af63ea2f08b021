using UnityEngine;

public class EnemyRadarControllerType2 : MonoBehaviour {
	public GameObject GESCanon;
	EnemyWeaponControllerType2 enemyWeaponControllerType2;
	// Use this for initialization
	void Start () {
		enemyWeaponControllerType2 = GESCanon.GetComponent<EnemyWeaponControllerType2>();
	}
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Fires only on entry, so a player lingering inside gets no more shots until it re-enters.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.name.Equals("GEPlayer")){
			enemyWeaponControllerType2.ShootBullet();
		}
	}
}
