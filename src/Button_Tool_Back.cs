/*
 * Leaves move or sell mode through the bottom toolbar's ActiveBack.
 */
using UnityEngine;

public class Button_Tool_Back : MonoBehaviour {
	
	public UI_Down UIDown;
	
    public void ClickButton() {
		UIDown.ActiveBack();
	}
}
