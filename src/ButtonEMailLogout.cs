/*
 * Forwards a click to the "LogoMain" object as a LogoutEMail message.
 */
using UnityEngine;

public class ButtonEMailLogout : MonoBehaviour
{
	public void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.SendMessage("LogoutEMail");
	}
}
