/*
 * Works like EnemyWeaponController, but spawns a GameObject prefab and moves it through its
 * Rigidbody2D. It also fires the mouth Animator's Shoot trigger with each shot, and the cooldown
 * after a shot is timeWaitToShoot.
 */
using UnityEngine;
using System.Collections;

public class EnemyWeaponControllerType2 : MonoBehaviour
{
	public GameObject geBulletType;
	public Animator animatiorGEMouth;
	private bool shoot = true;
	public float speed = 20f;
	public float timeWaitToShoot = 2f;
	public float dalyShoot = 0.3f;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void ShootBullet(){
		if(shoot){
			shoot = false;
			StartCoroutine(WaitDelayShoot(dalyShoot));
		}
	}
	IEnumerator WaitDelayShoot(float seconds){
		yield return new WaitForSeconds(seconds);
		animatiorGEMouth.SetTrigger("Shoot");
		GameObject gebulletInstance = Instantiate(geBulletType, transform.position, Quaternion.identity) as GameObject;
		// This is the same name EnemyWeaponController gives its bullets.
		gebulletInstance.name = "bullettype1";
		gebulletInstance.GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0);
		StartCoroutine(WaitShoot(timeWaitToShoot));
	}
	IEnumerator WaitShoot(float seconds){
		yield return new WaitForSeconds(seconds);
		shoot = true;
	}
}
