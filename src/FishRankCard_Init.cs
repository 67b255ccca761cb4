using UnityEngine;
using System.Collections;

// One card of the yacht-fishing ranking: the angler, the fish, its length and the rank.
public class FishRankCard_Init : MonoBehaviour
{
    public Sprite firstBG;
    public Sprite secondBG;
    public Sprite thirdBG;

    public SpriteText id;       //아이디
    public SpriteText fishType;
    public SpriteText fishSize;
    public SpriteText rank;     //랭킹

    public string p_nickName;
    public string p_fish_length;
    public string p_ranked;
    public string p_ranked2;
    public string p_fish_name;
    public string p_url;

    public GameObject PicObject;

    private bool isLoad;

    void Start()
    {
        isLoad = false;
    }

    // The card is filled on the list's prefab before the list clones it, so the clone shows its values again here.
    void Update()
    {
        if (!gameObject.active)
            return;

        ShowInfo();

        if (!isLoad)
        {
            StartCoroutine(getImg(p_url));
            isLoad = true;
        }
    }

    public void InfoSetting(string nickName, string fish_length, string ranked, string ranked2, string fish_name, string url)
    {
        p_nickName = nickName;
        p_fish_length = fish_length;
        p_ranked = ranked;
        p_ranked2 = ranked2;
        p_fish_name = fish_name;
        p_url = url;

        ShowInfo();
    }

    void ShowInfo()
    {
        int place = int.Parse(p_ranked2);

        firstBG.gameObject.active = (place == 1);
        secondBG.gameObject.active = (place == 2);
        thirdBG.gameObject.active = (place == 3);

        // The first three show their place, the others the share of anglers above them, as Tap_Rank shows the player's own.
        if (place < 4)
            rank.Text = p_ranked2;
        else
            rank.Text = "Top " + (double.Parse(p_ranked) * 100) + "%";

        id.Text = p_nickName;
        fishType.Text = p_fish_name;
        fishSize.Text = p_fish_length + "cm";
    }

    public IEnumerator getImg(string url)
    {
        WWW www = new WWW("https://graph.facebook.com/" + url + "/picture");

        yield return www;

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
