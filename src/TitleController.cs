/*
 * Shows the title image and name of the player, or of the friend in the scene named LevelFriend,
 * fetched on Start and on each Refresh call.
 */
using UnityEngine;
using System.Collections;

public class TitleController : MonoBehaviour 
{
	public GameObject TitleImg;
	public SpriteText TitleName;
	
	void Start()
	{
		Refresh();
	}
	
	public void Refresh()
	{
        if (Application.loadedLevelName == "LevelFriend")
        {
            GameObject ouid = GameObject.Find("UID");
            UID_Info uinfo = ouid.GetComponent<UID_Info>();

            StartCoroutine(getTitle(uinfo.url, uinfo.fid));
        }
        else
        {
            GameObject ouid = GameObject.Find("UID");
            UID_Info uinfo = ouid.GetComponent<UID_Info>();

            StartCoroutine(getTitle(uinfo.url, uinfo.dayId));
        }
	}
	
	public IEnumerator getTitle(string url, string dayid)
	{
        WWW www = new WWW(url + "achievement.php?day_id=" + dayid + "&mode=user");
		
		yield return www;
		
		Hashtable data = new Hashtable();
		
		if (www.error != null)
		{
			www.Dispose();
			yield break;
		}
		else if(www.text == "0")
		{
			// A reply of 0 means no title, so the whole object is removed; Unity defers the
			// destroy, so the Dispose below still runs.
			Destroy(this.gameObject);
		}
		else
		{
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			Hashtable data2 = data["My_achieve"] as Hashtable;
			
			string achievement_id = data2["achievement_list_id"] as string;
			string achievement_title = data2["achievement_title"] as string;
			
			Texture achieveImage ;
			
			// Ids below 10 get a leading zero: 7 loads Title07 and 12 loads Title12; a non-numeric
			// id throws.
			if (int.Parse (achievement_id) < 10)
			{
                achieveImage = Resources.Load("FishGame/TitleIMG/Title0" + achievement_id, typeof(Texture)) as Texture;
			}
			else
			{
                achieveImage = Resources.Load("FishGame/TitleIMG/Title" + achievement_id, typeof(Texture)) as Texture;
			}
			
			TitleImg.renderer.material.mainTexture = achieveImage;
			TitleName.Text = achievement_title;
		}
		
		www.Dispose();
	}
}
