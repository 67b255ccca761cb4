// Stand-in for UnityEngine.GameObject: components, activity (Unity 3.x `active` = activeSelf), messages and lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool isAsset;	// a prefab or a part of one: not in the scene, no life cycle
		internal bool keep;		// DontDestroyOnLoad

		/// <summary>
		/// A plain field that takes any string; Unity's tag setter throws for a tag that is not
		/// defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			objName = name;
			isAsset = asset;
			transform = (Transform)AttachComponent(typeof(Transform));
			Runtime.Track(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && (transform.parentRef == null || transform.parentRef.go.activeInHierarchy); }
		}
		public bool active { get { return activeSelfValue; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			Runtime.RefreshTree(this);
		}

		// Sets the object and all its descendants.
		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject g in Tree()) g.activeSelfValue = state;
			Runtime.RefreshTree(this);
		}

		// This object and its descendants, parents first.
		internal List<GameObject> Tree()
		{
			var list = new List<GameObject>();
			AddTree(list);
			return list;
		}

		void AddTree(List<GameObject> list)
		{
			list.Add(this);
			foreach (Transform child in transform.children) child.go.AddTree(list);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// The class is looked up by name in every loaded assembly (the game's scripts add their states this way).
		public Component AddComponent(string className)
		{
			Type type = Runtime.FindComponentType(className);
			if (type == null)
			{
				Debug.LogError("AddComponent: the class named '" + className + "' could not be found.");
				return null;
			}
			return AddComponent(type);
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (r.requiredComponent != null && GetComponent(r.requiredComponent) == null) AddComponent(r.requiredComponent);
			Component c = AttachComponent(type);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) Runtime.Refresh(mb);
			return c;
		}

		// Creates and attaches a component without any life cycle call.
		internal Component AttachComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) Runtime.Track(mb);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				T t = c as T;
				if (t != null) return t;
			}
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			Type t = Runtime.FindComponentType(type);
			return t == null ? null : GetComponent(t);
		}

		public T[] GetComponents<T>() where T : Component
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T) list.Add((T)c);
			return list.ToArray();
		}

		// The first one on this object or an active descendant.
		public T GetComponentInChildren<T>() where T : Component
		{
			foreach (GameObject g in Tree())
			{
				if (!g.activeInHierarchy) continue;
				T t = g.GetComponent<T>();
				if (t != null) return t;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			var list = new List<T>();
			foreach (GameObject g in Tree())
				if (includeInactive || g.activeInHierarchy) list.AddRange(g.GetComponents<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		// Calls the method on every script of this object that has it (not when the object is inactive, as in Unity).
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Runtime.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		// The first active scene object with that name; "a/b" walks from an object named a ("/a/b": a root).
		public static GameObject Find(string name)
		{
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject g in Runtime.all)
					if (!g.destroyed && !g.isAsset && g.objName == name && g.activeInHierarchy) return g;
				return null;
			}
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject g in Runtime.all)
			{
				if (g.destroyed || g.isAsset || g.objName != parts[0] || (fromRoot && g.transform.parentRef != null)) continue;
				Transform t = g.transform;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.FindChild(parts[i]);
				if (t != null && t.go.activeInHierarchy) return t.go;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Runtime.all)
				if (!g.destroyed && !g.isAsset && g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here; Unity throws instead.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject g in Runtime.all)
				if (!g.destroyed && !g.isAsset && g.tag == tag && g.activeInHierarchy) list.Add(g);
			return list.ToArray();
		}
	}
}
