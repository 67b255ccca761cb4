/*
 * Drives a ranking screen with an all-user tab, a friend tab and a cash trade panel; each switch
 * clears ScrollList and shows only the matching button and panel. The ranking tabs and AllMonth
 * start getAllRank, which fetches rank data as JSON, reloads Myinfo_Load with the same term range
 * and adds one RankCard item per "inquire" entry, or spawns a notice prefab when there is nothing
 * to show. getImg loads a picture by id into gtexture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Ranking_Check : MonoBehaviour {
    public UIScrollList ScrollList;
    public GameObject AllRank;
    public GameObject FriendRank;
    public GameObject Cash_Trade;
    public RankCard_Init rc;
	
    public GameObject AllRankBtn;
    public GameObject FriendRankBtn;
    public GameObject CashTradeBtn;

    GameObject ouid;
    public GameObject AYearly;
    public GameObject FYearly;
    ArrayList messageList = new ArrayList();
    /// <summary>
    /// Keeps the "is_empty" flag of the last successful response; a failed request leaves the
    /// previous value in place.
    /// </summary>
    string m_is_empty;

    public SpriteText id;
    public SpriteText level;
    public SpriteText rank;
    public SpriteText favcount;
    public GameObject gtexture;

    
	void Start () {
        FriendRankBtn.active = false;
        FriendRank.SetActiveRecursively(false);
        CashTradeBtn.active = false;
        Cash_Trade.SetActiveRecursively(false);
		
        // Only the instance on the object named "All_Ranking_Button" loads the all-user ranking at
        // start; other instances just hide the friend and cash panels.
        if (gameObject.name == "All_Ranking_Button") {
            AllRankingCheck();
        }
	}
	
	void  AllRankingCheck (){
        ScrollList.ClearList(true);
        // user_range "1" selects the all-user list here, while FriendRankingCheck passes "0";
        // term_range "0" is also handed to Myinfo_Load.Reload.
        StartCoroutine(getAllRank("1", "0"));
        AllRankBtn.active = true;
        AllRank.SetActiveRecursively(true);
        FriendRankBtn.active = false;
        FriendRank.SetActiveRecursively(false);
        CashTradeBtn.active = false;
        Cash_Trade.SetActiveRecursively(false);
        AYearly.active = false;
	}

    public IEnumerator getAllRank(string range, string term_range) {

        ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        WWW www = new WWW(uinfo.url + "friend_rank_like.php?day_id=" + uinfo.dayId + "&user_range=" + range + "&term_range=" + term_range);

        yield return www;

        Hashtable data = new Hashtable();     

        if (www.error != null)
        {

        }
        else
        {
            // A body that does not decode to a table falls back to an empty one. On a request
            // error data also stays empty, so the "inquire" lookup below gives null.
            data = MiniJSON.jsonDecode(www.text) as Hashtable ?? new Hashtable();

            string m_my_rank = data["my_rank"] as string;
            string m_user_id = data["user_id"] as string;
            string m_picture = data["picture"] as string;
            string m_nick_name = data["nick_name"] as string;
            string m_user_level = data["user_level"] as string;
            string m_like_count = data["like_count"] as string;

            m_is_empty = data["is_empty"] as string;
        }
        www.Dispose();

        
        // My_Info is reloaded with the same term range whether or not the request succeeded.
        GameObject minfo = GameObject.Find("My_Info");
        Myinfo_Load mloader = minfo.GetComponent<Myinfo_Load>();
        mloader.Reload(term_range);

        
        if (data != null)
        {
            messageList = data["inquire"] as ArrayList;

            // "is_empty" is checked before the list, so the no-friends notice wins even when
            // "inquire" is also missing.
            if (m_is_empty == "Y")
            {
                //서버에서 아무정보를 주지 않을 때 - 등록된 친구가 아예 없을 때

                GameObject nofriend = Instantiate(Resources.Load("Ranking/Prefab/Ranking_SearchFail")) as GameObject;
                yield break;
            }

            if (messageList == null)
            {
                //서버에서 데이터를 가져오지 못할 때 - 인터넷 끊김 등등의 서버 오류

                GameObject messagelistempty = Instantiate(Resources.Load("Ranking/Prefab/Ranking_ConnError")) as GameObject;
                //alert 띄우기
                yield break;
            }
        }

        for (int i = 0;i<messageList.Count;i++) {
            //랭킹 정보 겟
            Hashtable mi = messageList[i] as Hashtable;
            string ranking = mi["ranking"] as string;

            string user_id = mi["user_id"] as string;
            string picture = mi["picture"] as string;
            string nick_name = mi["nick_name"] as string;
            string user_level = mi["user_level"] as string;
            string like_count = mi["like_count"] as string;
            GameObject Card_Item = Resources.Load("Ranking/Prefab/ItemContainer") as GameObject;

            // InfoSetting is applied to the RankCard child of the loaded prefab itself, and that
            // prefab is then passed to CreateItem, once per entry in server order.
            rc = Card_Item.gameObject.transform.FindChild("RankCard").GetComponent<RankCard_Init>();
            rc.InfoSetting(nick_name, like_count, ranking, user_level, picture);

            ScrollList.CreateItem(Card_Item);
        }

    }

    public IEnumerator getImg(string url) {

        // A null or empty id skips the request and leaves the current texture.
        if (url == string.Empty || url == null)
        {}
        else
        {
            WWW www = new WWW("https://graph.facebook.com/" + url + "/picture");
            yield return www;
            // A body longer than three characters that begins with "GIF" is skipped and the
            // texture left unchanged; any other body, a short one included, is applied to
            // gtexture.
            if (www.text.Length > 3)
            {
                if (www.text.Substring(0, 3) == "GIF")
                {

                }
                else
                {
                    gtexture.renderer.material.mainTexture = www.texture;
                }
            }
            else
            {
                gtexture.renderer.material.mainTexture = www.texture;
            }
            www.Dispose();
        }
    }


    /// <summary>
    /// Same flow as AllRankingCheck with user_range "0", showing the friend tab and hiding FYearly
    /// instead of AYearly.
    /// </summary>
    void  FriendRankingCheck (){
        ScrollList.ClearList(true);
        StartCoroutine(getAllRank("0", "0"));
        AllRankBtn.active = false;
        AllRank.SetActiveRecursively(false);
        FriendRankBtn.active = true;
        FriendRank.SetActiveRecursively(true);
        CashTradeBtn.active = false;
        Cash_Trade.SetActiveRecursively(false);
        FYearly.active = false;
    }

    /// <summary>
    /// Shows the cash trade panel without a ranking request and asks Myinfo_Load for the like data
    /// instead.
    /// </summary>
    void CashTrade() {
        ScrollList.ClearList(true);
        AllRankBtn.active = false;
        AllRank.SetActiveRecursively(false);
        FriendRankBtn.active = false;
        FriendRank.SetActiveRecursively(false);
        CashTradeBtn.active = true;
        Cash_Trade.SetActiveRecursively(true);
        
        GameObject minfo = GameObject.Find("My_Info");
        Myinfo_Load mloader = minfo.GetComponent<Myinfo_Load>();
        mloader.getMyLike();
    }

    /// <summary>
    /// Re-runs the ranking request with caller-given user and term ranges, leaving the visible tab
    /// as it is.
    /// </summary>
    public void AllMonth (string type1 , string type2 ){
        ScrollList.ClearList(true);
        StartCoroutine(getAllRank(type1,type2));
    }
}
