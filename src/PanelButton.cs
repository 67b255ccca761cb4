/*
 * Opens the left side panel on click unless a SelectSea-tagged object is active, and hides
 * UI_LeftSide if it is showing. Every click also removes one Preview-tagged object if there is
 * one.
 */
using UnityEngine;

public class PanelButton : MonoBehaviour
{
    public UIBistateInteractivePanel panelButton0;
    public GameObject panelButton1;
    public GameObject FriendButton;
    public GameObject BottleButton;
    public GameObject FriendRequestButton;
    public GameObject QuestButton;
    public GameObject LikeButton;
    private UIBistateInteractivePanel m_UILeftSide;

    void Start()
    {
        // UI_LeftSide must exist and be active when this starts, since Find skips inactive objects
        // and ClickButton reads its State.
        m_UILeftSide = GameObject.Find("UI_LeftSide").GetComponent<UIBistateInteractivePanel>();
    }

    public void ClickButton()
    {
        if (!GameObject.FindWithTag("SelectSea"))
        {
            // Only panelButton0 is tested; when it is missing, all six references are found again
            // by clone name, replacing any inspector values.
            if (!panelButton0)
            {
                panelButton0 = GameObject.Find("UILeft(Clone)").GetComponent<UIBistateInteractivePanel>();
                panelButton1 = GameObject.Find("UICenter_tr(Clone)");
                FriendButton = GameObject.Find("ButtonFriend(Clone)");
                FriendRequestButton = GameObject.Find("ButtonFriendRequest(Clone)");
                QuestButton = GameObject.Find("ButtonQuest(Clone)");
                LikeButton = GameObject.Find("Friend_Like_level(Clone)");
            }

            panelButton0.State = UIBistateInteractivePanel.STATE.SHOWING;

            if (this.m_UILeftSide.State == UIBistateInteractivePanel.STATE.SHOWING)
            {
                this.m_UILeftSide.Hide();
            }            
        }


		// This runs whether or not SelectSea blocked the panel; only the first active
		// Preview-tagged object found is destroyed.
		if (GameObject.FindWithTag ("Preview")) {
			Destroy (GameObject.FindWithTag ("Preview"));
						} 


    }
}
