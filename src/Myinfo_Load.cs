/*
 * Fills the player's own info panel. Nickname and level come from UID_Info and PlayerManager, and
 * rank and like count come from friend_rank_like with user_range=0. Start and the Reload "0" path
 * request term_range=0 and set both rank and like count. Any other Reload type requests
 * term_range=1 and updates only the like count. getMyLike re-reads the like count alone from
 * inquire_like_count, and CashTrade calls it after an exchange. The profile picture is fetched
 * only from Start.
 */
using UnityEngine;
using System.Collections;

// 나의 정보 불러오는 스크립트
public class Myinfo_Load : MonoBehaviour
{
    public SpriteText id;       //아이디
    public SpriteText level;    //레벨
    public SpriteText rank;     //랭킹
    public SpriteText favcount; //좋아요 수

    public PlayerManager pm;
    public UID_Info uinfo;
    public GUITexture guitexture;
    public GameObject gtexture;
    public string picUrl;
    WWW www;

    public GameObject opm;
    public GameObject ouid;

    ArrayList messageList;

    /// <summary>
    /// Any type other than "0" takes the term_range=1 request, which rewrites only the like count
    /// label.
    /// </summary>
    public void Reload(string type)
    {
        if (type == "0") //일간
        {
            InfoLoadVer1();
        }
        else
        {
            StartCoroutine(getMyInfo2());
        }
    }

    void InfoLoadVer1()
    {
        opm = GameObject.Find("PlayerManager");
        pm = opm.GetComponent<PlayerManager>();
        
        ouid = GameObject.Find("UID");
        uinfo = ouid.GetComponent<UID_Info>();

        StartCoroutine(getMyInfo());

        // These labels are set right after the coroutine starts, so nickname and level appear
        // before the reply fills in rank and likes.
        id.Text = uinfo.Nickname;
        level.Text = "Lv. " + pm.level;
    }
    // Use this for initialization
    void Start()
    {
        opm = GameObject.Find("PlayerManager");
        pm = opm.GetComponent<PlayerManager>();
        
        ouid = GameObject.Find("UID");
        uinfo = ouid.GetComponent<UID_Info>();

        StartCoroutine(getMyInfo());

        StartCoroutine(getImg(picUrl));

        id.Text = uinfo.Nickname;
        level.Text = "Lv. " + pm.level;
    }
    
    public IEnumerator getImg(string url)
    {
        // With no Uid, the picture request is skipped and the texture stays as it is.
        if (uinfo.Uid == null || uinfo.Uid == string.Empty)
        {
        }
        else
        {
            www = new WWW("https://graph.facebook.com/" + uinfo.Uid + "/picture");
	
            yield return www;
	
            // A body that starts with the letters GIF is not applied to the material. Any other
            // body is applied, including one of three characters or fewer.
            if (www.text.Length > 3)
            {
                if (www.text.Substring(0, 3) == "GIF")
                {
                }
                else gtexture.renderer.material.mainTexture = www.texture;
            }
            else gtexture.renderer.material.mainTexture = www.texture;
            www.Dispose();
        }     
    }
    public IEnumerator getMyInfo()
    {
        ouid = GameObject.Find("UID");
        // This local uinfo hides the field, so the coroutine does its own lookup whether or not
        // Start has run.
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        WWW www = new WWW(uinfo.url + "friend_rank_like.php?day_id=" + uinfo.dayId + "&user_range=0&term_range=0");
        yield return www;

        Hashtable data = new Hashtable();
        // On a request error, data stays the empty Hashtable. data["my_rank"] is then null, so the
        // method ends at the next check without touching the labels.
        if (www.error != null)
        {
        }
        else
        {
            data = MiniJSON.jsonDecode(www.text) as Hashtable;
        }
        www.Dispose();

        // data is null only when the body decodes to something other than a JSON object.
        if (data != null)
        {
            Hashtable test = data["my_rank"] as Hashtable;
            if (test == null) yield break;
            string m_my_rank = test["ranking"] as string;
            string m_user_id = test["user_id"] as string;
            string m_picture = test["picture"] as string;
            string m_nick_name = test["nick_name"] as string;
            string m_user_level = test["user_level"] as string;
            string m_like_count = test["like_count"] as string;

            rank.Text = m_my_rank;
            favcount.Text = m_like_count;
        }
    }
    public IEnumerator getMyInfo2()
    {
        ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        WWW www = new WWW(uinfo.url + "friend_rank_like.php?day_id=" + uinfo.dayId + "&user_range=0&term_range=1");
        yield return www;

        Hashtable data = new Hashtable();
        if (www.error != null)
        {
        }
        else
        {
            data = MiniJSON.jsonDecode(www.text) as Hashtable;
        }
        www.Dispose();

        if (data != null)
        {
            Hashtable test = data["my_rank"] as Hashtable;
            if (test == null) yield break;
            string m_like_count = test["like_count"] as string;

            favcount.Text = m_like_count;
        }
    }

    public void getMyLike()
    {
        StartCoroutine(getMyCount());
    }
    public IEnumerator getMyCount()
    {
        ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        WWW www = new WWW(uinfo.url + "inquire_like_count.php?day_id=" + uinfo.dayId);

        yield return www;

        Hashtable data = new Hashtable();
        if (www.error != null)
        {
        }
        else
        {
            data = MiniJSON.jsonDecode(www.text) as Hashtable;
        }
        www.Dispose();

        if (data != null)
        {
            // If like_count is missing or not a string, null is assigned to the label.
            string m_like_count = data["like_count"] as string;

            favcount.Text = m_like_count;
        }
    }

}
