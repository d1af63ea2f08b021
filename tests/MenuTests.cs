/*
 * Drives the start-up scene, the main menu, the nickname prompt, the immediate-mode GUI menu and
 * the intro through the same scripted commands as the level tests. It checks which scene is
 * loaded, which panels and buttons show, the chosen weapon and what the menu writes to the log and
 * to the saved data. The nickname tests point Scenes.RankingUrl at a local RankingServer on a free
 * port, or at a free port with nothing listening, and then set it back.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartUpMakesTheKeptGameControlAndOpensTheMenuAfterThreeSeconds()
	{
		Scenes.Start(Scenes.First);
		GameObject control = Find("GameControl");
		Assert.NotNull(control.GetComponent<GameControl>());
		Do("wait 2.9");
		Assert.Equal(Scenes.First, Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("SceneMenu", Application.loadedLevelName);
		// The same GameControl object survives the load of the menu scene.
		Assert.Same(control, Find("GameControl"));
		Assert.NotNull(Find("GEMusic"));
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(3, true)]
	[InlineData(6, false)]
	public void MenuStartShowsContinueOnlyForAnUnlockedLevelUpToTheLast(int level, bool shown)
	{
		Save("{\"Name\":\"Ana\",\"Score\":500,\"Weapon1Unlock\":true,\"LevelUnlock\":" + level + "}");
		Scenes.Start("SceneMenu");
		Assert.Equal(shown, Visible("ButtonContinue"));
		// The weapon buttons are numbered one above the weapon, so unlocking weapon 1 enables
		// ButtonWeapon2 while ButtonWeapon3 stays disabled.
		Assert.True(Enabled("ButtonWeapon2"));
		Assert.False(Enabled("ButtonWeapon3"));
		// The label has two spaces after "Level:".
		Assert.Equal("Level:  " + level + "\nScore: 500", Text("LabelInfoUser"));
		Assert.Equal(0, User.getWeaponActual());
		Assert.Equal(20f, Find("GEWeaponType").GetComponent<WeaponConfig>().speedBullet);
		Assert.Contains("analytics event: LinuxPlayer / MainMenu", Engine.Log);
	}

	[Fact]
	public void NewGameAndContinueLoadTheirLevelWithThreeLives()
	{
		Save("{\"Name\":\"Ana\",\"Score\":500,\"Coints\":7,\"LevelUnlock\":3}");
		Scenes.Start("SceneMenu");
		Do("click ButtonContinue");
		Assert.Equal("SceneLevel3", Application.loadedLevelName);
		Assert.Equal(new[] { "500", "7x", "3x" }, new[] { Text("LabelScore"), Text("LabelCoins"), Text("LabelLife") });
		Do("key escape", "click ButtonNewGame");
		Assert.Equal("SceneLevel1", Application.loadedLevelName);
		// New Game goes back to level 1 with score and coins at zero, whatever the save holds.
		Assert.Equal(new[] { "0", "0x", "3x", "LEVEL: 1" }, new[] { Text("LabelScore"), Text("LabelCoins"), Text("LabelLife"), Text("LabelLevel") });
	}

	[Fact]
	public void PanelsOpenOverTheDisabledMainPanelAndClose()
	{
		Save("{\"Name\":\"Ana\"}");
		Scenes.Start("SceneMenu");
		foreach (string panel in new[] { "Ranking", "Credits", "Help" })
		{
			Do("click Button" + (panel == "Help" ? "Help" : panel));
			Assert.NotNull(Find("Panel" + panel));
			Assert.False(Enabled("PanelMain"));
			// While a panel is open, the disabled main panel refuses clicks.
			Refused("click ButtonNewGame");
			Do("click ButtonClose" + panel);
			Assert.Null(Find("Panel" + panel));
			Assert.True(Enabled("PanelMain"));
		}
		Assert.Contains("analytics event: LinuxPlayer / Ranking", Engine.Log);
		Assert.Contains("analytics event: LinuxPlayer / Credits", Engine.Log);
	}

	[Fact]
	public void EscapeClosesAlertNicknameCreditsRankingHelpInTurnThenQuits()
	{
		Scenes.Start("SceneMenu");
		// An empty nickname raises an alert. Escape then closes, in turn, the alert, the nickname
		// prompt and each open panel, and it quits only when nothing is left open.
		Do("click ButtonOk", "key escape");
		Assert.False(Visible("PanelAlert"));
		Assert.NotNull(Find("PanelNickName"));
		Do("key escape");
		Assert.Null(Find("PanelNickName"));
		foreach (string panel in new[] { "Credits", "Ranking", "Help" })
		{
			Do("click Button" + panel, "key escape");
			Assert.Null(Find("Panel" + panel));
			Assert.True(Enabled("PanelMain"));
		}
		Assert.False(Engine.QuitRequested);
		Do("key escape");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void WeaponButtonsShowTheChosenWeaponInPlaceOfTheLast()
	{
		Save("{\"Name\":\"Ana\",\"Weapon1Unlock\":true,\"Weapon2Unlock\":true}");
		Scenes.Start("SceneMenu");
		Do("click ButtonWeapon4");
		// ButtonWeapon4 picks weapon 3 and replaces the shown weapon, leaving one child under
		// GESWeapon.
		Assert.Equal(3, User.getWeaponActual());
		Assert.Equal(1, Find("GESWeapon").transform.childCount);
		Assert.Equal(0.2f, Find("GEWeaponType").GetComponent<WeaponConfig>().timeWaitToShoot);
		Do("click ButtonWeapon3");
		Assert.Equal(0.5f, Find("GEWeaponType").GetComponent<WeaponConfig>().timeWaitToShoot);
	}

	static int FreePort()
	{
		// Port 0 lets the operating system choose a free port, whose number is read from the
		// listener before it is stopped.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	[Fact]
	public void AnAcceptedNicknameClosesThePromptAndIsKept()
	{
		int port = FreePort();
		var server = new RankingServer(port);
		try
		{
			Scenes.RankingUrl = "http://localhost:" + port + "/";
			Scenes.Start("SceneMenu");
			Do("type TextboxNickName Ana", "click ButtonOk");
			Assert.Null(Find("PanelNickName"));
			Assert.True(Enabled("PanelMain"));
			Assert.Equal("Ana", server.entries[0].GetProperty("name").GetString());
			Assert.Contains("\"Name\":\"Ana\"", PlayerPrefs.GetString("UserInfo").Replace("\\u0022", "\""));
		}
		finally { server.Stop(); Scenes.RankingUrl = "http://localhost:5080/"; }
	}

	[Fact]
	public void AServerThatCantBeReachedGivesTheConnectionAlertAndTheButtonsBack()
	{
		// A port just found free has nothing listening on it, so the request fails.
		Scenes.RankingUrl = "http://localhost:" + FreePort() + "/";
		Scenes.Start("SceneMenu");
		Do("type TextboxNickName Ana", "click ButtonOk");
		Assert.Equal("Please, Check the internet connection, and Try again!", Text("LabelAlertDescription"));
		Assert.True(Visible("ButtonOk") && Visible("ButtonLater"));
		Assert.Null(Find("GELoading"));
		Do("click ButtonLater");
		Assert.Null(Find("PanelNickName"));
		Assert.True(Enabled("PanelMain"));
		Scenes.RankingUrl = "http://localhost:5080/";
	}

	[Fact]
	public void AnEmptyNicknameGivesAnAlertThatAClickHides()
	{
		Scenes.Start("SceneMenu");
		Do("click ButtonOk");
		Assert.True(Visible("PanelAlert"));
		Assert.Equal(new[] { "Alert", "Enter your NickName" }, new[] { Text("LabelAlertTitle"), Text("LabelAlertDescription") });
		Do("click PanelAlert");
		Assert.False(Visible("PanelAlert"));
		// Once the alert is hidden it takes no more clicks.
		Refused("click PanelAlert");
	}

	[Fact]
	public void GuiMenuPicksWeaponsAndStartsOrContinues()
	{
		Save("{\"Name\":\"Ana\",\"LevelUnlock\":2}");
		Scenes.Start("SceneMenu");
		Do("gui AR 3");
		// "AR 3" picks weapon 2, with its 0.5 s cooldown.
		Assert.Equal(2, User.getWeaponActual());
		Assert.Equal(0.5f, Find("GEWeaponType").GetComponent<WeaponConfig>().timeWaitToShoot);
		Do("gui CONTINUE");
		Assert.Equal("SceneLevel2", Application.loadedLevelName);
		Do("key escape", "gui NEW GAME");
		Assert.Equal("SceneLevel1", Application.loadedLevelName);
		// The save doesn't unlock weapon 1, so its GUI button is refused.
		Refused("gui AR 1");
	}

	[Fact]
	public void AlertMenuDrawsAFullScreenWindowOnceShown()
	{
		Save("{\"Name\":\"Ana\"}");
		Scenes.Start("SceneMenu");
		Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("window"));
		Find("GUIMenu").GetComponent<AlertMenu>().ShowAlert();
		// A frame has to run before the alert's window is drawn, and the window fills the 1920 by
		// 1080 screen.
		Engine.Frame();
		Assert.Contains("window 1 at (0, 0) size 1920x1080", Engine.Drawn);
		Do("gui Exit Shrink Fade", "wait 0.3");
		Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("window"));
	}

	[Fact]
	public void IntroCarriesThePlayerToTheFinishWhichOpensLevelOne()
	{
		Scenes.Start(Scenes.Intro);
		string[] names = { "MainCamera", "GEPlayer", "GEEnemiesStart", "GEBackgroundStart" };
		float[] before = System.Array.ConvertAll(names, n => Find(n).transform.position.x);
		Do("wait 1");
		float[] moved = System.Array.ConvertAll(names, n => Find(n).transform.position.x - before[System.Array.IndexOf(names, n)]);
		// In one second the camera and the player move 4.08, the enemies half that (2.04), and the
		// background 3.06 the other way.
		Assert.Equal(4.08f, moved[0], 3);
		Assert.Equal(new[] { 4.08f, 2.04f, -3.06f }, new[] { moved[1], moved[2], moved[3] }, new FloatComparer());
		User.setLevelUnlock(4);
		Do("contact MainCamera Finish");
		Assert.Equal("SceneLevel1", Application.loadedLevelName);
		// The intro's Finish sets LevelUnlock back to 1 even though it was set to 4 just before.
		Assert.Equal(1, User.getLevelUnlock());
		Assert.Equal("3x", Text("LabelLife"));
	}

	[Fact]
	public void EscapeInTheIntroGoesToTheMenu()
	{
		Scenes.Start(Scenes.Intro);
		Do("key escape");
		Assert.Equal("SceneMenu", Application.loadedLevelName);
	}
}
