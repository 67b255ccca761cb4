// Stand-in for the EZ GUI kit's UIManager (not the kit): the one scene object that knows which control has focus.
using UnityEngine;

public class UIManager : MonoBehaviour {
	private static UIManager s_instance;

	private IUIObject m_focusObject;

	// The scene's UIManager; a scene object "UIManager" is made on first use if there is none.
	public static UIManager instance {
		get {
			if (s_instance != null)
				return s_instance;
			foreach (GameObject go in Runtime.Objects) {
				UIManager manager = go.GetComponent<UIManager>();
				if (manager != null)
					return s_instance = manager;
			}
			GameObject owner = new GameObject();
			owner.name = "UIManager";
			s_instance = owner.AddComponent<UIManager>();
			return s_instance;
		}
	}

	public IUIObject FocusObject {
		get { return m_focusObject; }
		set { m_focusObject = value; }
	}
}
