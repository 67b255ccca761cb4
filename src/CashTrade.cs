/*
 * Exchanges the player's like count for cash in three tiers: 30 likes for 2 cash, 60 for 5, and
 * 120 for 12. Start looks up PlayerManager and UID_Info by object name, and every request URL is
 * built from uinfo.url and uinfo.dayId, so Start must run before any Check or Change method. A
 * Check method fetches the current like count and, if it covers the chosen tier, spawns a
 * confirmation prefab holding tier code 1, 2 or 3. Confirming calls back into a Change method,
 * which posts the exchange, adds cash only on a "Y" reply and asks Myinfo_Load to refresh the
 * shown count.
 */
using UnityEngine;
using System.Collections;

public class CashTrade : MonoBehaviour
{
    public GameObject opm;
    public GameObject ouid;

    public PlayerManager pm;
    public UID_Info uinfo;

    /// <summary>
    /// Holds the like count as the server's string; it is set to "0" when the reply has no
    /// like_count.
    /// </summary>
    string MyLikeCount = null;

    void Start()
    {
        opm = GameObject.Find("PlayerManager");
        pm = opm.GetComponent<PlayerManager>();

        ouid = GameObject.Find("UID");
        uinfo = ouid.GetComponent<UID_Info>();
    }

    /// <summary>
    /// Maps each tier to the string code that CheckMyLike compares: "0" is the 30-like tier, "1"
    /// the 60-like tier and "2" the 120-like tier.
    /// </summary>
    void Check_300()
    {
        StartCoroutine(CheckMyLike("0"));
    }
    void Check_500()
    {
        StartCoroutine(CheckMyLike("1"));
    }
    void Check_1000()
    {
        StartCoroutine(CheckMyLike("2"));
    }
    public IEnumerator CheckMyLike(string type)
    {
        // This request only reads the count; likes are spent only when ChangeCash runs after the
        // player confirms.
        WWW www = new WWW(uinfo.url + "inquire_like_count.php?day_id=" + uinfo.dayId);

        yield return www;

        Hashtable data = new Hashtable();
        data = MiniJSON.jsonDecode(www.text) as Hashtable;             //데이터 가져오기

        www.Dispose();                                  //리로드 방지

        // A reply that does not decode to a JSON object shows the change-error prefab and ends
        // without a prompt.
        if (data == null)
        {
            Instantiate(Resources.Load("Ranking/Prefab/Ranking_Msg_ChangeError"));
            yield break;
        }

        // The cast gives null if the key is missing or holds a non-string value. The next check
        // turns that into "0", and with "0" every tier falls through to the like-error prefab.
        MyLikeCount = data["like_count"] as string;

        if (MyLikeCount == null)
        {
            MyLikeCount = "0";
        }

        // Each branch needs both its threshold and its own type code. For example, 45 likes with
        // type "1" fails the 60 check and reaches the error branch. long.Parse throws on
        // non-numeric text, which ends the coroutine.
        if (long.Parse(MyLikeCount) >= 30 && type == "0")
        {
            GameObject change1 = Instantiate(Resources.Load("Ranking/Prefab/Ranking_ChangeQuestion")) as GameObject;

            // The second SetMessage argument is the tier code that the prompt hands back later: 1,
            // 2 or 3 for the 30, 60 and 120 tiers.
            Ranking_CashTrade_JustFinish rcj = change1.GetComponent<Ranking_CashTrade_JustFinish>();
            if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
            {
                rcj.SetMessage("do you want like count 30 to 2 cash?\nMy Like count: " + MyLikeCount, 1);
            }
            else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
            {
                rcj.SetMessage("do you want like count 30 to 2 cash?\nMy Like count: " + MyLikeCount, 1);
            }
            else
            {
                rcj.SetMessage("Like 30을 2캐시로 교환합니다. 교환할까요?\n현재 나의 Like 개수: " + MyLikeCount, 1);
            }
        }
        else if (long.Parse(MyLikeCount) >= 60 && type == "1")
        {
            GameObject change1 = Instantiate(Resources.Load("Ranking/Prefab/Ranking_ChangeQuestion")) as GameObject;

            Ranking_CashTrade_JustFinish rcj = change1.GetComponent<Ranking_CashTrade_JustFinish>();
            if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
            {
                rcj.SetMessage("do you want like count 60 to 5 cash?\nMy Like count: " + MyLikeCount, 2);
            }
            else
            {
                rcj.SetMessage("Like 60을 5캐시로 교환합니다. 교환할까요?\n현재 나의 Like 개수: " + MyLikeCount, 2);
            }
        }
        else if (long.Parse(MyLikeCount) >= 120 && type == "2")
        {
            GameObject change1 = Instantiate(Resources.Load("Ranking/Prefab/Ranking_ChangeQuestion")) as GameObject;

            Ranking_CashTrade_JustFinish rcj = change1.GetComponent<Ranking_CashTrade_JustFinish>();
            if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
            {
                rcj.SetMessage("do you want like count 120 to 12 cash?\nMy Like count: " + MyLikeCount, 3);
            }
            else
            {
                rcj.SetMessage("Like 120을 12캐시로 교환합니다. 교환할까요?\n현재 나의 Like 개수: " + MyLikeCount, 3);
            }
        }
        else
        {
            // Reached when the count is below the chosen tier's threshold, or when the type is not
            // "0", "1" or "2".
            GameObject change_success = Instantiate(Resources.Load("Ranking/Prefab/Ranking_Msg_LikeError")) as GameObject;
        }
    }
    /// <summary>
    /// The prompt calls these with the integer codes 0, 1 and 2, not the string codes that the
    /// Check methods use.
    /// </summary>
    public void Change_300()
    {
        StartCoroutine(ChangeCash(0));
    }
    public void Change_500()
    {
        StartCoroutine(ChangeCash(1));
    }
    public void Change_1000()
    {
        StartCoroutine(ChangeCash(2));
    }
    public IEnumerator ChangeCash(int type)
    {
        WWW www;
        // The request tells the server both the likes to subtract and the cash to grant. Any type
        // other than 0 or 1 sends the 120-for-12 request.
        if (type == 0)
        {
            www = new WWW(uinfo.url + "friend_exchange_like.php?day_id=" + uinfo.dayId + "&sub_like=30&ex_cash=2");
        }
        else if (type == 1)
        {
            www = new WWW(uinfo.url + "friend_exchange_like.php?day_id=" + uinfo.dayId + "&sub_like=60&ex_cash=5");
        }
        else
        {
            www = new WWW(uinfo.url + "friend_exchange_like.php?day_id=" + uinfo.dayId + "&sub_like=120&ex_cash=12");
        }

        yield return www;

        // Only an exact "Y" body counts as success. The cash added below matches the ex_cash sent
        // for the same type; for example, type 1 sent ex_cash=5 and adds 5.
        if (www.text == "Y")
        {
            if (type == 0)
            {
                pm.AddCash(2);
            }
            else if (type == 1)
            {
                pm.AddCash(5);
            }
            else
            {
                pm.AddCash(12);
            }


            GameObject change_success = Instantiate(Resources.Load("Ranking/Prefab/Ranking_Msg_ChangeSuccess")) as GameObject;

            // Needs an active object named My_Info that carries Myinfo_Load.
            GameObject mif = GameObject.Find("My_Info");
            Myinfo_Load ML = mif.GetComponent<Myinfo_Load>();

            ML.getMyLike();
        }
        else
        {
            GameObject change_fail = Instantiate(Resources.Load("Ranking/Prefab/Ranking_Msg_ChangeError")) as GameObject;
        }

        www.Dispose();
    }
}
