/*
 * Shows or hides the settings panel by moving the object tagged SettingObject vertically: to y
 * -81.63342 to show it and to y 1000 to hide it. ClickButton toggles between the two, starting
 * from hidden.
 */
using UnityEngine;

public class Button_Setting : MonoBehaviour {
 	 
	public GameObject SettingBG;
	
	private bool m_isVisible;
   
	// Use this for initialization
	public void Start () {
		m_isVisible = false;
		
		// Replaces any value assigned in the inspector.
		SettingBG = GameObject.FindWithTag("SettingObject");
	}
	
	public void ClickButton() {	
		if(m_isVisible)
			DisableButtons();
		else
			VisibleButtons();	
	}
	
	public void VisibleButtons() {
		
		Vector3 p = SettingBG.transform.position;
		p.y = (float)-81.63342;
		
		SettingBG.transform.position = p;
		
		m_isVisible = true;
	}
	
	public void DisableButtons() {
		Vector3 p = SettingBG.transform.position;
		
		p.y = 1000.0f;
		SettingBG.transform.position = p;
		
		m_isVisible = false;
	}
	
	public bool IsVisible() {
		return m_isVisible;
	}
}
