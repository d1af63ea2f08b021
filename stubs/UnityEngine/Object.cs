// Stand-in for the Unity engine (UnityEngine.dll): objects, game objects, components and transforms.
// Plain: it lets the game's scripts run; it is no engine. Only what src/, the plug-in stand-ins and host/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		internal virtual bool IsDestroyed { get { return destroyed; } }
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.IsDestroyed, bNull = (object)b == null || b.IsDestroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj, float t = 0f) { Engine.Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}

		// Clones the original's hierarchy with its components; references into the hierarchy point at the clones.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject clone = CloneTree(source, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Wake(clone);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var clone = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			map[source] = clone;
			map[source.transform] = clone.transform;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.SetParentLocal(parent);
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				clone.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children.ToList()) CloneTree(child.gameObject, clone.transform, map);
			return clone;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
		}

		internal static bool IsSerializableClass(Type t)
		{
			return !t.IsValueType && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && (t.Attributes & TypeAttributes.Serializable) != 0
				&& !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				object v = f.GetValue(from);
				object mapped;
				// Lists and arrays fail IsSerializableClass and reach the clone as the same
				// instance. Unity instead gives the clone its own copy of serialized lists and
				// arrays, with references into the cloned hierarchy remapped.
				if (v is Object && map.TryGetValue(v, out mapped)) v = mapped;
				else if (v != null && IsSerializableClass(v.GetType()))
				{
					object copy = Activator.CreateInstance(v.GetType());
					CopyFields(v, copy, map);
					v = copy;
				}
				f.SetValue(to, v);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad, assetRoot;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c) { c.owner = this; components.Add(c); }
		internal bool IsAsset { get { return transform.root.gameObject.assetRoot; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.Wake(this);
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(c => !((Object)(object)c).destroyed); }
		public T[] GetComponentsInChildren<T>() where T : class
		{
			var found = new List<T>();
			if (activeInHierarchy) found.AddRange(components.OfType<T>());
			foreach (Transform child in transform) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			// As Unity's serializer does, serializable class fields start as new instances, not null.
			foreach (FieldInfo f in SerializedFields(typeof(T)))
				if (f.GetValue(c) == null && IsSerializableClass(f.FieldType)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			Attach(c);
			Engine.Wake(this);
			return c;
		}
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
		}

		/// <summary>
		/// Only whole names match here, whereas Unity's GameObject.Find also reads a path such as a
		/// parent name, a slash and a child name.
		/// </summary>
		public static GameObject Find(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// Any tag string is accepted here, and an unknown one just finds nothing, whereas Unity
		/// throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;
		internal override bool IsDestroyed { get { return destroyed || owner == null || owner.destroyed; } }
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return owner.GetComponentsInChildren<T>(); }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// As in Unity, the world position and rotation are kept.
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}
		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}
		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Vector3 move = new Vector3(x, y, z);
			position = position + (relativeTo == Space.World ? move : rotation * move);
		}
	}
}
