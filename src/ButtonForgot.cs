/*
 * On click, asks LogoMain to hide the current popup first and then to show the forgot popup.
 */
using UnityEngine;

public class ButtonForgot : MonoBehaviour {
    public void ClickButton()
    {
        LogoMain object_logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;
        object_logoMain.SendMessage("DisablePopup");
        object_logoMain.SendMessage("VisibleForgotPopup");
    }
}
