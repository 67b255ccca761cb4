using UnityEngine;

// One notice of the title's Start_Notice panel: its title and text.
public class Notice_Start_View : MonoBehaviour {

	public SpriteText TitleText;
	public SpriteText MessageText;

	public void SetText (string title, string message) {
		TitleText.Text = title;
		MessageText.Text = message;
	}
}
