// Stand-in for UnityEngine.Object: names, Unity's "destroyed == null" equality, Instantiate (clones a
// hierarchy and copies its scripts' serialized fields), Destroy and DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal string objName = "";
		internal bool destroyed;

		public string name
		{
			get { Component c = this as Component; return c != null ? (c.go != null ? c.go.name : objName) : objName; }
			set { Component c = this as Component; if (c != null && c.go != null) c.go.name = value; else objName = value; }
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null) return (object)b == null || b.destroyed;
			if ((object)b == null) return a.destroyed;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static Object Instantiate(Object original)
		{
			return Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, position, rotation);
		}

		// Destroyed at the end of the frame (a GameObject with its children; a Component is removed from its object).
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).go : null);
			if (go != null && go.isAsset)
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
				return;
			}
			Runtime.ScheduleDestroy(obj, Time.time + t);
		}

		// Destroyed at once, with Destroy's steps.
		public static void DestroyImmediate(Object obj)
		{
			// Unity refuses to destroy an asset here unless allowDestroyingAssets is passed; this
			// stub has no such parameter and, unlike Destroy above, does not check for assets.
			if (obj != null) Runtime.DestroyNow(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		// Keeps the object's root (with its children) across Runtime.LoadScene.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).go : null);
			if (go == null) return;
			Transform t = go.transform;
			while (t.parentRef != null) t = t.parentRef;
			t.go.keep = true;
		}

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).go : null);
			if (source == null)
			{
				// Objects that are neither GameObjects nor components get a shallow memberwise
				// copy here, so their arrays, lists and other references are shared with the
				// original, whereas Unity copies their serialized data.
				Object copy = (Object)original.MemberwiseClone();
				copy.objName = original.name + "(Clone)";
				return copy;
			}

			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(source, null, map, pairs);
			foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
			root.objName = source.name + "(Clone)";
			Transform rt = root.transform;
			rt.localPosition = position ?? source.transform.position;
			rt.localRotation = rotation ?? source.transform.rotation;
			rt.localScale = source.transform.localScale;
			Runtime.EnterScene(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var dst = new GameObject(src.name, true);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.activeSelfValue = src.activeSelfValue;
			map[src] = dst;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			dt.localPosition = st.localPosition;
			dt.localRotation = st.localRotation;
			dt.localScale = st.localScale;
			if (parent != null)
			{
				dt.parentRef = parent;
				parent.children.Add(dt);
			}
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component nc = dst.AttachComponent(c.GetType());
				map[c] = nc;
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform child in st.children.ToArray())
				if (!child.destroyed) CloneTree(child.go, dt, map, pairs);
			return dst;
		}

		// Copies what Unity serializes: the public (not [NonSerialized]) fields of the game's scripts, every field of the
		// stand-ins of outside code (their state may sit in private fields); references into the clone are remapped.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			Assembly stubs = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool everyField = t.Assembly == stubs;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unity also serializes private fields marked [SerializeField]; for the game's
					// scripts this stub copies only public fields, so such fields keep their
					// initializer values in the clone.
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || everyField)) continue;
					object value;
					if (TryCopy(f.GetValue(src), map, 0, out value)) f.SetValue(dst, value);
				}
			}
			Behaviour b = src as Behaviour;
			if (b != null) ((Behaviour)dst).isEnabled = b.isEnabled;
		}

		// false: a value Unity would not serialize (delegates, hashtables, plain classes): the clone keeps its initializer's.
		static bool TryCopy(object value, Dictionary<Object, Object> map, int depth, out object result)
		{
			result = value;
			if (value == null) return true;
			Object o = value as Object;
			if (o != null)
			{
				Object mapped;
				if (map.TryGetValue(o, out mapped)) result = mapped;
				return true;
			}
			Type vt = value.GetType();
			if (vt.IsValueType || value is string) return true;
			if (depth > 7) return false;
			Array array = value as Array;
			if (array != null)
			{
				if (array.Rank != 1) return false;
				Array copy = Array.CreateInstance(vt.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object item;
					if (TryCopy(array.GetValue(i), map, depth + 1, out item)) copy.SetValue(item, i);
				}
				result = copy;
				return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(vt);
				foreach (object element in (IList)value)
				{
					object item;
					list.Add(TryCopy(element, map, depth + 1, out item) ? item : null);
				}
				result = list;
				return true;
			}
			if (vt.IsDefined(typeof(SerializableAttribute), false) && !(vt.Namespace ?? "").StartsWith("System") && !typeof(Delegate).IsAssignableFrom(vt))
			{
				object copy = vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(vt, true) : RuntimeHelpers.GetUninitializedObject(vt);
				for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						object item;
						if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && TryCopy(f.GetValue(value), map, depth + 1, out item)) f.SetValue(copy, item);
					}
				result = copy;
				return true;
			}
			return false;
		}
	}
}
