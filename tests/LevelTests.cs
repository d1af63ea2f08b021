/*
 * Plays a level through GameTest's scripted commands (click, press and release a button, wait
 * seconds, contact between two named objects, key) and then checks positions, HUD labels, object
 * counts, Time.timeScale and the saved UserInfo. Refused asserts that a command has no target or
 * is not accepted. StartLevel, optionally given a save, leaves the game in a started level. Most
 * tests depend on the exact timing of waits, so a changed speed, cooldown or delay shows up here
 * as a wrong number.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static GameObject Player { get { return GameObject.Find("GEPlayer"); } }

	[Fact]
	public void LevelStandsUntilStartThenScrollsZoomsAndStopsAtTheFinish()
	{
		Save("{\"Name\":\"Ana\"}");
		Scenes.Start("SceneMenu");
		Do("click ButtonNewGame", "wait 1");
		Assert.Equal("LEVEL: 1", Text("LabelStartGameTitle"));
		Assert.Equal(0f, Find("MainCamera").transform.position.x);
		// Shooting is refused before the level has been started.
		Refused("click ButtonShoot");
		float background = Find("GEBackground").transform.position.x;
		float behind = Find("MainCamera").transform.position.x - Player.transform.position.x;
		Do("click ButtonStartGame", "wait 1");
		// One second of scrolling moves the camera from 0 to 4.16. The player keeps its offset
		// behind the camera, and the background moves by -3.12 at the same time.
		Assert.Equal(4.16f, Find("MainCamera").transform.position.x, 3);
		Assert.Equal(behind, Find("MainCamera").transform.position.x - Player.transform.position.x, 3);
		Assert.Equal(-3.12f, Find("GEBackground").transform.position.x - background, 3);
		Do("wait 3");
		// Three seconds later the zoom has settled at the camera's orthographic size of 5.
		Assert.Equal(5f, Camera.main.orthographicSize);
		Assert.Equal(new[] { "0", "0x", "3x" }, new[] { Text("LabelScore"), Text("LabelCoins"), Text("LabelLife") });
		Do("contact MainCamera Finish");
		float x = Find("MainCamera").transform.position.x;
		Do("wait 1");
		// After the camera touches Finish, a further second of waiting leaves the camera where it
		// stopped.
		Assert.Equal(x, Find("MainCamera").transform.position.x);
	}

	[Fact]
	public void HeldMoveButtonsMoveThePlayerUntilReleased()
	{
		StartLevel();
		Do("press ButtonUp", "wait 0.5");
		float y = Player.transform.position.y;
		Assert.True(y > 1);
		Do("release ButtonUp", "wait 0.5");
		// Once the button is released, the height holds for the next half second, to within three
		// decimals.
		Assert.Equal(y, Player.transform.position.y, 3);
		Do("press ButtonDown", "wait 1", "release ButtonDown");
		Assert.True(Player.transform.position.y < y - 1);
	}

	[Fact]
	public void ShootFiresSingleShotsWithTheWeaponsCooldown()
	{
		StartLevel();
		// The second click comes inside the default weapon's cooldown, so only one bullet exists.
		// It flies right at 20 units/s, and after 0.3 s a new shot is allowed again.
		Do("click ButtonShoot", "click ButtonShoot");
		Assert.Equal(1, Count("bullettype2"));
		Assert.Equal(new Vector2(20, 0), Find("bullettype2").GetComponent<Rigidbody2D>().velocity);
		Do("wait 0.3", "click ButtonShoot");
		Assert.Equal(2, Count("bullettype2"));
	}

	[Fact]
	public void TheBurstWeaponFiresWhileShootIsHeld()
	{
		StartLevel("{\"Name\":\"Ana\",\"Weapon1Unlock\":true}");
		// With weapon 1 mounted, a single click fires nothing.
		Do("click ButtonWeapons", "click ButtonSelectWeapon1", "click ButtonShoot");
		Assert.Equal(0, Count("bullettype2"));
		Do("press ButtonShoot", "wait 0.5");
		// Holding the button for 0.5 s fires 5 bullets, one every 0.1 s, and firing stops on
		// release.
		Assert.Equal(5, Count("bullettype2"));
		Do("release ButtonShoot", "wait 0.3");
		Assert.Equal(5, Count("bullettype2"));
	}

	[Fact]
	public void PauseMenuFreezesResumesRepeatsAndExits()
	{
		StartLevel();
		Do("click ButtonMenu");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Find("PanelPause"));
		Refused("click ButtonShoot");
		Do("click ButtonBack");
		Assert.Equal(1f, Time.timeScale);
		Do("click ButtonMenu", "key escape");
		Assert.Null(Find("PanelPause"));
		Assert.Equal(1f, Time.timeScale);
		GameObject camera = Find("MainCamera");
		Do("click ButtonMenu", "click ButtonRepeat");
		Assert.Equal("SceneLevel1", Application.loadedLevelName);
		// A different camera object proves that Repeat reloaded the scene rather than only
		// unpausing.
		Assert.NotSame(camera, Find("MainCamera"));
		Assert.Equal(1f, Time.timeScale);
		Do("click ButtonStartGame", "click ButtonMenu", "click ButtonExit");
		Assert.Equal("SceneMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WeaponPanelRefusesALockedWeaponAndMountsAFreeOne()
	{
		StartLevel("{\"Name\":\"Ana\",\"Weapon2Unlock\":true}");
		Do("click ButtonWeapons");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Enabled("ButtonSelectWeapon1"));
		// The disabled button can't be clicked, so onClick is called directly. The locked weapon
		// is still refused: the panel stays open and time stays frozen.
		Find("UIRoot").GetComponent<UIDaikonController>().onClick((int)UIDaikonController.ActionButton.selectWeapon1);
		Assert.NotNull(Find("PanelChangeWeapon"));
		Assert.Equal(0f, Time.timeScale);
		Do("click ButtonSelectWeapon2");
		Assert.Null(Find("PanelChangeWeapon"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(2, User.getWeaponActual());
		// Weapon 2 replaces the mounted weapon, leaving exactly one WeaponConfig under the player,
		// with a 0.5 s cooldown.
		Assert.Equal(0.5f, Player.GetComponentsInChildren<WeaponConfig>().Single().timeWaitToShoot);
		Do("click ButtonWeapons", "click ButtonHideWeapons");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void UIDaikonWeaponsControllerEnablesTheUnlockedWeaponButtons()
	{
		StartLevel("{\"Name\":\"Ana\",\"Weapon1Unlock\":true}");
		Do("click ButtonWeapons");
		Assert.True(Enabled("ButtonSelectWeapon1"));
		Assert.False(Enabled("ButtonSelectWeapon2"));
	}

	[Fact]
	public void ADeathCostsALifeAndTheRespawnIsImmuneForTwoSeconds()
	{
		StartLevel();
		Do("contact GEPlayer GEWall");
		// The player object is gone at the moment of contact. The life label updates after 0.02 s,
		// and a new player appears within a second.
		Assert.Null(Player);
		Do("wait 0.02");
		Assert.Equal("2x", Text("LabelLife"));
		Do("wait 1");
		// Layer 16 marks the immune respawn. Hitting the wall during immunity changes neither the
		// player's place behind the camera nor the layer, and after 2 s the layer is back to 12.
		Assert.Equal(16, Player.layer);
		float behind = Find("MainCamera").transform.position.x - Player.transform.position.x;
		Do("contact GEPlayer GEWall", "wait 1.9");
		Assert.Equal(behind, Find("MainCamera").transform.position.x - Player.transform.position.x, 3);
		Assert.Equal(16, Player.layer);
		Do("wait 0.1");
		Assert.Equal(12, Player.layer);
		Do("contact GEPlayer GEEnemyType1");
		Assert.Null(Player);
		// A collision destroys both the player and the enemy, but it scores nothing.
		Assert.Null(Find("GEEnemyType1"));
		Assert.Equal("0", Text("LabelScore"));
	}

	[Fact]
	public void TheLastLifeLostShowsGameOverAndFreezes()
	{
		StartLevel();
		Level.playerLife = 1;
		// Staying in the radar for 0.5 s lets the enemy fire, and the bullet then takes the last
		// life.
		Do("contact GEPlayer GERadarType1 stay", "wait 0.5", "contact GEPlayer bullettype1", "wait 0.02");
		Assert.NotNull(Find("PanelGameOver"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Level.uiDaikonController.referencesDaikonMenu.dfTweenVector2LabelGameOver.IsPlaying);
		Do("wait 0.6");
		// The game-over tween ends within 0.6 s of waiting even though timeScale is 0.
		Assert.False(Level.uiDaikonController.referencesDaikonMenu.dfTweenVector2LabelGameOver.IsPlaying);
		Assert.Null(Player);
	}

	[Fact]
	public void CoinsCountAndTheHundredthGivesALife()
	{
		StartLevel();
		Do("contact GEPlayer Coin");
		Assert.Equal("1x", Text("LabelCoins"));
		// The level starts with three coins, and touching one removes it.
		Assert.Equal(2, Count("Coin"));
		Level.playerCoints = 99;
		Do("contact GEPlayer Coin");
		// The 100th coin resets the count to 0 and raises lives from 3 to 4.
		Assert.Equal(new[] { "0x", "4x" }, new[] { Text("LabelCoins"), Text("LabelLife") });
	}

	[Fact]
	public void EnemiesBobLoseLifeToShotsDieForPointsAndFireFromTheirRadar()
	{
		StartLevel();
		GameObject enemy = Find("GEEnemyType1");
		Do("wait 1.5");
		// After 1.5 s the enemy has bobbed to a height between -1 and -0.8.
		Assert.InRange(enemy.transform.position.y, -1f, -0.8f);
		Do("click ButtonShoot", "contact bullettype2 GEEnemyType1");
		// One hit leaves the enemy with 50 life, and a second hit kills it for 100 points.
		Assert.Equal(50f, enemy.GetComponent<EnemyController>().life);
		Do("wait 0.3", "click ButtonShoot", "contact bullettype2 GEEnemyType1");
		Assert.Null(Find("GEEnemyType1"));
		Assert.Equal("100", Text("LabelScore"));

		StartLevel();
		Do("contact GEPlayer GERadarType1 stay", "wait 0.4");
		// No enemy bullet exists after 0.4 s in the radar, but one does by 0.5 s, flying left at
		// 20 units/s. A further 0.6 s still leaves exactly one.
		Assert.Equal(0, Count("bullettype1"));
		Do("contact GEPlayer GERadarType1 stay", "wait 0.1");
		Assert.Equal(new Vector2(-20, 0), Find("bullettype1").GetComponent<Rigidbody2D>().velocity);
		Do("contact GEPlayer GERadarType1 stay", "wait 0.6");
		Assert.Equal(1, Count("bullettype1"));
	}

	static void KillBoss()
	{
		// Four hits kill the boss. Each shot waits 0.3 s so that the weapon's cooldown has passed.
		for (int hit = 0; hit < 4; hit++) Do("wait 0.3", "click ButtonShoot", "contact bullettype2 GEEnemyType2");
	}

	[Fact]
	public void KillingTheBossWinsTheLevelAndSavesProgress()
	{
		StartLevel();
		Do("contact GEPlayer GERadarType2", "wait 0.3");
		Assert.Contains("animation: GEMouth Shoot", Engine.Log);
		Do("contact GEPlayer Coin");
		KillBoss();
		Assert.NotNull(Find("PanelGameWin"));
		Assert.Equal(0f, Time.timeScale);
		// The boss kill alone brings the score to 1000. Winning unlocks level 2 and saves the one
		// coin picked up.
		Assert.Equal(new[] { "Level: 1", "Score: 1000" }, new[] { Text("LabelGameWinLevel"), Text("LabelGameWinScore") });
		Assert.Contains("\"LevelUnlock\":2", PlayerPrefs.GetString("UserInfo"));
		Assert.Contains("\"Coints\":1", PlayerPrefs.GetString("UserInfo"));
		Do("click ButtonContinueGame");
		Assert.Equal("SceneLevel2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		// Level 2 carries over the score and coins, and lives start again at 3.
		Assert.Equal(new[] { "1000", "1x", "3x" }, new[] { Text("LabelScore"), Text("LabelCoins"), Text("LabelLife") });
	}

	[Fact]
	public void WinningTheLastLevelShowsTheEndPanel()
	{
		// Level 5 is the last: winning there and continuing shows the end panel and stays in
		// SceneLevel5.
		Save("{\"Name\":\"Ana\",\"LevelUnlock\":5}");
		Scenes.Start("SceneMenu");
		Do("click ButtonContinue", "click ButtonStartGame");
		KillBoss();
		Do("click ButtonContinueGame");
		Assert.NotNull(Find("PanelGameEnd"));
		Assert.Null(Find("PanelGameWin"));
		Assert.Equal("SceneLevel5", Application.loadedLevelName);
	}

	[Fact]
	public void SharingOnFacebookAfterGameOverGivesLivesBack()
	{
		StartLevel();
		Level.playerLife = 1;
		// Losing the last life at the wall leads to game over, and the share button then replaces
		// that panel with the share panel.
		Do("contact GEPlayer GEWall", "wait 0.02", "click ButtonFacebook");
		Assert.True(Visible("PanelFacebook"));
		Assert.Null(Find("PanelGameOver"));
		Do("click ButtonBackFacebook");
		Assert.False(Visible("PanelFacebook"));
		Do("click ButtonFacebook", "click ButtonShare");
		Assert.True(Visible("PanelAlert"));
		Do("click PanelAlert");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Visible("PanelFacebook"));
		// Confirming the alert after a share resumes time, re-enables the game panel and restores
		// 3 lives, and the player respawns within a second.
		Assert.True(Enabled("PanelGame"));
		Assert.Equal("3x", Text("LabelLife"));
		Do("wait 1");
		Assert.NotNull(Player);
		Do("wait 2", "contact GEPlayer GEWall", "wait 1.1");
		// The alert's handler, called again after a later death, no longer restores lives: the
		// label still drops to 2x.
		Find("PanelAlert").GetComponent<AlertController>().OnMouseDown();
		Do("wait 0.02");
		Assert.Equal("2x", Text("LabelLife"));
	}

	[Fact]
	public void BulletsExpireExplodeOnWallsTakeBombsAndAreCleanedUp()
	{
		StartLevel();
		Do("click ButtonShoot", "wait 0.9");
		Assert.Equal(1, Count("bullettype2"));
		Do("wait 0.1");
		// A player bullet still exists at 0.9 s and is gone by 1.0 s.
		Assert.Equal(0, Count("bullettype2"));
		Do("click ButtonShoot", "contact bullettype2 GEWall");
		Assert.Equal(0, Count("bullettype2"));
		Assert.Equal(1, Count("GEExplosion(Clone)"));
		Do("wait 0.3", "click ButtonShoot", "contact bullettype2 BombPickup");
		Assert.Null(Find("GEBombRoot"));
		Assert.Equal(0, Count("bullettype2"));
		Do("wait 0.3", "click ButtonShoot", "contact bullettype2 GEDestroyBullets");
		// GEDestroyBullets removed the bullet, so there is nothing left to touch the enemy.
		Refused("contact bullettype2 GEEnemyType1");
		Do("contact Coin GEClearObject exit");
		// A coin leaving GEClearObject is destroyed, bringing the starting three coins down to
		// two.
		Assert.Equal(2, Count("Coin"));
	}
}
