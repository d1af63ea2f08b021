/*
 * Enables or disables the two lockable weapon buttons from the owner user's unlock flags, once,
 * when the object starts.
 */
using UnityEngine;

public class UIDaikonWeaponsController : MonoBehaviour {
	
	[System.Serializable]
	public class PaqueteReferencesDaikonMenu{
		public dfButton dfButtonWeapon1;
		public dfButton dfButtonWeapon2;
	}
	
	public PaqueteReferencesDaikonMenu referencesDaikonMenu;
	
	private GameControl gameControl;
	
	// Use this for initialization
	void Start () {
		gameControl = GameControl.getInstance();
		RefreshButtonMenuWeapons();
	}
	
	
	/// <summary>
	/// Both states are set here, so a button becomes enabled again once its weapon is unlocked.
	/// </summary>
	private void RefreshButtonMenuWeapons(){
		if(!gameControl.ownerUser.getWeapon1Unlock()){
			referencesDaikonMenu.dfButtonWeapon1.IsEnabled = false;
		}
		else{
			referencesDaikonMenu.dfButtonWeapon1.IsEnabled = true;
		}
		
		if(!gameControl.ownerUser.getWeapon2Unlock()){
			referencesDaikonMenu.dfButtonWeapon2.IsEnabled = false;
		}
		else{
			referencesDaikonMenu.dfButtonWeapon2.IsEnabled = true;
		}
	}
	
}
