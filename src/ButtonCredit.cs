/*
 * Tracks whether the credit button is active and, on click, asks the "LogoMain" object to show the
 * credit popup.
 */
using UnityEngine;

public class ButtonCredit : MonoBehaviour
{
	GameObject m_buttonCredit;

	bool m_isActive;

	// Use this for initialization
	void Start ()
	{
		m_isActive = false;

		m_buttonCredit = GameObject.Find("Button_Credit(Clone)");
	}

	private void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.SendMessage("VisibleCreditPopup");
	}

	/// <summary>
	/// Activating this button first deactivates the setting button if it is active, so both are
	/// never left active by this call.
	/// </summary>
	public void ActiveButton()
	{
		ButtonSetting buttonSetting = GameObject.Find("Button_Setting(Clone)").GetComponent("ButtonSetting") as ButtonSetting;

		if (buttonSetting.IsActive())
		{
			buttonSetting.PassiveButton();
		}

		m_isActive = true;
	}
	
	public void PassiveButton()
	{
		m_isActive = false;
	}
	
	public bool IsActive()
	{
		return m_isActive;
	}
}
