// Stand-in for UnityEngine.Resources: assets the host registers by path; any other path gives a blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		// Host-facing: Load(path) returns this asset.
		public static void Register(string path, Object asset)
		{
			registered[path] = asset;
		}

		internal static void Clear()
		{
			registered.Clear();
			placeholders.Clear();
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// The registered asset if it is of the type (or a prefab holding such a component), else a placeholder of the type.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			Object asset;
			if (registered.TryGetValue(path, out asset) && asset != null)
			{
				if (type.IsInstanceOfType(asset)) return asset;
				GameObject go = asset as GameObject;
				if (go != null && typeof(Component).IsAssignableFrom(type) && go.GetComponent(type) != null) return go.GetComponent(type);
			}
			string key = type.FullName + ":" + path;
			if (!placeholders.TryGetValue(key, out asset) || asset == null)
				placeholders[key] = asset = Placeholder(path.Substring(path.LastIndexOf('/') + 1), type);
			return asset;
		}

		// A blank asset named after the path's last part: a prefab (with the component asked for), a Texture2D, or a new T.
		static Object Placeholder(string name, Type type)
		{
			if (type.IsAssignableFrom(typeof(GameObject))) return Runtime.NewPrefab(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = Runtime.NewPrefab(name);
				return prefab.GetComponent(type) ?? prefab.AddComponent(type);
			}
			Object asset = type.IsAssignableFrom(typeof(Texture2D)) ? new Texture2D()
				: type.IsAbstract ? null : (Object)Activator.CreateInstance(type, true);
			if (asset != null) asset.name = name;
			return asset;
		}

		// Nothing is held that could be unloaded.
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation { isDone = true };
		}
	}
}
