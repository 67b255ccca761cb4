// One run of the game on the stand-in engine: starts the title scene and carries out typed commands
// (click, press, release, type, tap, wait, drag, pinch, open, show, prefs, quit), returning what each prints.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace Host
{
	public class HostSession
	{
		public const string DefaultServer = "http://127.0.0.1:5080/";
		public const string DefaultVersion = "1.0.0";

		// The settings the scene builders read (UID_Info.url and Country, LogoMain.ClientVersion).
		public static string ServerUrl = DefaultServer;
		public static string Country = "ENG";
		public static string ClientVersion = DefaultVersion;

		// What the start printed (errors of the first frames).
		public string StartOutput { get; private set; }
		// True once `quit` ran or the code called Application.Quit.
		public bool Ended { get; private set; }

		int errorsSeen;
		// The controls held down by `press` until their `release`.
		readonly List<AutoSpriteControlBase> held = new List<AutoSpriteControlBase>();

		public static HostSession Start(string serverUrl = DefaultServer, string country = "ENG",
			string clientVersion = DefaultVersion, string prefsFile = "player.prefs")
		{
			Runtime.Reset();
			PlayerPrefs.FilePath = prefsFile;
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);	// EUC-KR, as Unity's runtime had it
			ServerUrl = serverUrl.EndsWith("/") ? serverUrl : serverUrl + "/";
			Country = country;
			ClientVersion = clientVersion;
			Runtime.SceneBuilder = Scenes.Build;
			Prefabs.RegisterAll();

			HostSession session = new HostSession();
			StringBuilder output = new StringBuilder();
			try
			{
				Runtime.LoadScene("Logo");
				for (int i = 0; i < 3; i++) Runtime.Frame();
			}
			catch (Exception e)
			{
				Debug.LogError(e.ToString());
			}
			session.ReportErrors(output);
			session.StartOutput = output.ToString();
			return session;
		}

		// Runs one command line and returns what it prints: the line itself, its output and the errors it caused.
		public string Do(string commandLine)
		{
			string line = (commandLine ?? "").Trim();
			if (line.Length == 0) return "";
			if (line.StartsWith("#")) return line + "\n";

			StringBuilder output = new StringBuilder();
			output.Append("> ").Append(line).Append('\n');
			int space = line.IndexOf(' ');
			string command = space < 0 ? line : line.Substring(0, space);
			string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			bool settle = true;
			string openedUrl = Runtime.LastOpenedUrl;
			try
			{
				switch (command)
				{
					case "click": Click(rest, output); break;
					case "press": Press(rest, output); break;
					case "release": Release(rest, output); break;
					case "type": TypeText(rest, output); break;
					case "tap": Tap(rest, output); break;
					case "wait": Wait(rest, output); break;
					case "drag": if (!DragTo(rest, output)) Drag(rest, output); break;
					case "pinch": Pinch(rest, output); break;
					case "open": Open(rest, output); break;
					case "show": settle = false; Show(output); break;
					case "prefs": settle = false; Prefs(output); break;
					case "quit": settle = false; Ended = true; break;
					default: settle = false; output.Append("unknown command ").Append(command).Append('\n'); break;
				}
				// A couple of frames so that what the command started settles.
				if (settle && !Runtime.HasQuit)
				{
					Runtime.Frame();
					Runtime.Frame();
				}
			}
			catch (Exception e)
			{
				Debug.LogError((e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).ToString());
			}
			if (Runtime.LastOpenedUrl != openedUrl) output.Append("opened url: ").Append(Runtime.LastOpenedUrl).Append('\n');
			ReportErrors(output);
			if (Runtime.HasQuit && !Ended)
			{
				Ended = true;
				output.Append("the game quit\n");
			}
			return output.ToString();
		}

		// An active or inactive live object by name (tests).
		public GameObject Find(string name)
		{
			foreach (GameObject go in Runtime.Objects)
				if (go.name == name) return go;
			return null;
		}

		// ---- commands

		// The active object named name, or null after printing "no object NAME".
		static GameObject Active(string name, StringBuilder output)
		{
			foreach (GameObject go in Runtime.Objects)
				if (go.name == name && go.activeInHierarchy) return go;
			output.Append("no object ").Append(name).Append('\n');
			return null;
		}

		// An EZ GUI control a player can press is pressed as the kit does on a tap; any other object is touched on screen.
		static void Click(string name, StringBuilder output)
		{
			GameObject go = Active(name, output);
			if (go == null) return;
			if (go.GetComponent<AutoSpriteControlBase>() == null)
			{
				TapOnScreen(go, output);
				return;
			}
			AutoSpriteControlBase control = Pressable(name, output);
			if (control != null) Runtime.OnUpdate(control.Tap);
		}

		// A touch that goes down on the control and stays down (across `wait`) until `release NAME`.
		void Press(string name, StringBuilder output)
		{
			AutoSpriteControlBase control = Pressable(name, output);
			if (control == null) return;
			control.Press();
			held.Add(control);
		}

		void Release(string name, StringBuilder output)
		{
			AutoSpriteControlBase control = held.Find(c => c != null && c.name == name);
			if (control == null)
			{
				output.Append(name).Append(" is not pressed\n");
				return;
			}
			held.Remove(control);
			control.Release();
		}

		// The active control named name that a player can press (several windows have a Button_Close); else null after
		// printing why the first of that name can't be pressed.
		static AutoSpriteControlBase Pressable(string name, StringBuilder output)
		{
			string why = null;
			foreach (GameObject go in Runtime.Objects)
			{
				AutoSpriteControlBase control = go.GetComponent<AutoSpriteControlBase>();
				if (go.name != name || control == null || !go.activeInHierarchy) continue;
				string reason = Unpressable(control);
				if (reason == null) return control;
				if (why == null) why = reason;
			}
			output.Append(name).Append(why ?? " is no control").Append('\n');
			return null;
		}

		// Why a player can't press the active control now, or null: it is hidden, or in a hidden two-state panel, or no
		// camera shows its place with nothing in front (EZ GUI gives a touch to the first collider its ray meets).
		static string Unpressable(AutoSpriteControlBase control)
		{
			if (control.IsHidden()) return " is hidden";
			for (Transform t = control.transform; t != null; t = t.parent)
			{
				UIBistateInteractivePanel panel = t.GetComponent<UIBistateInteractivePanel>();
				if (panel != null && panel.State == UIBistateInteractivePanel.STATE.HIDDEN) return " is hidden";
			}
			Vector3 point;
			Camera seenBy;
			return Seen(control.gameObject, true, out point, out seenBy);
		}

		static void TypeText(string rest, StringBuilder output)
		{
			int space = rest.IndexOf(' ');
			string name = space < 0 ? rest : rest.Substring(0, space);
			string text = space < 0 ? "" : rest.Substring(space + 1);
			GameObject go = Active(name, output);
			if (go == null) return;
			UITextField field = go.GetComponent<UITextField>();
			if (field == null)
			{
				output.Append(name).Append(" is no text field\n");
				return;
			}
			field.Text = text;
		}

		static void Tap(string name, StringBuilder output)
		{
			GameObject go = Active(name, output);
			if (go != null) TapOnScreen(go, output);
		}

		// Touches the object where a camera shows it: down for one frame, up the next, so the scripts' own raycasts
		// find it.
		static void TapOnScreen(GameObject go, StringBuilder output)
		{
			Vector3 point;
			if (!ScreenPoint(go, out point, output)) return;
			Input.SetPointer(point, true);
			Runtime.Frame();
			Input.SetPointer(point, false);
			Runtime.Frame();
			Runtime.Frame();
		}

		// The screen point of the object's collider centre under the first camera whose ray there hits the object first.
		static bool ScreenPoint(GameObject go, out Vector3 point, StringBuilder output)
		{
			Camera seenBy;
			return ScreenPoint(go, out point, out seenBy, output);
		}

		static bool ScreenPoint(GameObject go, out Vector3 point, out Camera seenBy, StringBuilder output)
		{
			point = Vector3.zero;
			seenBy = null;
			if (go.GetComponent<Collider>() == null)
			{
				output.Append(go.name).Append(" has no collider to touch\n");
				return false;
			}
			string why = Seen(go, false, out point, out seenBy);
			if (why != null) output.Append(go.name).Append(why).Append('\n');
			return why == null;
		}

		// Null when a camera (for an interface control, one of the interface's: EZ GUI casts no ray through the main
		// camera) has the object's place (its collider's centre; without a collider, its position) on its screen and the
		// first collider a ray there meets is the object's (without one: none before the object); else why not ("is
		// covered by X", "is on no camera's screen").
		static string Seen(GameObject go, bool control, out Vector3 point, out Camera seenBy)
		{
			point = Vector3.zero;
			seenBy = null;
			Collider collider = go.GetComponent<Collider>();
			string covered = null;
			foreach (Camera camera in Camera.allCameras)
			{
				if (control && camera == Camera.main) continue;
				Vector3 p = camera.WorldToScreenPoint(collider != null ? collider.bounds.center : go.transform.position);
				if (p.z <= 0f || p.x < 0f || p.y < 0f || p.x >= Screen.width || p.y >= Screen.height) continue;
				float depth = p.z;
				p.z = 0f;
				RaycastHit hit;
				bool met = Physics.Raycast(camera.ScreenPointToRay(p), out hit);
				if (collider != null ? met && hit.collider.gameObject == go : !met || hit.distance > depth)
				{
					point = p;
					seenBy = camera;
					return null;
				}
				if (met) covered = hit.collider.gameObject.name;
			}
			return covered != null ? " is covered by " + covered : " is on no camera's screen";
		}

		// `drag NAME TARGET`: presses on the object NAME where a camera shows it (on the first collider under it when it
		// has none: a preview's picture, a building's move arrows), moves the pointer over a few frames (at most 20 pixels
		// a frame) to where that camera shows TARGET, and releases there: a preview or a building being moved follows
		// onto TARGET's tile; a press on the ground pans the island. False when the words are no two names (`drag DX DY`).
		static bool DragTo(string rest, StringBuilder output)
		{
			string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float number;
			if (parts.Length != 2 || float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return false;
			GameObject go = Active(parts[0], output), target = Active(parts[1], output);
			if (go == null || target == null) return true;
			if (go.GetComponent<Collider>() == null)
			{
				Collider part = go.GetComponentInChildren<Collider>();
				if (part != null) go = part.gameObject;
			}
			Vector3 start;
			Camera camera;
			if (!ScreenPoint(go, out start, out camera, output)) return true;
			Collider targetCollider = target.GetComponent<Collider>();
			Vector3 end = camera.WorldToScreenPoint(targetCollider != null ? targetCollider.bounds.center : target.transform.position);
			if (end.z <= 0f || end.x < 0f || end.y < 0f || end.x >= Screen.width || end.y >= Screen.height)
			{
				output.Append(target.name).Append(" is off the screen\n");
				return true;
			}
			end.z = 0f;
			Vector3 view = Camera.main != null ? Camera.main.transform.localPosition : Vector3.zero;
			// What a drag moves is the whole item: the top of the pressed object's parents.
			Transform item = go.transform;
			while (item.parent != null) item = item.parent;
			Vector3 place = item.position;
			int steps = Math.Max(3, (int)Math.Ceiling((end - start).magnitude / 20f));
			Input.SetPointer(start, true);
			Runtime.Frame();
			for (int i = 1; i <= steps; i++)
			{
				Input.SetPointer(start + (end - start) * ((float)i / steps), true);
				Runtime.Frame();
			}
			Input.SetPointer(end, false);
			Runtime.Frame();
			Runtime.Frame();
			if (item != null && item.position != place)
				output.Append(item.name).Append(" moved to ").Append(item.position.x.ToString("0.#", CultureInfo.InvariantCulture))
					.Append(", ").Append(item.position.z.ToString("0.#", CultureInfo.InvariantCulture)).Append('\n');
			if (Camera.main != null && Camera.main.transform.localPosition != view) CameraView(output);
			return true;
		}

		// A one-finger drag from the middle of the screen by (dx, dy) pixels, at most 20 pixels a frame (a pan of the
		// island); then where the main camera is.
		static void Drag(string rest, StringBuilder output)
		{
			string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float dx, dy;
			if (parts.Length != 2 || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
				|| !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
			{
				output.Append("drag needs dx dy (pixels)\n");
				return;
			}
			Vector3 start = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			Vector3 move = new Vector3(dx, dy, 0f);
			int steps = Math.Max(1, (int)Math.Ceiling(move.magnitude / 20f));
			Input.SetPointer(start, true);
			for (int i = 1; i <= steps; i++) Input.SetPointer(start + move * ((float)i / steps), true);
			Input.SetPointer(start + move, false);
			for (int i = 0; i < steps + 2; i++) Runtime.Frame();
			CameraView(output);
		}

		// Two fingers 200 pixels apart about the middle of the screen, spreading by the given pixels (negative: closing)
		// at most 10 a frame; one finger lifts, then the other. Then where the main camera is.
		static void Pinch(string rest, StringBuilder output)
		{
			float spread;
			if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out spread))
			{
				output.Append("pinch needs the pixels the fingers spread (negative: close)\n");
				return;
			}
			Vector2 middle = new Vector2(Screen.width / 2f, Screen.height / 2f);
			int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(spread) / 10f));
			float half = 100f, step = spread / 2f / steps;
			Input.SetTouches(Finger(0, middle, -half, 0f, TouchPhase.Began), Finger(1, middle, half, 0f, TouchPhase.Began));
			Runtime.Frame();
			for (int i = 0; i < steps; i++)
			{
				half += step;
				Input.SetTouches(Finger(0, middle, -half, -step, TouchPhase.Moved), Finger(1, middle, half, step, TouchPhase.Moved));
				Runtime.Frame();
			}
			Input.SetTouches(Finger(0, middle, -half, 0f, TouchPhase.Ended), Finger(1, middle, half, 0f, TouchPhase.Stationary));
			Runtime.Frame();
			Input.SetTouches(Finger(1, middle, half, 0f, TouchPhase.Stationary));
			Runtime.Frame();
			Input.SetTouches(Finger(1, middle, half, 0f, TouchPhase.Ended));
			Runtime.Frame();
			Input.SetTouches(null);
			CameraView(output);
		}

		static Touch Finger(int id, Vector2 middle, float x, float dx, TouchPhase phase)
		{
			return new Touch { fingerId = id, position = new Vector2(middle.x + x, middle.y), deltaPosition = new Vector2(dx, 0f), phase = phase, tapCount = 1 };
		}

		static void CameraView(StringBuilder output)
		{
			Camera main = Camera.main;
			if (main == null) return;
			Vector3 p = main.transform.localPosition;
			output.Append("camera: at ").Append(p.x.ToString("0.#", CultureInfo.InvariantCulture)).Append(", ")
				.Append(p.y.ToString("0.#", CultureInfo.InvariantCulture)).Append(", size ")
				.Append(main.orthographicSize.ToString("0.#", CultureInfo.InvariantCulture)).Append('\n');
		}

		// Opens the window registered at the path as the code's own Instantiate(Resources.Load(path)) would: for a
		// window whose opener stays shut here (Reg_Normetec's event dates are past; the reload window needs a failed
		// load).
		static void Open(string path, StringBuilder output)
		{
			GameObject prefab = Resources.Load(path) as GameObject;
			if (prefab == null)
			{
				output.Append("no prefab ").Append(path).Append('\n');
				return;
			}
			UnityEngine.Object.Instantiate(prefab);
		}

		static void Wait(string rest, StringBuilder output)
		{
			float seconds;
			if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
			{
				output.Append("wait needs seconds\n");
				return;
			}
			Runtime.Run(seconds);
		}

		// The scene, every active object's visible text, the player's id, the sound, the island's HUD values when there is
		// one, and the controls.
		static void Show(StringBuilder output)
		{
			output.Append("scene: ").Append(Application.loadedLevelName).Append('\n');
			foreach (GameObject go in Runtime.Objects)
			{
				if (!go.activeInHierarchy) continue;
				string text = VisibleText(go);
				if (string.IsNullOrEmpty(text)) continue;
				output.Append(go.name).Append(": ").Append(text.Replace("\r", "").Replace("\n", " | "));
				if (!OnScreen(go)) output.Append("  (off screen)");
				output.Append('\n');
			}
			Uid(output);
			output.Append("sound: ").Append(AudioListener.pause ? "off" : "on").Append('\n');
			Hud(output);
			Scenery(output);
			Controls(output);
		}

		// The controls a player can press now (Unpressable).
		static void Controls(StringBuilder output)
		{
			List<string> names = new List<string>();
			foreach (GameObject go in Runtime.Objects)
			{
				AutoSpriteControlBase control = go.GetComponent<AutoSpriteControlBase>();
				if (control != null && go.activeInHierarchy && Unpressable(control) == null) names.Add(go.name);
			}
			if (names.Count > 0) output.Append("controls: ").Append(string.Join(", ", names)).Append('\n');
		}

		static string VisibleText(GameObject go)
		{
			SpriteText sprite = go.GetComponent<SpriteText>();
			if (sprite != null && !sprite.IsHidden() && !string.IsNullOrEmpty(sprite.Text)) return sprite.Text;
			UITextField field = go.GetComponent<UITextField>();
			SpriteText label = field != null ? go.GetComponentInChildren<SpriteText>() : null;
			if (field != null && !field.IsHidden() && !string.IsNullOrEmpty(field.Text) && (label == null || label.Text != field.Text))
				return field.Text;	// (once only when its label shows it)
			GUIText gui = go.GetComponent<GUIText>();
			if (gui != null && gui.enabled && !string.IsNullOrEmpty(gui.text)) return gui.text;
			return null;
		}

		// The game hides much by moving it away: true when some camera has the object on its screen.
		static bool OnScreen(GameObject go)
		{
			foreach (Camera camera in Camera.allCameras)
			{
				Vector3 p = camera.WorldToScreenPoint(go.transform.position);
				if (p.z > 0f && p.x >= 0f && p.y >= 0f && p.x <= Screen.width && p.y <= Screen.height) return true;
			}
			return false;
		}

		// Who is playing: the UID object's account id and nickname.
		static void Uid(StringBuilder output)
		{
			GameObject go = GameObject.Find("UID");
			UID_Info uid = go != null ? go.GetComponent<UID_Info>() : null;
			if (uid == null) return;
			output.Append("uid: dayId ").Append(string.IsNullOrEmpty(uid.dayId) ? "(none)" : uid.dayId)
				.Append(", nickname ").Append(string.IsNullOrEmpty(uid.Nickname) ? "(none)" : uid.Nickname).Append('\n');
		}

		// PlayerManager's HUD texts (coinText, cashText, fishText, expText, levelText, warehouseText).
		static void Hud(StringBuilder output)
		{
			PlayerManager pm = null;
			foreach (GameObject go in Runtime.Objects)
				if ((pm = go.GetComponent<PlayerManager>()) != null) break;
			if (pm == null) return;
			List<string> values = new List<string>();
			foreach (FieldInfo f in typeof(PlayerManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType != typeof(SpriteText) || !f.Name.EndsWith("Text")) continue;
				SpriteText text = f.GetValue(pm) as SpriteText;
				if (text != null) values.Add(f.Name.Substring(0, f.Name.Length - 4) + " " + text.Text);
			}
			if (values.Count > 0) output.Append("hud: ").Append(string.Join(", ", values)).Append('\n');
		}

		// On an island: where the main camera looks (CameraController pans and zooms it), and the clouds and walking
		// citizens about.
		static void Scenery(StringBuilder output)
		{
			int clouds = 0, walkers = 0;
			bool island = false;
			foreach (GameObject go in Runtime.Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (go.GetComponent<CameraController>() != null) island = true;
				if (go.GetComponent<CloudController>() != null) clouds++;
				if (go.GetComponent<citizen_walk>() != null) walkers++;
			}
			if (!island) return;
			CameraView(output);
			output.Append("scenery: clouds ").Append(clouds).Append(", walking citizens ").Append(walkers).Append('\n');
		}

		// Every key and value in the PlayerPrefs file.
		static void Prefs(StringBuilder output)
		{
			string path = PlayerPrefs.FilePath;
			if (path == null || !File.Exists(path))
			{
				output.Append("(no prefs saved)\n");
				return;
			}
			string json = File.ReadAllText(path);
			try
			{
				foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(json))
				{
					JsonElement v = p.Value;
					string value = v.ValueKind == JsonValueKind.Array && v.GetArrayLength() == 2 ? v[1].ToString() : v.ToString();
					output.Append(p.Key).Append(" = ").Append(value).Append('\n');
				}
			}
			catch (JsonException)
			{
				output.Append(json).Append('\n');
			}
		}

		// The errors logged since the last report, one "error:" line each (an exception's message and the first frame
		// in the game's code).
		void ReportErrors(StringBuilder output)
		{
			List<string> errors = Debug.Errors;
			lock (errors)
			{
				if (errorsSeen > errors.Count) errorsSeen = 0;
				for (; errorsSeen < errors.Count; errorsSeen++)
				{
					string[] lines = errors[errorsSeen].Replace("\r", "").Split('\n');
					output.Append("error: ").Append(lines[0]);
					string frame = Array.Find(lines, l => l.TrimStart().StartsWith("at ") && !l.Contains(" UnityEngine.") && !l.Contains(" System."));
					if (frame != null) output.Append(" | ").Append(frame.Trim());
					output.Append('\n');
				}
			}
		}
	}
}
