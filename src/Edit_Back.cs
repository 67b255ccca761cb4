/*
 * Back button for edit mode: on click, unless an active Mode_Move_a-tagged object exists, it shows
 * the build button again and turns remove mode off on the PlayerManager.
 */
using UnityEngine;

public class Edit_Back : MonoBehaviour
{
    PlayerManager playerManager;

    public Button_Cursor Button_Edit;
    public GameObject Mode_Move;
    public GameObject Mode_Move_a;
    public GameObject Icon_Cancel;
    public GameObject Icon_Confirm;
    public GameObject Icon_Confirm_de;

	// Use this for initialization
	void Start () {
        playerManager = GameObject.Find("PlayerManager").GetComponent("PlayerManager") as PlayerManager;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void ClickButton()
    {
        // FindWithTag sees only active objects, so the back action is blocked while move mode is
        // on.
        if (GameObject.FindWithTag("Mode_Move_a"))
        {
        }
        else
        {
            Button_Edit.ActiveButton();
            playerManager.modeRemove = false;
        }
    }
}
