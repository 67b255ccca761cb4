/*
 * Forwards a click to the LogoMain object's LoginFacebook handler through SendMessage.
 */
using UnityEngine;

public class ButtonFacebookLogin : MonoBehaviour {
    public void ClickButton()
    {
        LogoMain object_logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;
        object_logoMain.SendMessage("LoginFacebook");
    }
}
