// Helpers the scene builders share: plain objects, controls wired to their script's handler, texts and colliders.
using UnityEngine;

namespace Host
{
	public static class SceneKit
	{
		// A scene object (or, under a prefab, an asset child) with an optional tag, parent and local position.
		public static GameObject Obj(string name, Transform parent = null, string tag = null)
		{
			GameObject go = new GameObject(name);
			if (tag != null) go.tag = tag;
			if (parent != null) { go.transform.parent = parent; go.transform.localPosition = Vector3.zero; }
			return go;
		}

		public static T Add<T>(GameObject go) where T : Component
		{
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		// An EZ GUI button that invokes the named handler of its script, as the game's buttons were set in the inspector.
		public static T Button<T>(string name, Transform parent, string method = "ClickButton") where T : MonoBehaviour
		{
			GameObject go = Obj(name, parent);
			UIButton button = go.AddComponent<UIButton>();
			T script = go.AddComponent<T>();
			button.scriptWithMethodToInvoke = script;
			button.methodToInvoke = method;
			Box(go, new Vector3(40, 40, 1));
			return script;
		}

		// An EZ GUI button that invokes a handler of another script (LogoMain's popups call LogoMain's methods).
		public static UIButton Button(string name, Transform parent, MonoBehaviour target, string method)
		{
			return Clickable(Obj(name, parent), target, method, new Vector3(40, 40, 1));
		}

		// Makes an object an EZ GUI button invoking the named handler of target, with a collider of size for the touch.
		public static UIButton Clickable(GameObject go, MonoBehaviour target, string method, Vector3 size)
		{
			UIButton button = go.AddComponent<UIButton>();
			button.scriptWithMethodToInvoke = target;
			button.methodToInvoke = method;
			Box(go, size);
			return button;
		}

		public static SpriteText Text(string name, Transform parent, string text = "")
		{
			SpriteText st = Obj(name, parent).AddComponent<SpriteText>();
			st.Text = text;
			return st;
		}

		public static UITextField Field(string name, Transform parent, string text = "")
		{
			UITextField field = Obj(name, parent).AddComponent<UITextField>();
			field.Text = text;
			return field;
		}

		public static BoxCollider Box(GameObject go, Vector3 size)
		{
			BoxCollider box = Add<BoxCollider>(go);
			box.size = size;
			return box;
		}

		// A prefab the code loads with Resources.Load: an asset object, registered under its path.
		public static GameObject Prefab(string path)
		{
			GameObject go = Runtime.NewPrefab(path.Substring(path.LastIndexOf('/') + 1));
			Resources.Register(path, go);
			return go;
		}

		// An EZ GUI button without a handler: its script listens through AddInputDelegate (FriendListItem,
		// Warning_FriendDelete, UI_Friend_List...).
		public static UIButton PlainButton(string name, Transform parent, Vector3 localPosition)
		{
			GameObject go = Obj(name, parent);
			go.transform.localPosition = localPosition;
			UIButton button = go.AddComponent<UIButton>();
			Box(go, new Vector3(40, 40, 1));
			return button;
		}

		// An EZ GUI two-state panel, showing or hidden at the start as it was set in the scene.
		public static UIBistateInteractivePanel Panel(string name, Transform parent, bool showing)
		{
			UIBistateInteractivePanel panel = Obj(name, parent).AddComponent<UIBistateInteractivePanel>();
			if (!showing) panel.Hide();
			return panel;
		}

		// An object with a renderer: a picture or sprite whose material the code sets.
		public static GameObject Picture(string name, Transform parent)
		{
			GameObject go = Obj(name, parent);
			go.AddComponent<Renderer>();
			return go;
		}

		// The object and all its children on the named layer ("GUI", "FriendGUI").
		public static void SetLayer(GameObject go, string layerName)
		{
			go.layer = LayerMask.NameToLayer(layerName);
			foreach (Transform child in go.transform) SetLayer(child.gameObject, layerName);
		}

		// A scene object's script as Unity's serializer leaves it: public string fields the inspector left unset are
		// empty, never null (UID_Info.Uid of an e-mail account is read with uid.Length).
		public static T Serialized<T>(T script) where T : Component
		{
			foreach (System.Reflection.FieldInfo f in script.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
				if (f.FieldType == typeof(string) && f.GetValue(script) == null) f.SetValue(script, "");
			return script;
		}

		// The first object named name at or below root, depth first; null if none.
		public static Transform FindDeep(Transform root, string name)
		{
			if (root.name == name) return root;
			foreach (Transform child in root)
			{
				Transform found = FindDeep(child, name);
				if (found != null) return found;
			}
			return null;
		}
	}
}
