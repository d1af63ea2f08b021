// Stand-in for the Unity engine: time, input, application, screen, player prefs, resources, logging, the
// immediate-mode GUI and the built-in components the scripts use. No rendering, no physics solver, no sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysNow.Contains(key); }
	}

	public enum RuntimePlatform { LinuxPlayer }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer in this stub, unlike Unity, which reports the platform the player is
		/// actually running on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.scenes.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
			Engine.pendingLevel = name;
		}
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080 in this stub, unlike Unity, which gives the current screen or
		/// window size in pixels.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	/// <summary>Keeps its strings in a JSON file at path.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.json";
		static Dictionary<string, string> data;
		static string loadedFrom;

		static Dictionary<string, string> Data
		{
			get
			{
				if (data == null || loadedFrom != path)
				{
					loadedFrom = path;
					data = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
				}
				return data;
			}
		}
		public static string GetString(string key) { string v; return Data.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { Data[key] = value; File.WriteAllText(path, JsonSerializer.Serialize(Data)); }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Engine.resources.TryGetValue(path, out o) ? o : null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.Add(message.ToString()); }
	}

	[Serializable] public class GUIStyle { public int fontSize; public FontStyle fontStyle; }
	public enum FontStyle { Normal, Bold }
	public enum ScaleMode { ScaleToFit }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class GUISkin : Object
	{
		public GUIStyle window = new GUIStyle();
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}

	/// <summary>Records what is drawn; a button is true in the pass after the host clicked its text.</summary>
	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Matrix4x4 matrix;
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Drawn.Add("[" + text + "]");
			return text != "" && text == Engine.guiClick;
		}
		/// <summary>
		/// The named style is ignored in this stub, unlike Unity, which looks the name up in the
		/// current skin.
		/// </summary>
		public static bool Button(Rect position, string text, string style) { return Button(position, text, (GUIStyle)null); }
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Engine.Drawn.Add(string.Format("window {0} at ({1}, {2}) size {3}x{4}", id, clientRect.x, clientRect.y, clientRect.width, clientRect.height));
			func(id);
			return clientRect;
		}
		/// <summary>
		/// DragWindow, DrawTexture and the group calls do nothing in this stub, unlike Unity, which
		/// drags the window, draws the texture and offsets the controls inside a group.
		/// </summary>
		public static void DragWindow() { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public static class GUILayout
	{
		public static void BeginVertical(string style) { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }
		public static void Label(string text) { Engine.Drawn.Add(text); }
		public static bool Button(string text) { return GUI.Button(new Rect(), text, (GUIStyle)null); }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		public void AddForce(Vector2 force) { velocity = velocity + force * (Time.deltaTime / mass); }
		public void Sleep() { velocity = Vector2.zero; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public struct ContactPoint2D { public Vector2 point; }

	public class Collision2D
	{
		public Collision2D(GameObject other, Vector2 point) { gameObject = other; contacts = new[] { new ContactPoint2D { point = point } }; }
		public GameObject gameObject { get; private set; }
		public ContactPoint2D[] contacts { get; private set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { Engine.Log.Add("sound: " + (clip != null ? clip.name : gameObject.name)); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Log.Add("sound: " + (clip != null ? clip.name : gameObject.name)); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Log.Add("sound: " + clip.name); }
	}

	[Serializable] public class Material { public Color color = Color.white; }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) { Engine.Log.Add("animation: " + gameObject.name + " " + name); }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				GameObject go = Engine.SceneObjects().FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
	}
}
