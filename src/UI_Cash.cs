/*
 * Shows the cash amount as plain decimal text.
 */
using UnityEngine;

public class UI_Cash : MonoBehaviour {
	
	public SpriteText Text_Cash;
	
	void Start() {
	}
	
	public void SetCash(int value) {
		Text_Cash.Text = value.ToString();
	}
}
