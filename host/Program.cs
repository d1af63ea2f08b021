// The start: does Unity's part. It loads the first scene (or the one named on the command line), then reads one
// command a line as the player's input devices and prints the screen as text after each.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Commands
{
	public const string Help = "commands: click|press|release NAME, key escape, type NAME TEXT, gui TEXT, contact NAME NAME [enter|stay|exit], wait SECONDS, quit";

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active object named " + name);
		return go;
	}

	/// <summary>An object takes input only while active and under no hidden or disabled Daikon Forge control.</summary>
	static GameObject Reachable(string name)
	{
		GameObject go = Find(name);
		if (!Shown(go) || Disabled(go)) throw new ArgumentException(name + " is hidden or disabled, or under a hidden or disabled control");
		return go;
	}

	/// <summary>Runs one command; an error message when it is refused, else empty.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
		try
		{
			switch (words.Length > 0 ? words[0] : "")
			{
			case "click": GameObject clicked = Reachable(rest); clicked.SendMessage("OnMouseDown"); clicked.SendMessage("OnMouseUp"); break;
			case "press": Reachable(rest).SendMessage("OnMouseDown"); break;
			case "release": Find(rest).SendMessage("OnMouseUp"); break;
			case "key": Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); break;
			case "type": Reachable(words[1]).GetComponent<dfTextbox>().Text = words.Length > 2 ? words[2] : ""; return "";
			case "gui":
				if (!Engine.Drawn.Contains("[" + rest + "]")) throw new ArgumentException("no GUI button " + rest + " is drawn");
				Engine.ClickGUI(rest);
				break;
			case "contact":
				if (!Engine.Contact(Find(words[1]), Find(words[2].Split(' ')[0]), words[2].Contains(' ') ? words[2].Split(' ')[1] : "enter"))
					throw new ArgumentException("no contact: a collider is missing or disabled");
				break;
			case "wait": Engine.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
			case "quit": Application.Quit(); return "";
			default: return Help;
			}
		}
		catch (ArgumentException e) { return e.Message; }
		catch (IndexOutOfRangeException) { return Help; }
		Engine.Frame();
		// A new scene runs its first frame before the player sees it.
		if (Engine.SceneJustLoaded) Engine.Frame();
		return "";
	}

	static bool Shown(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			dfControl control = t.GetComponent<dfControl>();
			if (control != null && !control.IsVisible) return false;
		}
		return go.activeInHierarchy;
	}

	static bool Disabled(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
			if (t.GetComponent<dfControl>() != null && !t.GetComponent<dfControl>().IsEnabled) return true;
		return false;
	}

	static string List<T>(Func<T, string> describe) where T : dfControl
	{
		return string.Join(", ", Object.FindObjectsOfType(typeof(T)).Cast<T>().Where(c => Shown(c.gameObject))
			.Select(c => c.name + describe(c) + (Disabled(c.gameObject) ? " (disabled)" : "")));
	}

	/// <summary>Same-named objects are counted; one alone shows its children, and its position when asked.</summary>
	static string Objects(System.Collections.Generic.IEnumerable<Transform> objects, bool at)
	{
		return string.Join(", ", objects.GroupBy(t => t.name).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count()
			: g.Key + (at ? " at " + g.First().position : "") + (g.First().childCount > 0 ? " [" + Objects(g.First().Cast<Transform>().Where(c => c.gameObject.activeSelf), false) + "]" : "")));
	}

	/// <summary>The screen as text; what was logged since the last call is printed once.</summary>
	public static string Screen()
	{
		var s = new StringBuilder();
		GameObject player = GameObject.Find("GEPlayer"), camera = GameObject.FindWithTag("MainCamera");
		s.AppendFormat("== {0}, time {1:0.00} s, time scale {2}", Application.loadedLevelName, Time.time, Time.timeScale);
		if (camera != null) s.AppendFormat(", camera at {0} size {1:0.00}", camera.transform.position, camera.GetComponent<Camera>().orthographicSize);
		if (player != null) s.AppendFormat(", player at {0}", player.transform.position);
		s.AppendLine();
		s.AppendLine("panels: " + List<dfPanel>(c => ""));
		s.AppendLine("labels: " + List<dfLabel>(c => " \"" + c.Text.Replace("\n", "\\n") + "\""));
		s.AppendLine("textboxes: " + List<dfTextbox>(c => " \"" + c.Text + "\""));
		s.AppendLine("buttons: " + List<dfButton>(c => ""));
		s.AppendLine("tweens playing: " + string.Join(", ", Object.FindObjectsOfType(typeof(dfTweenPlayableBase)).Cast<dfTweenPlayableBase>().Where(t => t.IsPlaying).Select(t => t.TweenName)));
		// The scene's objects, the camera's riders among them, each with what hangs under it.
		s.AppendLine("objects: " + Objects(Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
			.Where(t => t.GetComponent<dfControl>() == null && t.gameObject != camera && (t.parent == null || t.parent.gameObject == camera)), true));
		s.AppendLine("gui: " + string.Join(" ", Engine.Drawn));
		s.Append("log: " + string.Join(" | ", Engine.Log));
		Engine.Log.Clear();
		return s.ToString();
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : Scenes.First);
		Console.WriteLine(Commands.Help);
		Console.WriteLine(Commands.Screen());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			string refused = Commands.Run(line);
			if (refused != "") Console.WriteLine(refused);
			Console.WriteLine(Commands.Screen());
		}
	}
}
