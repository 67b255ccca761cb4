/*
 * On click, sets the tool panel to hidden and switches off the build button through the shared
 * Button_Cursor.
 */
using UnityEngine;

public class Edit_Remove : MonoBehaviour
{
    public Button_Cursor Button_Edit;
    public GameObject Edit_Back;
    public GameObject Mode_Remove;
    GameObject m_Edit_Back;
    GameObject m_Mode_Remove;
    public UIBistateInteractivePanel tool_Panel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void ClickButton()
    {
        tool_Panel.State = UIBistateInteractivePanel.STATE.HIDDEN;
        Button_Edit.DeActiveButton();
    }
}
