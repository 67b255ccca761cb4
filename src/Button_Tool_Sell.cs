/*
 * Enters sell mode through the bottom toolbar, which sets the remove flag.
 */
using UnityEngine;

public class Button_Tool_Sell : MonoBehaviour {
	
	public UI_Down UIDown;
	
    public void ClickButton() {
		UIDown.ActiveSell();
	}
}
