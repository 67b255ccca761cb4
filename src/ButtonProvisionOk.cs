/*
 * On click, calls DisableProvisionPopup directly on the LogoMain component.
 */
using UnityEngine;

public class ButtonProvisionOk : MonoBehaviour {
    public void ClickButton()
    {
        LogoMain object_logoMain = GameObject.Find("LogoMain").GetComponent("LogoMain") as LogoMain;
        object_logoMain.DisableProvisionPopup();
    }
}
