// Stand-in for the Unity engine's PlayerPrefs: typed key/value pairs kept in memory and, when FilePath is set,
// in a JSON file ({"key": ["s"|"i"|"f", "value"]}) loaded on first use and rewritten on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string path;
		static bool loaded = true;
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		// Host: the file the prefs live in; null keeps them in memory only.
		public static string FilePath
		{
			get { return path; }
			set { path = value; loaded = value == null; }
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					prefs = new Dictionary<string, object>();
					if (File.Exists(path))
					{
						var stored = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path));
						foreach (var p in stored ?? new Dictionary<string, string[]>())
						{
							string v = p.Value[1];
							prefs[p.Key] = p.Value[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
								: p.Value[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
						}
					}
				}
				return prefs;
			}
		}

		static void Write()
		{
			if (path == null) return;
			var stored = new Dictionary<string, string[]>();
			foreach (var p in Prefs)
			{
				string kind = p.Value is int ? "i" : p.Value is float ? "f" : "s";
				stored[p.Key] = new[] { kind, System.Convert.ToString(p.Value, CultureInfo.InvariantCulture) };
			}
			File.WriteAllText(path, JsonSerializer.Serialize(stored, json));
		}

		static void Set(string key, object value)
		{
			Prefs[key] = value;
			Write();
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static void SetInt(string key, int value) { Set(key, value); }

		public static string GetString(string key) { return Get(key, ""); }
		public static int GetInt(string key) { return Get(key, 0); }

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static void Save() { Write(); }
	}
}
