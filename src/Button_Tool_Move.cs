/*
 * Enters move mode through the bottom toolbar's ActiveMove.
 */
using UnityEngine;

public class Button_Tool_Move : MonoBehaviour {
	
	public UI_Down UIDown;
	
    public void ClickButton() {
		UIDown.ActiveMove();
	}
}
