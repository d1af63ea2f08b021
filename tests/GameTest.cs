// The tests' fixture: a fresh engine and save file per test, the host's scenes, and the host's input commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
	}

	public void Dispose() { File.Delete(PlayerPrefs.path); }

	/// <summary>A save as GameControl.SaveData writes it, for the next start.</summary>
	protected static void Save(string json) { PlayerPrefs.SetString("UserInfo", json); }

	protected static OwnerUser User { get { return GameControl.getInstance().ownerUser; } }
	protected static LevelController Level { get { return Camera.main.GetComponent<LevelController>(); } }

	/// <summary>Runs each command as the host does; each must be taken.</summary>
	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Assert.Equal("", Commands.Run(c));
	}

	protected class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) { return Math.Abs(a - b) < 1e-3; }
		public int GetHashCode(float f) { return 0; }
	}

	protected static void Refused(string command) { Assert.NotEqual("", Commands.Run(command)); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static string Text(string label) { return Find(label).GetComponent<dfLabel>().Text; }
	protected static bool Visible(string name) { return Find(name) != null && Find(name).GetComponent<dfControl>().IsVisible; }
	protected static bool Enabled(string name) { return Find(name).GetComponent<dfControl>().IsEnabled; }
	protected static int Count(string name) { return Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name); }

	/// <summary>New Game from the menu with a saved nickname, then Start Game.</summary>
	protected static void StartLevel(string save = "{\"Name\":\"Ana\"}")
	{
		Save(save);
		Scenes.Start("SceneMenu");
		Do("click ButtonNewGame", "click ButtonStartGame");
	}
}
