// Stand-in for the EZ GUI kit's SpriteText (not the kit): a text label holding its string, colour and hidden flag.
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public Color color = Color.white;

	private string m_text = "";
	private bool m_hidden;

	public string Text {
		get { return m_text; }
		set { m_text = value; }
	}

	// The same string as Text.
	public string text {
		get { return m_text; }
		set { m_text = value; }
	}

	// Marks the label hidden or shown; the object stays active.
	public void Hide(bool tf) {
		m_hidden = tf;
	}

	public bool IsHidden() {
		return m_hidden;
	}
}
