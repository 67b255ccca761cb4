/*
 * Toggles the build icon and the tool panel together on each click, and gives other buttons on/off
 * switches for the build icon and two move-mode objects. On first use, ClickButton looks up any
 * empty reference by its clone name and keeps it for later clicks. Edit_Back, Edit_Move and
 * Edit_Remove drive the build icon and move mode through this component.
 */
using UnityEngine;

public class Button_Cursor : MonoBehaviour {

    public GameObject uiBuildButton;
    public GameObject Mode_Move_a;
    public GameObject Mode_Move;
    public UIBistateInteractivePanel tool_Panel;

    // Use this for initialization
    void Start () {
        // Both move-mode objects start hidden until ModeMoveAct or ModeMoveAct_a turns one on.
        Mode_Move_a.active = false;
        Mode_Move.active = false;
    }


    private void ClickButton()
    {
        // GameObject.Find skips inactive objects, so this lookup only works while the icon is
        // active; once cached, the reference holds even after the icon is switched off.
        if(!uiBuildButton)
            uiBuildButton =(GameObject.Find("UI_Icon_Build(Clone)"));

        if (uiBuildButton.active)
        {
            uiBuildButton.active = false;
        }
        else
        {
            uiBuildButton.active = true;
        }

        if (!tool_Panel)
            tool_Panel = GameObject.Find("Tool(Clone)").GetComponent<UIBistateInteractivePanel>();

        if (tool_Panel.State == UIBistateInteractivePanel.STATE.SHOWING)
        {
            tool_Panel.State = UIBistateInteractivePanel.STATE.HIDDEN;
        }
        else
        {
            tool_Panel.State = UIBistateInteractivePanel.STATE.SHOWING;
        }
	}

    #region BuildButtonActive 2013-05-20
    /// <summary>
    /// Build버튼을 활성화 시켜주는 함수
    /// </summary>
    public void ActiveButton()
    {
        // Needs uiBuildButton to have been set in the inspector or by an earlier ClickButton
        // lookup.
        uiBuildButton.active = true;
    }

    /// <summary>
    /// Build 버튼을 비활성화 시켜주는 함수
    /// </summary>
    public void DeActiveButton()
    {
        uiBuildButton.active = false;
    }
    #endregion

    #region Mode_Move On/Off
    public void ModeMoveAct_a()
    {
        Mode_Move_a.active = true;
    }
    public void ModeMoveDeAct_a()
    {
        Mode_Move_a.active = false;
    }
    #endregion
    #region Mode_Move On/Off
    public void ModeMoveAct()
    {
        Mode_Move.active = true;
    }
    public void ModeMoveDeAct()
    {
        Mode_Move.active = false;
    }
    #endregion
}
