/*
 * Holds a weapon's shot interval, bullet speed and bullet body, with no behaviour of its own.
 */
using UnityEngine;

public class WeaponConfig : MonoBehaviour {
	
	public float timeWaitToShoot = 0.1f;
	public float speedBullet = 0.1f;
	public Rigidbody2D BulletType;
	
	void Start(){
		
	}	
	
	void Update () {
	
	}
}
