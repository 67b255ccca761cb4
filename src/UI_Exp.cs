/*
 * Shows experience as a 0–100 value: the bar scales to value / 100, and the label uses the format
 * "00.0", so 7.5 shows "07.5%".
 */
using UnityEngine;

public class UI_Exp : MonoBehaviour {
	
	public Sprite ProgressBar;
	public SpriteText Text_Exp;
	public SpriteText Text_Level;
	
	void Start() {
	}
	
	public void SetExp(float value) {
		updateProgressBar(value);
		updateText(value);
	}
	
	public void SetLevel(int value) {
		Text_Level.Text = value.ToString();
	}
	
	private void updateProgressBar(float value) {
		ProgressBar.transform.localScale = new Vector3(value / 100, 1, 1);
	}
	
	private void updateText(float value) {
		Text_Exp.Text = value.ToString("00.0") + "%";
	}
}
