// The scenes and the GameControl prefab, built in code from blank placeholders with just the objects the scripts
// look up or are handed, in place of Unity's scene and prefab files. No art, no sound.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// First names the scene that LoadScene builds, and Intro names the one that IntroScene builds.
	/// The menu and level names are written out in Start itself.
	/// </summary>
	public const string First = "SceneLoad", Intro = "SceneIntro";
	/// <summary>Where the GameControl prefab's WebServiceController finds the ranking server.</summary>
	public static string RankingUrl = "http://localhost:5080/";

	/// <summary>Registers everything and loads the first scene, through its first frame.</summary>
	public static void Start(string first)
	{
		// Each name is paired with the method below that builds that scene's objects. Every
		// pairing is made before the LoadLevel call at the end.
		Engine.RegisterScene(First, LoadScene);
		Engine.RegisterScene("SceneMenu", Menu);
		Engine.RegisterScene(Intro, IntroScene);
		// Every name from SceneLevel1 to SceneLevel plus MaxLevels gets the same Level builder, so
		// all levels share one layout. With MaxLevels 3 the names are SceneLevel1, SceneLevel2 and
		// SceneLevel3. With MaxLevels 0 or less, no level is registered.
		for (int level = 1; level <= SystemConfig.getInstance().MaxLevels; level++) Engine.RegisterScene("SceneLevel" + level, Level);
		// The GameControl object gathers the game-wide components before it is registered under
		// Prefabs/General/GameControl. It is therefore complete before the scene load that
		// follows.
		GameObject control = Engine.Prefab("GameControl");
		control.AddComponent<GameControl>();
		// urlServer takes the string that RankingUrl holds when Start runs, so changing RankingUrl
		// afterwards does not reach this component.
		control.AddComponent<WebServiceController>().urlServer = RankingUrl;
		control.AddComponent<GoogleAnalytics>();
		Engine.RegisterResource("Prefabs/General/GameControl", control);
		Application.LoadLevel(first);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Makes a named, tagged object, parents it, and only then sets its active state. Parenting
	/// goes through transform.parent, which keeps the world position, so the new object stays at
	/// the world origin whatever its parent's position. Children of an object built inactive are
	/// not active in the hierarchy until it is switched on.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Control<T>(string name, GameObject parent, bool active = true) where T : dfControl, new()
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Places an object with a 2D collider that is a trigger unless isTrigger is false, as it is
	/// for the wall and the boss. The position is set after parenting, so it is always a world
	/// position. This holds even for children such as the radars, which are put on their enemy's
	/// own spot.
	/// </summary>
	static GameObject Trigger(string name, GameObject parent, Vector3 position, string tag = "Untagged", bool isTrigger = true)
	{
		GameObject go = Obj(name, parent, true, tag);
		go.transform.position = position;
		go.AddComponent<Collider2D>().isTrigger = isTrigger;
		return go;
	}

	/// <summary>
	/// Tagged MainCamera so a tag lookup finds it. The menu, the intro and every level start from
	/// one of these cameras, while the load scene has none.
	/// </summary>
	static GameObject MainCamera()
	{
		GameObject camera = Obj("MainCamera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>
	/// The load scene has just two objects: one running LoadGame, and the music object with an
	/// AudioSource and DontDestroy.
	/// </summary>
	static void LoadScene()
	{
		Obj("LoadGame").AddComponent<LoadGame>();
		GameObject music = Obj("GEMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<DontDestroy>();
	}

	/// <summary>
	/// The alert panel stays active but not visible, holds its title and description labels, and is
	/// returned through its controller. The menu and each level call this, so each of them gets an
	/// alert of its own.
	/// </summary>
	static AlertController Alert()
	{
		dfPanel panel = Control<dfPanel>("PanelAlert", null);
		panel.IsVisible = false;
		AlertController alert = panel.gameObject.AddComponent<AlertController>();
		alert.PanelAlert = panel;
		alert.LabelAlertTitle = Control<dfLabel>("LabelAlertTitle", panel.gameObject);
		alert.LabelAlertDescription = Control<dfLabel>("LabelAlertDescription", panel.gameObject);
		return alert;
	}

	/// <summary>
	/// The action sits on a MenuControllerButton beside the button. Unlike in NickButton and
	/// GameButton, no controller reference is handed to it.
	/// </summary>
	static dfButton MenuButton(string name, GameObject parent, MenuController.ActionButton action)
	{
		dfButton button = Control<dfButton>(name, parent);
		button.gameObject.AddComponent<MenuControllerButton>().ActualActionButton = action;
		return button;
	}

	/// <summary>
	/// The button is a child of the nickname panel and gets that panel's controller by reference
	/// along with its action.
	/// </summary>
	static dfButton NickButton(string name, MenuNickNameController controller, MenuNickNameController.ActionButton action)
	{
		dfButton button = Control<dfButton>(name, controller.gameObject);
		MenuNickNameControllerButton b = button.gameObject.AddComponent<MenuNickNameControllerButton>();
		b.menuNickNameController = controller;
		b.ActualActionButton = action;
		return button;
	}

	/// <summary>
	/// Menu overlays start inactive and hold only their close button, which is wired to the
	/// matching close action.
	/// </summary>
	static GameObject Panel(string name, MenuController.ActionButton close, string closeName)
	{
		GameObject panel = Control<dfPanel>(name, null, false).gameObject;
		MenuButton(closeName, panel, close);
		return panel;
	}

	static void Menu()
	{
		// MenuController sits on the camera. The panels and buttons below are handed to it through
		// refs, which is taken once here.
		MenuController menu = MainCamera().AddComponent<MenuController>();
		MenuController.PaqueteReferencesDaikonMenu refs = menu.referencesDaikonMenu;
		refs.dfPanelMain = Control<dfPanel>("PanelMain", null);
		GameObject main = refs.dfPanelMain.gameObject;
		refs.dfButtonNewGame = MenuButton("ButtonNewGame", main, MenuController.ActionButton.newgame);
		refs.dfButtonContinue = MenuButton("ButtonContinue", main, MenuController.ActionButton.continuegame);
		MenuButton("ButtonRanking", main, MenuController.ActionButton.ranking);
		MenuButton("ButtonCredits", main, MenuController.ActionButton.credits);
		MenuButton("ButtonInviteFriends", main, MenuController.ActionButton.invitefriends);
		MenuButton("ButtonHelp", main, MenuController.ActionButton.showhelp);
		// Weapon buttons 2 and 3 pick weapons 1 and 2, the ones that need an unlock.
		MenuButton("ButtonWeapon1", main, MenuController.ActionButton.weapon1);
		refs.dfButtonWeapon1 = MenuButton("ButtonWeapon2", main, MenuController.ActionButton.weapon2);
		refs.dfButtonWeapon2 = MenuButton("ButtonWeapon3", main, MenuController.ActionButton.weapon3);
		MenuButton("ButtonWeapon4", main, MenuController.ActionButton.weapon4);
		refs.dfLabelInfoUser = Control<dfLabel>("LabelInfoUser", main);
		// Ranking, credits and help are built alike and kept on the controller. Of the menu
		// panels, only the main one starts active.
		menu.gePanelRanking = Panel("PanelRanking", MenuController.ActionButton.closeranking, "ButtonCloseRanking");
		menu.gePanelCredits = Panel("PanelCredits", MenuController.ActionButton.closecredits, "ButtonCloseCredits");
		menu.gePanelHelp = Panel("PanelHelp", MenuController.ActionButton.closehelp, "ButtonCloseHelp");

		// GEPlayerMenu holds the weapon preview and is also handed to GUIMenuMain further down, so
		// both reach one object.
		menu.GEPlayerMenu = Obj("GEPlayerMenu");
		PlayerLoadWeapon preview = Obj("GESWeapon", menu.GEPlayerMenu).AddComponent<PlayerLoadWeapon>();
		// These four calls repeat PlayerPrefab's numbers (wait between shots, bullet speed, bullet
		// danger), so a weapon's settings must be changed in both places. For example, weapon 2
		// waits 0.1 with speed 25 and danger 20.
		preview.GEWeaponType1 = Weapon("GEWeapon1", 0.3f, 20f, 50);
		preview.GEWeaponType2 = Weapon("GEWeapon2", 0.1f, 25f, 20);
		preview.GEWeaponType3 = Weapon("GEWeapon3", 0.5f, 30f, 100);
		preview.GEWeaponType4 = Weapon("GEWeapon4", 0.2f, 25f, 75);

		AlertController alert = Alert();
		// The menu's alert-back reference is the alert panel built just above.
		refs.dfscreenReferencesAlertBack = alert.PanelAlert;

		// The nickname panel starts inactive. Its own object serves as both
		// menu.gePanelIntroduceNickName and nick.gePanelNickName, so both controllers refer to one
		// panel.
		MenuNickNameController nick = Control<dfPanel>("PanelNickName", null, false).gameObject.AddComponent<MenuNickNameController>();
		menu.gePanelIntroduceNickName = nick.gameObject;
		nick.gePanelNickName = nick.gameObject;
		nick.textbox = Control<dfTextbox>("TextboxNickName", nick.gameObject);
		nick.geLoading = Obj("GELoading", nick.gameObject, false);
		// xPanelCreditsButtonClose is given the alert's object, and dfPanelMain is given the
		// menu's main panel.
		nick.xPanelCreditsButtonClose = alert.gameObject;
		nick.dfPanelMain = refs.dfPanelMain;
		nick.dfButtonOk = NickButton("ButtonOk", nick, MenuNickNameController.ActionButton.buttonOkNewUser);
		nick.dfButtonLater = NickButton("ButtonLater", nick, MenuNickNameController.ActionButton.buttonLaterNewUser);

		// The older immediate-mode menu pieces.
		GameObject gui = Obj("GUIMenu");
		GUIMenuMain guiMenu = gui.AddComponent<GUIMenuMain>();
		guiMenu.guiSkinButton = new GUISkin();
		guiMenu.guiSkinButtonSignInGoogle = new GUISkin();
		guiMenu.GEPlayerMenu = menu.GEPlayerMenu;
		gui.AddComponent<AlertMenu>().GUISkinBlock = new GUISkin();
	}

	/// <summary>
	/// An effect is only a named object from Engine.Prefab, with no components added.
	/// </summary>
	static GameObject Effect(string name) { return Engine.Prefab(name); }

	/// <summary>
	/// Every bullet gets a collider, a Bullet script with the given Danger and a GEExplosion
	/// effect, and a Rigidbody2D. The Rigidbody2D is what gets returned, because the weapon fields
	/// take one; the boss weapon takes its gameObject instead. Enemy bullets are built with Danger
	/// 0.
	/// </summary>
	static Rigidbody2D BulletPrefab(string name, float danger)
	{
		GameObject bullet = Engine.Prefab(name);
		bullet.AddComponent<Collider2D>();
		Bullet script = bullet.AddComponent<Bullet>();
		script.Danger = danger;
		script.explosion = Effect("GEExplosion");
		return bullet.AddComponent<Rigidbody2D>();
	}

	static GameObject Weapon(string name, float timeWaitToShoot, float speedBullet, float danger)
	{
		GameObject weapon = Engine.Prefab(name);
		// GESCanon is an empty child. The art child is named from the text after GEWeapon, so
		// GEWeapon3 gives AR 3; a name shorter than GEWeapon would make Substring throw.
		Obj("GESCanon", weapon);
		// Blank art, named as GUIMenuMain labels the weapon, since every mounted weapon is renamed GEWeaponType.
		Obj("AR " + name.Substring("GEWeapon".Length), weapon);
		// The three numbers go to timeWaitToShoot, speedBullet and the Danger of the weapon's own
		// GEBullet.
		WeaponConfig config = weapon.AddComponent<WeaponConfig>();
		config.timeWaitToShoot = timeWaitToShoot;
		config.speedBullet = speedBullet;
		config.BulletType = BulletPrefab("GEBullet", danger);
		return weapon;
	}

	static GameObject PlayerPrefab()
	{
		// The player is a trigger body with audio, a renderer on itself and on GEPlayerBody, and a
		// WeaponController with four weapons. PlayerControl then gets that same controller, the
		// death and coin effects, and two empty clips named coin and death.
		GameObject player = Engine.Prefab("GEPlayer");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>().isTrigger = true;
		player.AddComponent<AudioSource>();
		player.AddComponent<Renderer>();
		Obj("GEPlayerBody", player).AddComponent<Renderer>();
		WeaponController weapons = player.AddComponent<WeaponController>();
		weapons.geEffectShoot = Effect("GEEffectShoot");
		weapons.GEWeaponType1 = Weapon("GEWeapon1", 0.3f, 20f, 50);
		weapons.GEWeaponType2 = Weapon("GEWeapon2", 0.1f, 25f, 20);
		weapons.GEWeaponType3 = Weapon("GEWeapon3", 0.5f, 30f, 100);
		weapons.GEWeaponType4 = Weapon("GEWeapon4", 0.2f, 25f, 75);
		PlayerControl control = player.AddComponent<PlayerControl>();
		control.weaponController = weapons;
		control.deathPlayer = Effect("GEDeathPlayer");
		control.geEffectCoints = Effect("GEEffectCoin");
		control.Coin = new AudioClip { name = "coin" };
		control.Death = new AudioClip { name = "death" };
		return player;
	}

	/// <summary>The camera that carries a run: its sound, its trigger for the Finish object and the player's spawn point.</summary>
	static GameObject RunCamera(out Transform spawn)
	{
		GameObject camera = MainCamera();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Collider2D>().isTrigger = true;
		// The spawn point is a child of the camera, so it moves with it. (-6, 0, 0) is set as a
		// world position, and with the camera still at the origin it is also the local offset.
		spawn = Obj("GEInstantiatePlayerPosition", camera).transform;
		spawn.position = new Vector3(-6, 0, 0);
		return camera;
	}

	static void IntroScene()
	{
		Transform spawn;
		// The intro uses a level's camera with LevelStartController in place of LevelController.
		// Its Finish trigger stands at x = 40, half the distance of a level's Finish at x = 80.
		LevelStartController start = RunCamera(out spawn).AddComponent<LevelStartController>();
		start.gPlayer = PlayerPrefab();
		start.GEInstantiatePlayerPosition = spawn;
		Obj("GEEnemiesStart").AddComponent<MoveEnemiesStartController>();
		Obj("GEBackgroundStart").AddComponent<MoveStartbackground>();
		Trigger("Finish", null, new Vector3(40, 0, 0), "Finish");
	}

	static dfButton GameButton(string name, GameObject parent, UIDaikonController ui, UIDaikonController.ActionButton action)
	{
		dfButton button = Control<dfButton>(name, parent);
		GameMenuControllerButton b = button.gameObject.AddComponent<GameMenuControllerButton>();
		b.uiDaikonController = ui;
		b.ActualActionButton = action;
		return button;
	}

	/// <summary>
	/// Game panels start inactive unless asked otherwise. Only the start panel and the panel hidden
	/// through IsVisible are built active.
	/// </summary>
	static GameObject GamePanel(string name, bool active = false) { return Control<dfPanel>(name, null, active).gameObject; }

	static dfTweenVector2 LabelTween(string name, GameObject panel)
	{
		// The tween takes the label's name and starts from (0, 300) over a length of 0.5. Its end
		// value is left as dfTweenVector2 sets it.
		dfTweenVector2 tween = Control<dfLabel>(name, panel).gameObject.AddComponent<dfTweenVector2>();
		tween.TweenName = name;
		tween.StartValue = new Vector2(0, 300);
		tween.Length = 0.5f;
		return tween;
	}

	static void Level()
	{
		Transform spawn;
		GameObject camera = RunCamera(out spawn);
		// The orthographic size is set to startSizeCamera, which is 3, right here. The level
		// therefore opens at the size CameraController starts from, and finishSizeCamera is 5.
		CameraController zoom = camera.AddComponent<CameraController>();
		zoom.startSizeCamera = 3;
		zoom.finishSizeCamera = 5;
		camera.GetComponent<Camera>().orthographicSize = zoom.startSizeCamera;
		LevelController level = camera.AddComponent<LevelController>();
		level.gPlayer = PlayerPrefab();
		level.GEInstantiatePlayerPosition = spawn;

		// UIDaikonController and LevelController get references to each other, and the UI has its
		// own alert.
		UIDaikonController ui = Obj("UIRoot").AddComponent<UIDaikonController>();
		level.uiDaikonController = ui;
		ui.levelController = level;
		ui.alertController = Alert();
		UIDaikonController.PaqueteReferencesDaikonMenu refs = ui.referencesDaikonMenu;
		refs.dfPanelGame = Control<dfPanel>("PanelGame", null);
		GameObject hud = refs.dfPanelGame.gameObject;
		GameButton("ButtonShoot", hud, ui, UIDaikonController.ActionButton.shoot);
		GameButton("ButtonUp", hud, ui, UIDaikonController.ActionButton.moveup);
		GameButton("ButtonDown", hud, ui, UIDaikonController.ActionButton.movedown);
		GameButton("ButtonMenu", hud, ui, UIDaikonController.ActionButton.menu);
		GameButton("ButtonWeapons", hud, ui, UIDaikonController.ActionButton.showPanelChangeWeapons);
		refs.dfLabelScore = Control<dfLabel>("LabelScore", hud);
		refs.dfLabelCoints = Control<dfLabel>("LabelCoins", hud);
		refs.dfLabelLife = Control<dfLabel>("LabelLife", hud);
		refs.dfLabelLevel = Control<dfLabel>("LabelLevel", hud);

		// The start panel is the one game panel active when the level opens. The pause, game-over,
		// win, end and weapon panels all start inactive.
		refs.gePanelStartGame = GamePanel("PanelStartGame", true);
		refs.dfLabelStartGameTitle = Control<dfLabel>("LabelStartGameTitle", refs.gePanelStartGame);
		GameButton("ButtonStartGame", refs.gePanelStartGame, ui, UIDaikonController.ActionButton.startGame);

		refs.gePanelMenuPause = GamePanel("PanelPause");
		GameButton("ButtonBack", refs.gePanelMenuPause, ui, UIDaikonController.ActionButton.back);
		GameButton("ButtonRepeat", refs.gePanelMenuPause, ui, UIDaikonController.ActionButton.repeatGame);
		GameButton("ButtonExit", refs.gePanelMenuPause, ui, UIDaikonController.ActionButton.exit);

		refs.gePanelGameOver = GamePanel("PanelGameOver");
		refs.dfTweenVector2LabelGameOver = LabelTween("LabelGameOver", refs.gePanelGameOver);
		GameButton("ButtonRepeatGameOver", refs.gePanelGameOver, ui, UIDaikonController.ActionButton.repeatGame);
		GameButton("ButtonExitGameOver", refs.gePanelGameOver, ui, UIDaikonController.ActionButton.exit);
		GameButton("ButtonFacebook", refs.gePanelGameOver, ui, UIDaikonController.ActionButton.showPanelFacebook);

		refs.gePanelGameWin = GamePanel("PanelGameWin");
		refs.dfTweenVector2LabelWin = LabelTween("LabelGameWin", refs.gePanelGameWin);
		refs.dfLabelGameWinLevel = Control<dfLabel>("LabelGameWinLevel", refs.gePanelGameWin);
		refs.dfLabelGameWinScore = Control<dfLabel>("LabelGameWinScore", refs.gePanelGameWin);
		GameButton("ButtonContinueGame", refs.gePanelGameWin, ui, UIDaikonController.ActionButton.continueFinishGame);

		refs.gePanelGameEnd = GamePanel("PanelGameEnd");
		GameButton("ButtonExitGameEnd", refs.gePanelGameEnd, ui, UIDaikonController.ActionButton.exit);

		refs.gePanelGameChangeWeapon = GamePanel("PanelChangeWeapon");
		// Weapon 0's button is only a game button. The buttons for weapons 1 and 2 also go to
		// UIDaikonWeaponsController, as the menu likewise keeps only its second and third weapon
		// buttons.
		GameButton("ButtonSelectWeapon0", refs.gePanelGameChangeWeapon, ui, UIDaikonController.ActionButton.selectWeapon0);
		UIDaikonWeaponsController weaponButtons = refs.gePanelGameChangeWeapon.AddComponent<UIDaikonWeaponsController>();
		weaponButtons.referencesDaikonMenu.dfButtonWeapon1 = GameButton("ButtonSelectWeapon1", refs.gePanelGameChangeWeapon, ui, UIDaikonController.ActionButton.selectWeapon1);
		weaponButtons.referencesDaikonMenu.dfButtonWeapon2 = GameButton("ButtonSelectWeapon2", refs.gePanelGameChangeWeapon, ui, UIDaikonController.ActionButton.selectWeapon2);
		GameButton("ButtonHideWeapons", refs.gePanelGameChangeWeapon, ui, UIDaikonController.ActionButton.hidePanelChangeWeapons);

		// The Facebook panel is switched by IsVisible.
		refs.gePanelFacebook = GamePanel("PanelFacebook", true);
		// Unlike the other game panels, which start inactive, this one is built active and only
		// marked not visible.
		refs.gePanelFacebook.GetComponent<dfPanel>().IsVisible = false;
		GameButton("ButtonShare", refs.gePanelFacebook, ui, UIDaikonController.ActionButton.sharingFacebook);
		GameButton("ButtonBackFacebook", refs.gePanelFacebook, ui, UIDaikonController.ActionButton.backPanelFacebook);

		// The level's content.
		Obj("GEBackground").AddComponent<Movebackground>();
		// Three coin triggers sit at x = 5, 8 and 11, all at y = 1 with the default tag.
		for (int i = 0; i < 3; i++) Trigger("Coin", null, new Vector3(5 + 3 * i, 1, 0));
		Trigger("GEWall", null, new Vector3(12, -4, 0), "Paredes", false);
		// The bomb pickup is a child of GEBombRoot, placed at world (14, 2, 0).
		Trigger("BombPickup", Obj("GEBombRoot"), new Vector3(14, 2, 0), "BombPickup");
		// ClearObject stands behind the spawn at x = -12, and DestroyBullets stands ahead at x =
		// 12.
		Trigger("GEClearObject", null, new Vector3(-12, 0, 0)).AddComponent<ClearObject>();
		Trigger("GEDestroyBullets", null, new Vector3(12, 0, 0)).AddComponent<DestroyBullets>();
		// The level's Finish trigger at x = 80 lies past the boss at x = 70.
		Trigger("Finish", null, new Vector3(80, 0, 0), "Finish");

		// A type-1 enemy at (20, 2) is worth 100 points. Its cannon child fires GEEnemyBullet, and
		// its radar, a child trigger at the enemy's own position, is given that cannon.
		GameObject enemy = Trigger("GEEnemyType1", null, new Vector3(20, 2, 0));
		EnemyController enemyController = enemy.AddComponent<EnemyController>();
		enemyController.pointsEnemy = 100;
		enemyController.deathEnemy = Effect("GEDeathEnemy");
		enemyController.geDangerEnemy = Effect("GEDangerEnemy");
		GameObject canon = Obj("GESCanonEnemy", enemy);
		EnemyWeaponController enemyWeapon = canon.AddComponent<EnemyWeaponController>();
		enemyWeapon.BulletType1 = BulletPrefab("GEEnemyBullet", 0);
		GameObject radar = Trigger("GERadarType1", enemy, new Vector3(20, 2, 0));
		radar.AddComponent<EnemyRadarController>().GESCanon = canon;

		// The boss at x = 70 has a solid collider, 1000 points and life 200. Its weapon sits on
		// the mouth object and is given the Animator of a separate GEMouth child. Its radar,
		// placed at the boss's position, gets the mouth as its cannon.
		GameObject boss = Trigger("GEEnemyType2", null, new Vector3(70, 0, 0), "Untagged", false);
		EnemyControllerType2 bossController = boss.AddComponent<EnemyControllerType2>();
		bossController.pointsEnemy = 1000;
		bossController.life = 200;
		bossController.deathEnemy = Effect("GEDeathEnemy");
		bossController.geDangerEnemy = Effect("GEDangerEnemy");
		GameObject mouth = Obj("GESCanonBoss", boss);
		EnemyWeaponControllerType2 bossWeapon = mouth.AddComponent<EnemyWeaponControllerType2>();
		bossWeapon.geBulletType = BulletPrefab("GEBossBullet", 0).gameObject;
		bossWeapon.animatiorGEMouth = Obj("GEMouth", boss).AddComponent<Animator>();
		Trigger("GERadarType2", boss, new Vector3(70, 0, 0)).AddComponent<EnemyRadarControllerType2>().GESCanon = mouth;
	}
}
