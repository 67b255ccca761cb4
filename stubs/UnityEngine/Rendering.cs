// Stand-in for the Unity engine's assets and visual/audio components (bookkeeping only: nothing is drawn or heard):
// Renderer, MeshRenderer, Material, Texture, Texture2D, TextAsset, Mesh, MeshFilter, AudioClip, AudioSource,
// AudioListener, Animation, AnimationState, AnimationClip, GUIText, GUITexture, GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		// A blank texture has no pixels.
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
	}

	public class TextAsset : Object
	{
		// The host fills it in when it registers the asset.
		public byte[] bytes { get; set; } = new byte[0];
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };

		public Texture mainTexture { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);
		public int renderQueue { get; set; } = 2000;

		// The "_Color" property.
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		// Unset properties read as clear black.
		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : new Color(0f, 0f, 0f, 0f);
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

		internal Material Copy()
		{
			Material m = new Material { mainTexture = mainTexture, mainTextureScale = mainTextureScale, renderQueue = renderQueue };
			foreach (var p in colors) m.colors[p.Key] = p.Value;
			m.name = name;
			return m;
		}
	}

	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		Material[] own;
		[NonSerialized] bool ownMade;	// false in a clone: the copied instances are then the clone's shared materials

		public bool enabled { get; set; } = true;

		public Material[] sharedMaterials
		{
			get { return shared; }
			set { shared = value ?? new Material[0]; own = null; }
		}

		// This renderer's own copies of its shared materials, made on first use (one new material if it has none).
		public Material[] materials
		{
			get
			{
				if (own != null && !ownMade)
				{
					shared = own;
					own = null;
				}
				if (own == null)
				{
					if (shared.Length == 0) shared = new[] { new Material() };
					own = Array.ConvertAll(shared, m => m != null ? m.Copy() : null);
					ownMade = true;
				}
				return own;
			}
		}

		public Material material { get { return materials[0]; } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Mesh : Object
	{
		int[][] triangles = new int[1][];

		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];

		public int subMeshCount
		{
			get { return triangles.Length; }
			set { Array.Resize(ref triangles, Math.Max(1, value)); }
		}

		public void SetTriangles(int[] triangles, int submesh) { this.triangles[submesh] = triangles; }

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			colors = new Color[0];
			triangles = new int[1][];
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class AudioSource : Behaviour
	{
		// Nothing is heard: a played source counts as playing until stopped.
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public class AnimationState
	{
		float time, since;
		bool playing;

		internal AnimationState(string name) { this.name = name; }

		public string name { get; private set; }
		// Clip length in seconds; the host may set it.
		public float length { get; set; } = 1f;
		public float speed { get; set; } = 1f;

		// Position in the clip, 0..1 over its length, advancing with game time while playing.
		public float normalizedTime
		{
			get { Advance(); return length > 0f ? time / length : 0f; }
			set { Advance(); time = value * length; }
		}

		internal bool Playing { get { Advance(); return playing; } }

		// A played clip runs once from its start (or from its end backwards), then stops.
		internal void SetPlaying(bool on)
		{
			Advance();
			playing = on;
			time = on && speed < 0f ? length : 0f;
		}

		internal AnimationState Copy() { return new AnimationState(name) { length = length, speed = speed }; }

		void Advance()
		{
			float now = Time.time;
			if (playing)
			{
				time += (now - since) * speed;
				if ((speed > 0f && time >= length) || (speed < 0f && time <= 0f)) { playing = false; time = 0f; }
			}
			since = now;
		}
	}

	public class Animation : Behaviour
	{
		// The states sit in an Object so that a cloned Animation first shares its original's table, then copies it.
		sealed class StateTable : Object
		{
			internal Animation owner;
			internal readonly Dictionary<string, AnimationState> map = new Dictionary<string, AnimationState>();
		}

		StateTable table;

		Dictionary<string, AnimationState> States
		{
			get
			{
				if (table == null || !ReferenceEquals(table.owner, this))
				{
					StateTable t = new StateTable { owner = this };
					if (table != null)
						foreach (var p in table.map) t.map[p.Key] = p.Value.Copy();
					table = t;
				}
				return table.map;
			}
		}

		// The state of the named clip (made on first use, length 1 s).
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!States.TryGetValue(name, out s)) States[name] = s = new AnimationState(name);
				return s;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in States.Values)
					if (s.Playing) return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return States.TryGetValue(name, out s) && s.Playing;
		}

		// The default clip: the first one named so far, else an unnamed one.
		public bool Play()
		{
			string first = "";
			foreach (string n in States.Keys) { first = n; break; }
			return Play(first);
		}

		public bool Play(string animation)
		{
			Stop();
			this[animation].SetPlaying(true);
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in States.Values) s.SetPlaying(false);
		}
	}

	public class GUIText : Behaviour
	{
		Material mat;

		public string text { get; set; } = "";
		public Vector2 pixelOffset { get; set; }
		public Material material { get { return mat ?? (mat = new Material()); } }
	}

	public class GUITexture : Behaviour
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
		public Texture texture { get; set; }

		// Inside pixelInset placed at the object's position in screen fractions.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Rect r = pixelInset;
			float left = p.x * Screen.width + r.x, bottom = p.y * Screen.height + r.y;
			return screenPosition.x >= left && screenPosition.x <= left + r.width
				&& screenPosition.y >= bottom && screenPosition.y <= bottom + r.height;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		// Nothing is drawn; the window's contents function still runs once.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			if (func != null) func(id);
			return clientRect;
		}

		// Never clicked: nothing is drawn to click.
		public static bool Button(Rect position, string text) { return false; }

		public static void Label(Rect position, Texture image) { }
	}
}
