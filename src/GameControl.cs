/*
 * Keeps one persistent GameControl that holds the player's OwnerUser and stores it in PlayerPrefs
 * as a JSON string under UserInfo. getInstance caches the component, taking a scene object named
 * GameControl or else instantiating the Resources prefab. Awake keeps the object across scene
 * loads, creates a fresh OwnerUser and loads saved values into it.
 */
using UnityEngine;
using Boomlagoon.JSON;
using LitJson;

public class GameControl : MonoBehaviour {
	
	public OwnerUser ownerUser;
	public WebServiceController webServer;
	
	private static GameControl gameControl;
	
	public static GameControl getInstance(){
		if (gameControl == null){
			GameObject go = GameObject.Find("GameControl");
			if(go == null){
				// Instantiate runs the new object's Awake, so saved data is loaded before the
				// component is cached.
				go = Instantiate(Resources.Load("Prefabs/General/GameControl"), Vector3.zero, Quaternion.identity) as GameObject;
				go.name = "GameControl";
			}
			gameControl = go.GetComponent<GameControl>();
		}	
		return gameControl;
	}
	// Use this for initialization
	void Awake(){
		DontDestroyOnLoad(gameObject);
		webServer = GetComponent<WebServiceController>();
		ownerUser = new OwnerUser ();
		LoadData ();
	}
	
	// Save the game
	public void SaveData(){
		// Writes nine fields under the keys LoadData reads; Lifes, WeaponActual, Diamonst, the
		// ranking list and the social login fields are left out.
		JSONObject data = new JSONObject ();

		data.Add("GooglePlayLogin", ownerUser.getGooglePlayLogin());
		data.Add("Score", ownerUser.getScore());
		data.Add("BestScore", ownerUser.getBestScore());
		data.Add("Coints", ownerUser.getCoints());
		data.Add("Uidplayer", ownerUser.getUidplayer());
		data.Add("Name", ownerUser.getName());
		data.Add ("Weapon1Unlock", ownerUser.getWeapon1Unlock ());
		data.Add ("Weapon2Unlock", ownerUser.getWeapon2Unlock ());
		data.Add ("LevelUnlock", ownerUser.getLevelUnlock ());

		PlayerPrefs.SetString ("UserInfo", data.ToString ());
	}
	
	// load data game
	public void LoadData(){
		if (PlayerPrefs.GetString ("UserInfo")!= null) {
			JSONObject data = JSONObject.Parse( PlayerPrefs.GetString ("UserInfo") );
			if( data != null ){

				// Each key is checked first, so a missing key leaves OwnerUser's default in place,
				// such as LevelUnlock 1.
				if (data.GetValue ("GooglePlayLogin") != null) {
					ownerUser.setGooglePlayLogin (data.GetBoolean ("GooglePlayLogin"));
				}
				if (data.GetValue ("Uidplayer") != null) {
					ownerUser.setUidplayer (data.GetString ("Uidplayer"));
				}
				if (data.GetValue ("Name") != null) {
					ownerUser.setName (data.GetString ("Name"));
				}
				if (data.GetValue ("Score") != null) {
					// GetNumber yields a double, and the cast drops any fraction.
					ownerUser.setScore ((int)data.GetNumber ("Score"));
				}
				if (data.GetValue ("BestScore") != null) {
					ownerUser.setBestScore ((int)data.GetNumber ("BestScore"));
				}
				if (data.GetValue ("Coints") != null) {
					ownerUser.setCoints ((int)data.GetNumber ("Coints"));
				}
				if (data.GetValue ("Weapon1Unlock") != null) {
					ownerUser.setWeapon1Unlock (data.GetBoolean ("Weapon1Unlock"));
				}
				if (data.GetValue ("Weapon2Unlock") != null) {
					ownerUser.setWeapon2Unlock (data.GetBoolean ("Weapon2Unlock"));
				}
				if (data.GetValue ("LevelUnlock") != null) {
					ownerUser.setLevelUnlock ((int)data.GetNumber ("LevelUnlock"));
				}
			}
		}		
	}
}
