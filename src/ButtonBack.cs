/*
 * Forwards a click to the "LogoMain" object as a DisablePopup message.
 */
using UnityEngine;

public class ButtonBack : MonoBehaviour
{
	public void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.SendMessage("DisablePopup");
	}
}
