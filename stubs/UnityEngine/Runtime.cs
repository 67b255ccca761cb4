// Stand-in for Unity's player loop (host-facing, see notes/contract.md): scenes, frames, the scripts' life cycle by
// reflection, coroutines, Invoke, messages and the Destroy queue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Runtime
	{
		public static float FrameTime = 1f / 30f;
		public static Action<string> SceneBuilder;
		public static bool HasQuit;
		public static string LastOpenedUrl;

		internal static readonly List<GameObject> all = new List<GameObject>();		// every object made (assets too), creation order
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Action> inputs = new List<Action>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static List<MonoBehaviour> loading;		// while a scene builder runs: components whose Awake/OnEnable wait
		static string pendingLoad;
		static AsyncOperation pendingLoadOperation;
		internal static int frameCount;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time, rate;
		}

		// Every live scene object (not prefabs, not destroyed), creation order.
		public static IEnumerable<GameObject> Objects
		{
			get { return all.FindAll(g => !g.destroyed && !g.isAsset); }
		}

		// A GameObject in asset mode: not in the scene, no life cycle; Instantiate of it makes a scene object.
		public static GameObject NewPrefab(string name)
		{
			return new GameObject(name, true);
		}

		// Destroys the scene's objects (not those kept by DontDestroyOnLoad) and builds the named scene; Awake/OnEnable
		// of what the builder adds run when it returns, in creation order.
		public static void LoadScene(string name)
		{
			foreach (GameObject g in all.ToArray())
				if (!g.destroyed && !g.isAsset && !g.keep && g.transform.parentRef == null) DestroyNow(g);
			Compact();
			Application.loadedLevelName = name;
			List<MonoBehaviour> added = loading = new List<MonoBehaviour>();
			try
			{
				if (SceneBuilder != null) SceneBuilder(name);
			}
			finally
			{
				loading = null;
			}
			foreach (MonoBehaviour mb in added)
			{
				mb.deferred = false;
				Refresh(mb);
			}
		}

		// One frame, in Unity's order.
		public static void Frame()
		{
			frameCount++;
			Input.BeginFrame();
			WWW.CompletePending();
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			Time.realtimeSinceStartup += FrameTime;
			RunStarts();
			CallAll("FixedUpdate");
			Physics.Simulate();
			RunInputs();
			CallAll("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (CanRun(c) && c.Ready) c.Step();
			RunInvokes();
			RunStarts();	// the scripts made during Update start before their first LateUpdate, in this frame
			CallAll("LateUpdate");
			foreach (Coroutine c in coroutines.ToArray())
				if (CanRun(c) && c.AtEndOfFrame) c.Step();
			RunDestroys();
			coroutines.RemoveAll(c => c.done);
			if (pendingLoad != null)
			{
				string scene = pendingLoad;
				AsyncOperation op = pendingLoadOperation;
				pendingLoad = null;
				pendingLoadOperation = null;
				LoadScene(scene);
				if (op != null) op.isDone = true;
			}
		}

		// Host-facing: an input the next frame hands on as its Update pass begins, where the GUI kit's UIManager reads
		// touches.
		public static void OnUpdate(Action action)
		{
			inputs.Add(action);
		}

		static void RunInputs()
		{
			Action[] due = inputs.ToArray();
			inputs.Clear();
			foreach (Action action in due)
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Debug.LogError(e.ToString());	// the kit invokes its method without wrapping what it throws
				}
			}
		}

		// Frames for that much game time (at least one).
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 0.001));
			for (int i = 0; i < frames; i++) Frame();
		}

		// Forgets every object (kept ones and prefabs too) and registered asset; time back to 0.
		public static void Reset()
		{
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			all.Clear();
			behaviours.Clear();
			coroutines.Clear();
			invokes.Clear();
			inputs.Clear();
			doomed.Clear();
			loading = null;
			pendingLoad = null;
			pendingLoadOperation = null;
			frameCount = 0;
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
			HasQuit = false;
			LastOpenedUrl = null;
			Application.loadedLevelName = "";
			Resources.Clear();
			Input.Reset();
			Physics.Reset();
			Debug.Errors.Clear();
			Screen.SetResolution(1280, 800, true);
			AudioListener.volume = 1f;
			AudioListener.pause = false;
		}

		internal static void RequestLoad(string name, AsyncOperation op)
		{
			pendingLoad = name;
			pendingLoadOperation = op;
		}

		internal static void Track(GameObject go)
		{
			all.Add(go);
		}

		internal static void Track(MonoBehaviour mb)
		{
			behaviours.Add(mb);
		}

		// Brings a clone (built as an asset) into the scene and wakes its scripts.
		internal static void EnterScene(GameObject root)
		{
			List<GameObject> tree = root.Tree();
			foreach (GameObject g in tree) g.isAsset = false;
			foreach (GameObject g in tree)
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour) Refresh((MonoBehaviour)c);
		}

		// Brings the script's Awake/OnEnable/OnDisable in line with its object's activity and its enabled flag.
		internal static void Refresh(MonoBehaviour mb)
		{
			GameObject go = mb.go;
			if (mb.destroyed || go == null || mb.deferred) return;
			if (go.isAsset)
			{
				mb.live = false;	// a scene object made part of a prefab
				StopCoroutines(mb, null);
				return;
			}
			if (loading != null)
			{
				mb.deferred = true;
				loading.Add(mb);
				return;
			}
			if (go.activeInHierarchy && !mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			bool act = go.activeInHierarchy;
			bool on = act && mb.isEnabled && !mb.destroyed;
			if (on && !mb.live)
			{
				mb.live = true;
				Call(mb, "OnEnable");
			}
			else if (!on && mb.live)
			{
				mb.live = false;
				Call(mb, "OnDisable");
			}
			if (!act) StopCoroutines(mb, null);
		}

		internal static void RefreshTree(GameObject go)
		{
			foreach (GameObject g in go.Tree())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour) Refresh((MonoBehaviour)c);
		}

		// Start once, before the first Update, for every live script (and those that Start calls make).
		static void RunStarts()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (!mb.live || mb.started || mb.destroyed) continue;
					mb.started = true;
					any = true;
					Call(mb, "Start");
				}
			}
		}

		static void CallAll(string method)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.live && mb.started && !mb.destroyed) Call(mb, method);
		}

		// ---- coroutines and Invoke

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			if (mb.destroyed || mb.go == null || mb.go.isAsset || !mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(mb, routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		// A routine that yielded another one goes on as soon as that one ends.
		internal static void ResumeWaiters(Coroutine ended)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.WaitsFor(ended) && CanRun(c)) c.Step();
		}

		static bool CanRun(Coroutine c)
		{
			if (c.done) return false;
			if (c.owner.destroyed || !c.owner.go.activeInHierarchy) c.done = true;
			return !c.done;
		}

		internal static void StopCoroutines(MonoBehaviour mb, string methodName)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)mb && (methodName == null || c.methodName == methodName)) c.done = true;
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
		{
			if (FindMethod(mb.GetType(), method, false) == null)
			{
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called.");
				return;
			}
			invokes.Add(new Invocation { owner = mb, method = method, time = Time.time + time, rate = rate });
		}

		internal static void CancelInvokes(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(i => i.owner == (object)mb && (method == null || i.method == method));
		}

		// Due invokes fire once per frame; they go on while the object is inactive, as in Unity.
		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed)
				{
					invokes.Remove(i);
					continue;
				}
				if (Time.time < i.time - 0.0001f || !invokes.Contains(i)) continue;
				if (i.rate > 0f) i.time += i.rate;
				else invokes.Remove(i);
				Call(i.owner, i.method);
			}
		}

		// ---- Destroy

		internal static void ScheduleDestroy(Object obj, float time)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, time));
		}

		static void RunDestroys()
		{
			List<KeyValuePair<Object, float>> due = doomed.FindAll(d => Time.time >= d.Value - 0.0001f);
			if (due.Count == 0) return;
			doomed.RemoveAll(d => due.Contains(d));
			foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
			Compact();
		}

		// OnDisable then OnDestroy of the scripts, then the object is null to everyone.
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go == null && comp == null)
			{
				obj.destroyed = true;
				return;
			}
			if (comp is Transform) return;
			var parts = new List<Component>();
			List<GameObject> tree = go != null ? go.Tree() : new List<GameObject>();
			if (go != null)
				foreach (GameObject g in tree) parts.AddRange(g.components);
			else
				parts.Add(comp);
			foreach (Component c in parts)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.live)
				{
					mb.live = false;
					Call(mb, "OnDisable");
				}
			}
			foreach (Component c in parts)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
			}
			foreach (Component c in parts)
			{
				c.destroyed = true;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					StopCoroutines(mb, null);
					CancelInvokes(mb, null);
				}
			}
			if ((object)comp != null)
			{
				if (comp.go != null) comp.go.components.Remove(comp);
				return;
			}
			foreach (GameObject g in tree) g.destroyed = true;
			Transform p = go.transform.parentRef;
			if (p != null) p.children.Remove(go.transform);
		}

		static void Compact()
		{
			all.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done);
		}

		// ---- reflection: life cycle methods, messages, component types by name

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();
		static readonly Dictionary<string, int> misses = new Dictionary<string, int>();	// name -> assemblies loaded then

		// The script's method of that name (private too, in the class or its bases) taking no argument, or one if withValue
		// (then a parameterless one is the fallback, and without a value a one-argument one gets its default).
		static MethodInfo FindMethod(Type type, string name, bool withValue)
		{
			var key = (type, name, withValue);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == 0 && none == null) none = m;
					if (n == 1 && one == null) one = m;
				}
				found = withValue ? one ?? none : none ?? one;
			}
			methods[key] = found;
			return found;
		}

		// Calls a parameterless method if the script has it; an exception is logged and the frame goes on.
		static void Call(MonoBehaviour mb, string method)
		{
			MethodInfo m = FindMethod(mb.GetType(), method, false);
			if (m != null && m.GetParameters().Length == 0) Invoke(mb, m, null);
		}

		static void Invoke(MonoBehaviour mb, MethodInfo m, object value)
		{
			object result;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = null;
				if (ps.Length == 1)
				{
					Type pt = ps[0].ParameterType;
					args = new object[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
				}
				result = m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError((e.InnerException ?? e).ToString());
				return;
			}
			catch (ArgumentException e)
			{
				Debug.LogError(e.ToString());
				return;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null) StartCoroutine(mb, routine);
		}

		// SendMessage: every script of an active object that has the method; false when none has.
		internal static bool Send(GameObject go, string method, object value)
		{
			if (!go.activeInHierarchy) return false;
			bool found = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, value != null);
				if (m == null) continue;
				found = true;
				Invoke(mb, m, value);
			}
			return found;
		}

		// A Component class by name, in any loaded assembly (the game's scripts, the stand-ins).
		internal static Type FindComponentType(string name)
		{
			Type found;
			if (componentTypes.TryGetValue(name, out found)) return found;
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			int seen;
			if (misses.TryGetValue(name, out seen) && seen == assemblies.Length) return null;
			foreach (Assembly a in assemblies)
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
					if (t != null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t) && (found == null || t.FullName == name))
						found = t;
				if (found != null && found.FullName == name) break;
			}
			if (found != null) componentTypes[name] = found;
			else misses[name] = assemblies.Length;	// looked up again once more assemblies are loaded
			return found;
		}
	}
}
