/*
 * Swaps with ButtonAlarmOn as a two-state alarm toggle: clicking this button hides it and shows
 * its partner, whose VisibleButton pushes "Y" to the Android activity.
 */
using UnityEngine;

public class ButtonAlarmOff : MonoBehaviour
{
	UID_Info m_uidInfo;
	bool m_isVisible;
	ButtonAlarmOn m_buttonAlarmOn;

	// Use this for initialization
	void Start ()
	{
		m_isVisible = false;
	}

	private void ClickButton()
	{
		DisableButton();
		m_buttonAlarmOn.VisibleButton();
	}
	
	/// <summary>
	/// Init must run before any click, after the "Button_Alarm_On(Clone)" instance exists, since
	/// the partner is found by that name.
	/// </summary>
	public void Init()
	{
		m_uidInfo = GameObject.Find("UID").GetComponent("UID_Info") as UID_Info;
		m_buttonAlarmOn = GameObject.Find("Button_Alarm_On(Clone)").GetComponent("ButtonAlarmOn") as ButtonAlarmOn;
	}

	public void VisibleButton()
	{
		Vector3 pos = transform.position;
		pos.x = 370f;
		transform.position = pos;
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("_PushSet", "N");
		
		m_uidInfo.AlarmOff();
	}

	public void DisableButton()
	{
		Vector3 pos = transform.position;
		pos.x = 550f;
		transform.position = pos;
	}
	
	public bool IsVisible()
	{
		return m_isVisible;
	}
}
