/*
 * Enters move mode from the tool panel: it hides the panel and the build button, switches off the
 * back button and this script's own Mode_Move object, then turns on the move-mode object held by
 * Button_Cursor.
 */
using UnityEngine;

public class Edit_Move : MonoBehaviour
{

    public Button_Cursor Button_Tool_Edit;
    public GameObject Edit_Back;
    public GameObject Mode_Move;
    GameObject m_Edit_Back;
    GameObject m_Mode_Move;
    public UIBistateInteractivePanel tool_Panel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void ClickButton()
    {
        tool_Panel.State = UIBistateInteractivePanel.STATE.HIDDEN;
        Button_Tool_Edit.DeActiveButton();
        Edit_Back.active = false;
        Mode_Move.active = false;

        Button_Tool_Edit.ModeMoveAct();
    }
}
