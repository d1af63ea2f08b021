using UnityEngine;

/// <summary>
/// The menu's weapon preview on GESWeapon: shows the weapon prefab of the owner user's current index (0 to 3),
/// as WeaponController.LoadWeapon mounts it on the player.
/// </summary>
public class PlayerLoadWeapon : MonoBehaviour {

	public GameObject GEWeaponType1;
	public GameObject GEWeaponType2;
	public GameObject GEWeaponType3;
	public GameObject GEWeaponType4;
	private GameObject GEWeaponTypeInstantiate;

	/// <summary>
	/// Replaces the weapon shown before.
	/// </summary>
	public void RefreshWeapon(){
		if(GEWeaponTypeInstantiate!=null){
			Destroy(GEWeaponTypeInstantiate);
		}
		GameObject[] weapons = {GEWeaponType1, GEWeaponType2, GEWeaponType3, GEWeaponType4};
		GEWeaponTypeInstantiate=Instantiate(weapons[GameControl.getInstance().ownerUser.getWeaponActual()],gameObject.transform.position,Quaternion.identity)as GameObject;
		GEWeaponTypeInstantiate.transform.parent=gameObject.transform;
		GEWeaponTypeInstantiate.name="GEWeaponType";
	}
}
