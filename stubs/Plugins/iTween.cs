// Stand-in for the iTween plug-in (not the plug-in): Hash builds the argument table; ColorTo sets the target colour
// at once (no tween) and, when the table names an "oncomplete" method and no loop, sends it after "time" seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum LoopType { none, pingPong }

	private GameObject m_completeTarget;
	private string m_completeMethod;
	private object m_completeParams;
	private float m_remaining;

	// Alternating keys and values.
	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Sets the colour of the target and its children ("color", or any of "r", "g", "b", "a").
	public static void ColorTo(GameObject target, Hashtable args) {
		foreach (Transform part in target.GetComponentsInChildren<Transform>(true)) {
			GameObject go = part.gameObject;
			SpriteText label = go.GetComponent<SpriteText>();
			if (label != null)
				label.color = mix(label.color, args);
			GUITexture texture = go.guiTexture;
			if (texture != null)
				texture.color = mix(texture.color, args);
			Renderer renderer = go.renderer;
			if (renderer != null && renderer.material != null)
				renderer.material.color = mix(renderer.material.color, args);
		}

		string method = args["oncomplete"] as string;
		bool looping = args["looptype"] is LoopType && (LoopType)args["looptype"] != LoopType.none;
		if (!string.IsNullOrEmpty(method) && !looping) {
			iTween runner = target.AddComponent<iTween>();
			runner.m_completeTarget = args["oncompletetarget"] as GameObject;
			if (runner.m_completeTarget == null)
				runner.m_completeTarget = target;
			runner.m_completeMethod = method;
			runner.m_completeParams = args["oncompleteparams"];
			runner.m_remaining = number(args, "time", 0f) + number(args, "delay", 0f);
		}
	}

	void Update() {
		m_remaining -= Time.deltaTime;
		if (m_remaining > 0f)
			return;
		if (m_completeTarget != null)
			m_completeTarget.SendMessage(m_completeMethod, m_completeParams, SendMessageOptions.DontRequireReceiver);
		Destroy(this);
	}

	private static Color mix(Color color, Hashtable args) {
		if (args["color"] is Color)
			color = (Color)args["color"];
		color.r = number(args, "r", color.r);
		color.g = number(args, "g", color.g);
		color.b = number(args, "b", color.b);
		color.a = number(args, "a", color.a);
		return color;
	}

	private static float number(Hashtable args, string key, float fallback) {
		object value = args[key];
		return value == null ? fallback : Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
