/*
 * Builds the player's current weapon as a child object and fires bullets from its muzzle.
 * LoadWeapon swaps the weapon model and reads its bullet, speed and cooldown from WeaponConfig.
 * Both firing paths share the shoot flag as a cooldown gate, which WaitShoot reopens. Weapon 1
 * fires in bursts, driven each frame by Update while a burst is on, and the other weapons fire one
 * shot per ShootBullet call.
 */
using UnityEngine;
using System.Collections;

public class WeaponController : MonoBehaviour {
	
	private GameControl gameControl;
	private Rigidbody2D BulletType;
	public Texture aTextureShoot;
	public GameObject Gecanon;

	public GameObject GEWeaponType1;
	public GameObject GEWeaponType2;
	public GameObject GEWeaponType3;
	public GameObject GEWeaponType4;
	private GameObject GEWeaponTypeInstantiate;

	private bool shoot = true;
	private bool shootTypeBurst=false;

	public GameObject geEffectShoot;

	private float speedBullet=20f;
	private float timeWaitToShoot=1f;

	// Use this for initialization
	void Start () {
		gameControl=GameControl.getInstance();
		LoadWeapon();	
	}
	
	public void LoadWeapon(){

		// Removes the previous model so that swapping weapons leaves only one.
		if(GEWeaponTypeInstantiate!=null){
				Destroy(GEWeaponTypeInstantiate);
		}
		
		// Weapon indexes 0 to 3 pick the prefabs GEWeaponType1 to GEWeaponType4.
		switch(gameControl.ownerUser.getWeaponActual()){
			case 0:
				GEWeaponTypeInstantiate=Instantiate(GEWeaponType1,gameObject.transform.position,Quaternion.identity)as GameObject;
				break;
			case 1:
				GEWeaponTypeInstantiate=Instantiate(GEWeaponType2,gameObject.transform.position,Quaternion.identity)as GameObject;
				break;
			case 2:
				GEWeaponTypeInstantiate=Instantiate(GEWeaponType3,gameObject.transform.position,Quaternion.identity)as GameObject;
				break;
			case 3:
				GEWeaponTypeInstantiate=Instantiate(GEWeaponType4,gameObject.transform.position,Quaternion.identity)as GameObject;
				break;
		
		}
			GEWeaponTypeInstantiate.transform.parent =gameObject.transform;
			GEWeaponTypeInstantiate.name="GEWeaponType";
		BulletType=GEWeaponTypeInstantiate.GetComponent<WeaponConfig>().BulletType;
		timeWaitToShoot=GEWeaponTypeInstantiate.GetComponent<WeaponConfig>().timeWaitToShoot;
		speedBullet=GEWeaponTypeInstantiate.GetComponent<WeaponConfig>().speedBullet;

		if(GEWeaponTypeInstantiate.transform.childCount>0){
			// The muzzle is the direct child named GESCanon; if there is none, Gecanon keeps its
			// earlier value.
			foreach(Transform child in GEWeaponTypeInstantiate.transform){
					if(child.gameObject.name.Equals("GESCanon"))
					{
						Gecanon=child.gameObject;
					}
			}
		}
	}

	void Update(){
		// While a burst is on, a shot fires whenever the cooldown has ended; a 0.2 second wait,
		// for example, gives about five shots a second.
		if(shoot && shootTypeBurst){
			ShootBulletBurst ();
		}
	}

	public void ShootBullet(){

		if(shoot && gameControl.ownerUser.getWeaponActual()!=1){
			shoot=false;
			GameObject cloneEffect=Instantiate(geEffectShoot,Gecanon.transform.position,Quaternion.identity)as GameObject;
			cloneEffect.transform.parent = Gecanon.transform;
			cloneEffect.transform.localEulerAngles =new Vector3(0,90,0);
			// The muzzle flash removes itself after 0.26 seconds.
			Destroy(cloneEffect,0.26f);

			Rigidbody2D bulletInstance=Instantiate(BulletType,Gecanon.transform.position,Quaternion.identity)as Rigidbody2D;			
			// DestroyBullets turns off the collider of anything with this name that enters its
			// trigger.
			bulletInstance.name="bullettype2";
			bulletInstance.velocity=new Vector2(speedBullet,0);
			this.audio.Play();
			// shoot stays false until the wait ends, so presses during the cooldown are ignored.
			StartCoroutine(WaitShoot(timeWaitToShoot));
			
		}
	}


	IEnumerator WaitShoot(float seconds){			
		yield return new WaitForSeconds(seconds);
		shoot=true;	
	}

	public void StartShootBulletBurst(){
		// Opening shoot lets the first burst shot fire at once. A WaitShoot still running sets
		// shoot back to true when it ends, even after a stop.
		shoot=true;
		shootTypeBurst=true;
	}

	public void StopShootBulletBurst(){
		shoot=false;
		shootTypeBurst=false;
	}

	
	void ShootBulletBurst(){
		
		if(gameControl.ownerUser.getWeaponActual()==1 && shoot){
			shoot=false;
			GameObject cloneEffect=Instantiate(geEffectShoot,Gecanon.transform.position,Quaternion.identity)as GameObject;
			cloneEffect.transform.parent = Gecanon.transform;
			cloneEffect.transform.localEulerAngles =new Vector3(0,90,0);
			Destroy(cloneEffect,0.26f);
			
			Rigidbody2D bulletInstance=Instantiate(BulletType,Gecanon.transform.position,Quaternion.identity)as Rigidbody2D;			
			bulletInstance.name="bullettype2";
			bulletInstance.velocity=new Vector2(speedBullet,0);
			this.audio.Play();
			StartCoroutine(WaitShoot(timeWaitToShoot));
			
		}
	}

	void OnGUI(){

	}
	
}
