/*
 * Confirms logout: Start finds the LogoMain object and hooks one input handler to both buttons,
 * which on release sends LogoutAllow or LogoutCancel to LogoMain by message name.
 */
using UnityEngine;

public class PopupLogout : MonoBehaviour
{
	public UIButton	Button_OK;
	public UIButton	Button_Cancel;
	public SpriteText Text_Message;

	private LogoMain m_logoMain;

	// Use this for initialization
	void Start()
	{
		// Needs a scene object named "LogoMain" carrying that component before the buttons are
		// used.
		m_logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		Button_OK.AddInputDelegate(new EZInputDelegate(delegateButtons));
		Button_Cancel.AddInputDelegate(new EZInputDelegate(delegateButtons));
	}

	// Update is called once per frame
	void Update()
	{
	}

	bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt)
	{
		// RELEASE_OFF counts too, so letting go after dragging off a button still fires it.
		return evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
			evt == POINTER_INFO.INPUT_EVENT.TAP ||
			evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
	}

	private void delegateButtons(ref POINTER_INFO ptr)
	{
		IUIObject obj = ptr.targetObj;

		if (isButtonRelease(ptr.evt))
		{
			if (obj == Button_OK)
			{
				m_logoMain.SendMessage("LogoutAllow");
			}
			else if (obj == Button_Cancel)
			{
				m_logoMain.SendMessage("LogoutCancel");
			}
		}
	}

	public void SetTextMessage(string msg)
	{
		Text_Message.Text = msg;
	}
}
