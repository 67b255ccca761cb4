/*
 * Each setter reads the other label's text as the other operand, so both labels must hold integer
 * text before either setter runs. Counts above the maximum only fill the bar: 12 of 10 gives a
 * full bar and the label 12.
 */
using UnityEngine;

public class UI_Fish : MonoBehaviour {
	
	public Sprite ProgressBar;
	public SpriteText Text_CurrentFish;
	public SpriteText Text_MaxiumFish;
	
	void Start() {
	}
	
	public void SetCurrentFish(int value) {
		Text_CurrentFish.Text = value.ToString();
		updateProgress(value, int.Parse(Text_MaxiumFish.Text));
	}
	
	public void SetMaxiumFish(int value) {
		Text_MaxiumFish.Text = value.ToString();
		updateProgress(int.Parse(Text_CurrentFish.Text), value);
	}
	
	private void updateProgress(int current, int maxium) {
		if(current > maxium) {
			current = maxium;
		}
		float percent = (float)current / (float)maxium;
		ProgressBar.transform.localScale = new Vector3(percent, 1, 1);
	}
}
