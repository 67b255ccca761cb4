/*
 * Shows one ranking card: nickname, level, rank, like count, a background for ranks 1 to 3, and a
 * profile picture. InfoSetting stores the values in the p_ fields and applies them at once. Update
 * reapplies the same fields every frame while the object is active, so the display is restored
 * after the card is switched back on. The picture is requested once, on the first active Update
 * after Start clears isLoad.
 */
using UnityEngine;
using System.Collections;

// 랭킹창 부분 SetActiveRecursively로 해제할때 생기는 오류 방지
public class RankCard_Init : MonoBehaviour
{
    public Sprite firstBG;
    public Sprite secondBG;
    public Sprite thirdBG;

    public SpriteText favCount; //좋아요 수
    public SpriteText id;       //아이디
    public SpriteText lv;       //레벨
    public SpriteText rank;     //랭킹

    public string p_nickName;
    public string p_favorite_Count;
    public string p_ranking_level;
    public string p_level;

    public string p_url;

    public GameObject PicObject;

    /// <summary>
    /// Set to true when the picture coroutine starts, so each card sends the request only once.
    /// </summary>
    private bool isLoad;

    // Use this for initialization
    void Start()
    {
        isLoad = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!gameObject.active)
            return;

        // Backgrounds are only ever switched off. Rank "1" keeps firstBG, "2" keeps secondBG and
        // "3" keeps thirdBG; any other rank text, such as "4", hides all three.
        if (p_ranking_level == "1")
        {
            secondBG.gameObject.active = false;
            thirdBG.gameObject.active = false;

            if (!isLoad)
            {
            }
        }
        else if (p_ranking_level == "2")
        {
            firstBG.gameObject.active = false;
            thirdBG.gameObject.active = false;

            if (!isLoad)
            {
            }
        }
        else if (p_ranking_level == "3")
        {
            firstBG.gameObject.active = false;
            secondBG.gameObject.active = false;

            if (!isLoad)
            {
            }
        }
        else
        {
            firstBG.gameObject.active = false;
            secondBG.gameObject.active = false;
            thirdBG.gameObject.active = false;
        }

        // The stored level gets the "Lv." prefix; for example, "12" shows as Lv.12.
        lv.Text = "Lv." + p_level;
        id.Text = p_nickName;
        rank.Text = p_ranking_level;
        favCount.Text = p_favorite_Count;

        if (!isLoad)
        {
            StartCoroutine(getImg(p_url));
            isLoad = true;
        }
    }

    public void InfoSetting(string nickName, string favorite_Count, string ranking_level, string level, string url)
    {
        p_nickName = nickName;
        p_favorite_Count = favorite_Count;
        p_ranking_level = ranking_level;
        p_level = level;
        p_url = url;

        if (ranking_level.Equals("1") || ranking_level == "1")
        {
            secondBG.gameObject.active = false;
            thirdBG.gameObject.active = false;
        }
        else if (ranking_level == "2")
        {
            firstBG.gameObject.active = false;
            thirdBG.gameObject.active = false;
        }
        else if (ranking_level == "3")
        {
            firstBG.gameObject.active = false;
            secondBG.gameObject.active = false;
        }
        else
        {
            firstBG.gameObject.active = false;
            secondBG.gameObject.active = false;
            thirdBG.gameObject.active = false;
        }

        lv.Text = "Lv." + level;
        id.Text = nickName;
        rank.Text = ranking_level;
        favCount.Text = favorite_Count;
    }

    /// <summary>
    /// url is the user id placed into the picture address, not a full address.
    /// </summary>
    public IEnumerator getImg(string url)
    {
        WWW www = new WWW("https://graph.facebook.com/" + url + "/picture");

        yield return www;

        // An empty body, or one containing the text error, leaves the current texture. A body that
        // starts with GIF is skipped too.
        if (www.text == string.Empty || www.text == null || www.text.Contains("error"))
        {
        }
        else if (www.text.Length > 3)
        {
            if (www.text.Substring(0, 3) == "GIF")
            {
            }
            else PicObject.renderer.material.mainTexture = www.texture;
        }
        else PicObject.renderer.material.mainTexture = www.texture;
        www.Dispose();
    }
}
