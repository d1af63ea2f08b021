/*
 * Plain data holders whose get/set pairs only read or write a field. ObjectRanking is one ranking
 * row of name, score, country and platform. OwnerUser keeps the player's login details, scores,
 * currencies, lives, weapon and level unlocks and a list of ranking rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectRanking{
	string name;
	int score;
	string country;
	string platform;

	public string getName(){
		return name;
	}
	public void setName(string name){
		this.name = name;
	}
	public int getScore(){
		return score;
	}
	public void setScore(int score){
		this.score = score;
	}
	public string getCountry(){
		return country;
	}
	public void setCountry(string country){
		this.country = country;
	}
	public string getPlatform(){
		return platform;
	}
	public void setPlatform(string platform){
		this.platform = platform;
	}
}

/// <summary>
/// GameControl saves and reloads only GooglePlayLogin, Score, BestScore, Coints, Uidplayer, Name,
/// the two weapon unlocks and LevelUnlock; the other fields keep their values only as long as this
/// object does.
/// </summary>
public class OwnerUser{

		/// <summary>
		/// These three strings start as null, unlike uidplayer and name.
		/// </summary>
		private string FacebookUsername;
		private string FacebookUserId;
		private string FacebookToken;
		private bool GooglePlayLogin;
		
		/// <summary>
		/// Diamonst, Lifes and WeaponActual start at 0, and the bool fields start at false.
		/// </summary>
		private int Diamonst;
		/// <summary>
		/// This is null until setListRanking is called.
		/// </summary>
		private List<ObjectRanking> listObjetRanking;
		private int Score;
		private int BestScore;
		private int Coints;
		private int Lifes;
		/// <summary>
		/// These start empty rather than null, so SaveData writes empty strings for a new user.
		/// </summary>
		private string uidplayer = string.Empty;
		private string name = string.Empty;
		
		private int WeaponActual;
		private bool Weapon1Unlock;
		private bool Weapon2Unlock;
		/// <summary>
		/// Defaults to 1, which LoadData keeps when no LevelUnlock is stored.
		/// </summary>
		private int LevelUnlock = 1;
		
		public string getUidplayer()
		{
				return uidplayer;
		}	
		public void setUidplayer(string uidplayer)
		{
				this.uidplayer = uidplayer;
		}	
		public string getName()
		{
				return name;
		}
		
		public void setName(string name)
		{
				this.name = name;
		}
		
		public bool getWeapon1Unlock()
		{
				return Weapon1Unlock;
		}
		
		
		public void setWeapon1Unlock(bool Weapon1Unlock)
		{
				this.Weapon1Unlock = Weapon1Unlock;
		}
			
		public bool getWeapon2Unlock()
		{
				return Weapon2Unlock;
		}
		
		
		public void setWeapon2Unlock(bool Weapon2Unlock)
		{
				this.Weapon2Unlock = Weapon2Unlock;
		}
		
		public int getWeaponActual()
		{
				return WeaponActual;
			
		}
		
		public void setWeaponActual(int WeaponActual)
		{
				this.WeaponActual = WeaponActual;
		}
		
		public string getFacebookUsername()
		{
				return FacebookUsername;
		}
		
		
		public void setFacebookUsername(string FacebookUsername)
		{
				this.FacebookUsername = FacebookUsername;
		}
		
		
		public string getFacebookUserId()
		{
				return FacebookUserId;
		}
		
		
		public void setFacebookUserId(string FacebookUserId)
		{
				this.FacebookUserId = FacebookUserId;
		}
		
		public string getFacebookToken()
		{
				return FacebookToken;
			
		}
		
		public void setFacebookToken(string FacebookToken)
		{
				this.FacebookToken = FacebookToken;
		}
		
		public bool getGooglePlayLogin()
		{
				return GooglePlayLogin;
		}
		
		public void setGooglePlayLogin(bool GooglePlayLogin)
		{
				this.GooglePlayLogin = GooglePlayLogin;
		}
		
		public int getLifes()
		{
				return Lifes;
		}
		
		public void setLifes(int Lifes)
		{
				this.Lifes = Lifes;
		}
		
		
		public int getCoints()
		{
				return Coints;
		}
		
		public void setCoints(int Coints)
		{
				this.Coints = Coints;
		}
		
		
		public int getScore()
		{
				return Score;
		}
		
		public void setScore(int Score)
		{
				this.Score = Score;
		}
		
		public int getBestScore()
		{
				return BestScore;
		}
		
		public void setBestScore(int BestScore)
		{
				this.BestScore = BestScore;
		}
		
		public int getLevelUnlock()
		{
				return LevelUnlock;
		}
		
		public void setLevelUnlock(int LevelUnlock)
		{
				this.LevelUnlock = LevelUnlock;
		}
		
		public int getDiamonst()
		{
				return Diamonst;
		}
		
		public void setDiamonst(int Diamonst)
		{
				this.Diamonst = Diamonst;
		}	
		
		public List<ObjectRanking> getListRanking()
		{
				// Returns the stored list itself, so callers can change its contents in place.
				return listObjetRanking;
		}
		
		public void setListRanking(List<ObjectRanking> listObjetRanking)
		{
				// Stores the caller's list object itself, so later changes to it show through
				// getListRanking.
				this.listObjetRanking = listObjetRanking;
		}
}
