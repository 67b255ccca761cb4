/*
 * On click, closes the current popup through LogoMain's DisablePopup.
 */
using UnityEngine;

public class ButtonCreditClose : MonoBehaviour
{
	private void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.DisablePopup();
	}
}
