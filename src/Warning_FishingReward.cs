/*
 * Popup that steps through a list of ranking rewards one at a time. SetRewardInfo supplies the
 * list and shows its first entry. Each OK press sends the shown reward_id to
 * fishing_rewarding.php. A reply with is_reward "Y" credits cash rewards and drops the entry, then
 * either shows the next entry or destroys the popup. Any other reply empties the list and shows
 * the warning text. All text follows the UID country, and "ENG" selects the _ENG strings.
 */
using UnityEngine;
using System.Collections;

public class Warning_FishingReward : MonoBehaviour
{
    public UIButton		ButtonOK;
    
    public SpriteText	Text_Title;
    public SpriteText	Text_Guide;
    public SpriteText	Text_Reward;

    public string		StringTitle;
    public string		StringGuideHead;
    public string		StringGuideTail;
    public string		StringWarning;

    public string       StringTitle_ENG;
    public string		StringGuideHead_ENG;
    public string		StringGuideTail_ENG;
    public string		StringWarning_ENG;

    private ArrayList   m_rewardInfoList;
    /// <summary>
    /// Holds -1 until updateUI reads the first entry. After that it holds the reward_id of the
    /// reward on screen.
    /// </summary>
    private int			m_currentRewardID;

    private string		m_country;
    private PlayerManager m_playerManager;

    void Awake() {
        m_currentRewardID = -1;
        m_playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
        m_country = GameObject.Find("UID").GetComponent<UID_Info>().Country;
    }

	// Use this for initialization
	void Start () {
        if (m_country == "ENG")
        {
            Text_Title.Text = StringTitle_ENG;
        }
        else
        {
            Text_Title.Text = StringTitle;
        }
        ButtonOK.AddInputDelegate(delegateUIButton);
	}

    void Update()
    {

    }

    private void delegateUIButton(ref POINTER_INFO ptr)
    {
        POINTER_INFO.INPUT_EVENT evt = ptr.evt;

        // Acts on PRESS, not on the release events the other popups use. The popup is destroyed
        // without a request when the list is empty.
        if (evt == POINTER_INFO.INPUT_EVENT.PRESS)
        {
            if (m_rewardInfoList.Count > 0)
            {
                doRewarding();
            }
            else
            {
                Destroy(this.gameObject);
            }
        }
    }


    /// <summary>
    /// Needs a non-empty list. Entry 0 must hold reward_type, reward_count, rank_type, rank and
    /// reward_id, because calling ToString on a missing key throws.
    /// </summary>
    private void updateUI()
    {
        Hashtable rewardInfo = m_rewardInfoList[0] as Hashtable;

        string rewardType = rewardInfo["reward_type"].ToString();
        string rewardCount = rewardInfo["reward_count"].ToString();
        string rankType = rewardInfo["rank_type"].ToString();
        string myRank = rewardInfo["rank"].ToString();
        m_currentRewardID = int.Parse(rewardInfo["reward_id"].ToString());
        
        string rankString = " ";
        // Grade ranks arrive as strings such as "1.0". Only "1.0" to "3.0" get a number; any other
        // value leaves just the suffix, such as " grade". Example: "2.0" in English gives " 2nd
        // grade".
        if(rankType == "grade")
        {
            if (m_country == "ENG")
            {
                switch (myRank)
                {
                    case "1.0":
                        rankString += "1st";
                        break;
                    case "2.0":
                        rankString += "2nd";
                        break;
                    case "3.0":
                        rankString += "3rd";
                        break;

                }
                rankString += " grade";
            }
            else
            {
                switch (myRank)
                {
                    case "1.0":
                        rankString += "1";
                        break;
                    case "2.0":
                        rankString += "2";
                        break;
                    case "3.0":
                        rankString += "3";
                        break;

                }
                rankString += " 위";
            }
        }
        else if (rankType == "percent")
        {
            if (m_country == "ENG")
            {
                rankString += "top " + myRank + "%";
            }
            else
            {
                rankString += "상위 " + myRank + "%";
            }
        }

        
        string guideString;
        if (m_country == "ENG")
        {
            guideString = StringGuideHead_ENG + rankString + StringGuideTail_ENG;
        }
        else
        {
            guideString = StringGuideHead + rankString + StringGuideTail;
        }
        string rewardString = string.Empty;
        // A reward type other than like or cash leaves the reward line as "<<  >>".
        if (rewardType == "like")
        {
            if (m_country == "ENG")
            {
                rewardString = "Like  +";
            }
            else
            {
                rewardString = "좋아요 +";
            }

            rewardString += rewardCount;
        }
        else if (rewardType == "cash")
        {
            rewardString = "Cash  +" + rewardCount;
        }

        Text_Guide.Text = guideString;
        Text_Reward.Text = "<< " + rewardString + " >>";
    }


    private void doRewarding()
    {
        UID_Info uinfo = GameObject.Find("UID").GetComponent<UID_Info>();
        string requestURL = uinfo.url + "fishing_rewarding.php?reward_id=" + m_currentRewardID.ToString();
        WWW req = new WWW(requestURL);

        StartCoroutine(waitRoutineRewarding(req));
    }

    /// <summary>
    /// A network error changes nothing, so OK can be pressed again. The body must be JSON with
    /// is_reward, and with reward_type and reward_count when is_reward is "Y".
    /// </summary>
    private IEnumerator waitRoutineRewarding(WWW www)
    {
        yield
        return www;
        if (www.error == null)
        {
            Hashtable info = MiniJSON.jsonDecode(www.text) as Hashtable;

            if (info["is_reward"].ToString() == "Y")
            {
                // Only cash is credited, through AddCash. A like reward is only removed from the
                // list.
                if (info["reward_type"].ToString() == "cash")
                {
                    m_playerManager.AddCash(int.Parse(info["reward_count"].ToString()));
                }
                m_rewardInfoList.RemoveAt(0);
                if (m_rewardInfoList.Count > 0)
                {
                    updateUI();
                    www.Dispose();
                    yield break;
                }

                www.Dispose();

                Destroy(this.gameObject);
            }
            else
            {
                // The list is emptied, so a further press closes the popup.
                www.Dispose();
                m_rewardInfoList = new ArrayList();
                Text_Title.Text = string.Empty;
                Text_Reward.Text = string.Empty;
                if (m_country == "ENG")
                {
                    Text_Guide.Text = StringWarning_ENG;
                }
                else
                {
                    Text_Guide.Text = StringWarning;
                }
            }
        }
        else
        {
            www.Dispose();
        }
    }
    /// <summary>
    /// Must be called before the first OK press, because the press handler reads the list's Count.
    /// </summary>
    public void SetRewardInfo(ArrayList info)
    {
        m_rewardInfoList = info;
        updateUI();
    }
}
