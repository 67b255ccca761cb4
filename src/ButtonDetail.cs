/*
 * On click, opens the provision popup through the "LogoMain" component.
 */
using UnityEngine;

public class ButtonDetail : MonoBehaviour
{
	public void ClickButton()
	{
		LogoMain logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;

		logoMain.VisibleProvisionPopup();
	}
}
