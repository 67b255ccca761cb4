/*
 * Forwards a click to the "LogoMain" object as an AssentSignUp message.
 */
using UnityEngine;

public class ButtonAssentSignUp : MonoBehaviour
{
	public void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.SendMessage("AssentSignUp");
	}
}
