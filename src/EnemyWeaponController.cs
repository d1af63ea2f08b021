/*
 * Fires one leftward bullet per request after dalyShoot seconds, then ignores new requests until
 * waitToShoot more seconds pass, using the shoot flag and two chained coroutines.
 */
using UnityEngine;
using System.Collections;

public class EnemyWeaponController : MonoBehaviour
{
	public Rigidbody2D BulletType1;
	private bool shoot = true;
	public float speed = 20f;
	public float dalyShoot = 0.5f;
	public float waitToShoot = 1f;
	
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}

	public void ShootBullet(){
		// Requests are dropped while a shot is pending or cooling down.
		if(shoot){
			shoot = false;
			StartCoroutine(WaitDelayShoot(dalyShoot));
		}
	}

	IEnumerator WaitDelayShoot(float seconds){
		yield return new WaitForSeconds(seconds);
		Rigidbody2D bulletInstance = Instantiate(BulletType1, transform.position, Quaternion.identity) as Rigidbody2D;
		bulletInstance.name = "bullettype1";
		bulletInstance.velocity = new Vector2(-speed, 0);
		StartCoroutine(WaitShoot(waitToShoot));
	}

	IEnumerator WaitShoot(float seconds){
		yield return new WaitForSeconds(seconds);
		shoot = true;
	}
}
