/*
 * Forwards a UI button click to the LogoMain object's LoginEMail handler.
 */
using UnityEngine;


public class ButtonLogin : MonoBehaviour
{
	public ButtonLogin()
	{
		// empty.
	}

	public void ClickButton()
	{
		LogoMain logomain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;
		// SendMessage invokes LoginEMail on every script attached to that GameObject.
		logomain.SendMessage("LoginEMail");
	}
} // class ButtonLogin
