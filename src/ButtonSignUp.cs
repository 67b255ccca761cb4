/*
 * Forwards a click to LogoMain's VisibleSignUpPopup handler through SendMessage.
 */
using UnityEngine;

public class ButtonSignUp : MonoBehaviour {
    public void ClickButton()
    {
        LogoMain object_logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;
        object_logoMain.SendMessage("VisibleSignUpPopup");
    }
}
