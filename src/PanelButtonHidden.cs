/*
 * Closes the side panels on click. Both bistate panels are set to hidden, this button is moved out
 * of view to y = 1000, and every active UIScroll-tagged object is deactivated along with its
 * children.
 */
using UnityEngine;

public class PanelButtonHidden : MonoBehaviour {

    public UIBistateInteractivePanel panelButton1;
    public UIBistateInteractivePanel panelButton2;
    public GameObject panelCenter;
    public GameObject FriendButton;
    public GameObject BottleButton;
    public GameObject FriendRequestButton;
    public GameObject QuestButton;
    public GameObject LikeButton;

    public void ClickButton()
    {
        // panelButton1 falls back to the UILeft clone by name; panelButton2 has no fallback and
        // must be assigned.
        if (panelButton1 == null)
            panelButton1 = GameObject.Find("UILeft(Clone)").GetComponent<UIBistateInteractivePanel>();

        panelButton1.State = UIBistateInteractivePanel.STATE.HIDDEN;
        panelButton2.State = UIBistateInteractivePanel.STATE.HIDDEN;
        Vector3 tmp = this.transform.position;
        tmp.y = 1000;
        this.transform.position = tmp;

        GameObject[] objectsWithLeftPanel = GameObject.FindGameObjectsWithTag("UIScroll");
        for (int i = 0; i < objectsWithLeftPanel.Length; i++)
        {
            objectsWithLeftPanel[i].SetActiveRecursively(false);
        }
    }
}
