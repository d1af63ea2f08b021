// Stand-in for the Unity engine: the player loop. This is the stand-in's own small API for the host and the tests:
// register scenes and resources, run frames, press keys, click GUI texts and deliver contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double now;
		internal static int frameCount;
		internal static string pendingLevel;
		internal static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
		internal static string guiClick, guiClickNext;

		/// <summary>What Debug.Log, analytics and sounds logged since the host last read it.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>What the last OnGUI pass drew.</summary>
		public static readonly List<string> Drawn = new List<string>();
		public static bool QuitRequested;
		/// <summary>True after a frame that ended with a scene load, until the next frame.</summary>
		public static bool SceneJustLoaded;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; public int frame; }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }

		/// <summary>A new root object that is an asset (a prefab): no messages, kept across loads.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name) { assetRoot = true }; }

		/// <summary>Forgets every object, scene, resource and pending input, as at a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) DestroyNow(g);
			objects.Clear(); scenes.Clear(); resources.Clear(); routines.Clear(); destroys.Clear(); Log.Clear(); Drawn.Clear();
			keysNow.Clear(); keysNext.Clear();
			now = 0; frameCount = 0; pendingLevel = null; guiClick = guiClickNext = null; QuitRequested = false;
			Time.timeScale = 1f; Application.loadedLevelName = "";
		}

		public static void PressKey(KeyCode key) { keysNext.Add(key); }
		public static void ClickGUI(string text) { guiClickNext = text; }

		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !g.IsAsset).ToList(); }

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour b) { return !b.IsDestroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Runs one frame of 0.02 s of game time, scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			frameCount++;
			SceneJustLoaded = false;
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			keysNow = keysNext; keysNext = new HashSet<KeyCode>();
			guiClick = guiClickNext; guiClickNext = null;
			foreach (MonoBehaviour b in Behaviours()) Begin(b);
			if (Time.timeScale > 0)
			{
				Pass("FixedUpdate");
				foreach (Rigidbody2D body in SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody2D>()))
					body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
			}
			Pass("Update");
			foreach (Routine r in routines.ToList())
			{
				if (r.owner.IsDestroyed) routines.Remove(r);
				else if (r.owner.gameObject.activeInHierarchy && r.frame < frameCount && now + 1e-4 >= r.until) Step(r);
			}
			Drawn.Clear();
			Pass("OnGUI");
			guiClick = null;
			keysNow.Clear();
			EndOfFrame();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
		}

		static void Pass(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (Live(b)) { Begin(b); if (Live(b)) Call(b, message, null); }
		}

		static void Begin(MonoBehaviour b)
		{
			if (!Live(b)) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
		}

		/// <summary>Runs Awake on the active behaviours under this object that have not had it.</summary>
		internal static void Wake(GameObject go)
		{
			if (go.IsAsset || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken && !b.IsDestroyed) { b.awoken = true; Call(b, "Awake", null); }
			foreach (Transform child in go.transform) Wake(child.gameObject);
		}

		/// <summary>
		/// Calls a message on a component by reflection, as Unity does: a missing method is no error, and an exception
		/// the script throws is logged and the frame goes on.
		/// </summary>
		internal static void Call(Component c, string name, object arg)
		{
			MethodInfo m;
			string key = c.GetType().FullName + "." + name;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = c.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null || !(c is MonoBehaviour)) return;
			object result;
			try { result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Log.Add("exception in " + c.GetType().Name + "." + name + ": " + e.InnerException.Message); return; }
			if (result is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return false; }
			var wait = r.body.Current as WaitForSeconds;
			r.until = now + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount;
			return true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if ((object)obj != null) destroys.Add(new KeyValuePair<Object, double>(obj, now + t));
		}

		static void DestroyNow(Object obj)
		{
			obj.destroyed = true;
			var go = obj as GameObject;
			if ((object)go != null)
			{
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				go.transform.SetParentLocal(null);
				objects.Remove(go);
			}
			else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
		}

		static void EndOfFrame()
		{
			foreach (var d in destroys.ToList())
				if (d.Value <= now + 1e-4) { destroys.Remove(d); if (!d.Key.IsDestroyed) DestroyNow(d.Key); }
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad)) DestroyNow(g);
			Application.loadedLevelName = level;
			scenes[level]();
			SceneJustLoaded = true;
		}

		/// <summary>
		/// Delivers a contact between two objects' colliders to both sides, as physics would: trigger messages when
		/// either collider is a trigger, else collision messages. phase is "enter", "stay" or "exit". Disabled or
		/// missing colliders make no contact.
		/// </summary>
		public static bool Contact(GameObject a, GameObject b, string phase)
		{
			Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
			if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy) return false;
			string suffix = phase == "stay" ? "Stay2D" : phase == "exit" ? "Exit2D" : "Enter2D";
			if (ca.isTrigger || cb.isTrigger)
			{
				a.SendMessage("OnTrigger" + suffix, cb);
				b.SendMessage("OnTrigger" + suffix, ca);
			}
			else
			{
				Vector2 point = (a.transform.position + b.transform.position) * 0.5f;
				a.SendMessage("OnCollision" + suffix, new Collision2D(b, point));
				b.SendMessage("OnCollision" + suffix, new Collision2D(a, point));
			}
			return true;
		}
	}
}
