/*
 * Toggles the edit tool panel on the bottom toolbar, then clears the tutorial highlight circle and
 * resets the tutorial's button state.
 */
using UnityEngine;

public class Button_Tool_Edit : MonoBehaviour {
	
	public UI_Down UIDown;
	
    public void ClickButton() {
		
		if(UIDown.IsActiveEdit()) {
			UIDown.DeactiveEdit();
		}
		else {
			UIDown.ActiveEdit();
		}
		
		TutorialManager questManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		questManager.CircleOff();
		questManager.ResetButton();
	}
}
