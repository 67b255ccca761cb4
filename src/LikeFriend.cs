/*
 * Sends a like to the friend whose id is in uinfo.fid, using two requests. friend_use_like is
 * asked first, and friend_reg_like records the like only if that reply is not "N". Each outcome is
 * shown by spawning a message prefab. In the scene named Level, a separate button path hides the
 * left menu panel if it is showing, then opens the ranking window.
 */
using UnityEngine;
using System.Collections;

public class LikeFriend : MonoBehaviour
{
    public GameObject ouid;
    public UID_Info uinfo;

    string uid;
    string fuid;

    public GameObject UILeftSide;                   // 메뉴 버튼 작용하기 위해
    private UIBistateInteractivePanel m_leftSidePanel;

    // Use this for initialization
    void Start()
    {
        // m_leftSidePanel is assigned only in the Level scene, and LevelClickButton reads it, so
        // that handler needs this scene.
        if (Application.loadedLevelName == "Level")
            m_leftSidePanel = UILeftSide.GetComponent<UIBistateInteractivePanel>();
    }

    void LevelClickButton()
    {
        if (m_leftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING)
        {
            m_leftSidePanel.Hide();
        }

        GameObject like = Instantiate(Resources.Load("Ranking/Prefab/Ranking_Window")) as GameObject;
    }

    void ClickButton()
    {
        // UID_Info is looked up on each click, so uinfo is set before CheckState builds its URL.
        ouid = GameObject.Find("UID");
        uinfo = ouid.GetComponent<UID_Info>();

        StartCoroutine(CheckState());
    }

    public IEnumerator CheckState()
    {
        WWW www = new WWW(uinfo.url + "friend_use_like.php?day_id=" + uinfo.dayId + "&like_friend_id=" + uinfo.fid);
        yield return www;
        // Any body other than exactly "N" goes on to registration.
        bool denied = www.text == "N";
        www.Dispose();
        if (denied)
        {
            GameObject like_error = Instantiate(Resources.Load("LikeMessage/Like_error")) as GameObject;
        }
        else
        {
            StartCoroutine(RegisterLike());
        }
    }
    public IEnumerator RegisterLike()
    {
        WWW www = new WWW(uinfo.url + "friend_reg_like.php?day_id=" + uinfo.dayId + "&like_friend_id=" + uinfo.fid);
        yield return www;
        string result = www.text;
        www.Dispose();

        if (result == "Y")
        {
            GameObject like_success = Instantiate(Resources.Load("LikeMessage/Like_success")) as GameObject;

            // The like quest counter goes up only in the LevelFriend scene, after a "Y" reply.
            if (Application.loadedLevelName == "LevelFriend")
            {
                Sub_QuestManager sq = GameObject.Find("QuestManager").GetComponent<Sub_QuestManager>();
                sq.QuestCountUp("like", 1);
            }
        }
        else
        {
            GameObject like_error = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
        }
    }
}
