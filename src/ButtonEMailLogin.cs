/*
 * Forwards a click to the "LogoMain" object as a VisibleLoginPopup message.
 */
using UnityEngine;

public class ButtonEMailLogin : MonoBehaviour
{
	public void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.SendMessage("VisibleLoginPopup");
	}
}
