/*
 * Rebuilds a scroll list of achievement cards from the server each time ReloadTitle runs,
 * destroying the cards made by the last run first. The scene named Level sends the player's dayId;
 * any other scene sends the friend's fid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tap_Title : MonoBehaviour 
{
	public UIScrollList ScrollList;
	public FishTitleCard_Init frc;
	
	public ArrayList messageList;

    public GameObject ItemContainer;

    public GameObject Delete1;
    public GameObject Delete2;

    private GameObject ouid;
    /// <summary>
    /// Cards this component instantiated; Start creates the list, so ReloadTitle must not run
    /// before Start.
    /// </summary>
    private List<GameObject> m_itemList;
	
	/// <summary>
	/// Holds the last user_yn that was not the string null and is passed to each later card: rows
	/// with A then null both get A. It also carries over between reloads.
	/// </summary>
	private string isUseTitle;

    private WWW www;

    void Start ()
    {
        m_itemList = new List<GameObject>();
    }
	
	public void ReloadTitle()
	{
        if (m_itemList.Count > 0)
        {
            foreach (GameObject go in m_itemList)
            {
                Destroy(go);
            }
            m_itemList.Clear();
        }
        
        ScrollList.ClearList(true);
		
		if (Application.loadedLevelName == "Level")
		{
			ouid = GameObject.Find("UID");
			UID_Info uinfo = ouid.GetComponent<UID_Info>();
			
			www = new WWW(uinfo.url + "achievement.php?day_id="+uinfo.dayId+"&mode=all");
		}
		else
		{
			ouid = GameObject.Find("UID");
			UID_Info uinfo = ouid.GetComponent<UID_Info>();
			www = new WWW(uinfo.url + "achievement.php?day_id="+uinfo.fid+"&mode=all");
		}
		
		StartCoroutine(getAllRank(www));
	}
	
	public IEnumerator getAllRank(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			Hashtable data = MiniJSON.jsonDecode(www.text) as Hashtable;
			applyAchievements(data);
		}

		www.Dispose();
	}

	private void applyAchievements(Hashtable data)
	{
		if (data != null)
		{
			messageList = data["All_Achieve"] as ArrayList;
			
			// A reply without All_Achieve shows the connection error prefab and leaves Delete1 and
			// Delete2 active.
			if (messageList == null)
			{
				GameObject messagelistempty = GameObject.Instantiate(Resources.Load("Ranking/Prefab/Ranking_ConnError"))	as GameObject;
				return;
			}
            
            Delete1.active = false;
            Delete2.active = false;
            
            Debug.Log("2");
			for (int i=0;i<messageList.Count;i++)
			{
				Hashtable mi = messageList[i] as Hashtable;
				string achievement_list_id = mi["achievement_list_id"] as string;
				string achievement_id = mi["achievement_id"] as string;
				string achievement_title = mi["achievement_title"] as string;
				string achievement_sub_title = mi["achievement_sub_title"] as string;
				string is_show = mi["is_show"] as string;
				string user_yn = mi["user_yn"] as string;
				
				if (user_yn != "null")
				{
					isUseTitle = user_yn;
				}
				
                GameObject Item = Instantiate(ItemContainer) as GameObject;
				frc = Item.transform.FindChild("TitleCard").GetComponent<FishTitleCard_Init>();
				frc.InfoSetting(achievement_list_id, achievement_id, achievement_title, achievement_sub_title, is_show, isUseTitle);
                ScrollList.CreateItem(Item);

                // Tracked so the next ReloadTitle can destroy it.
                m_itemList.Add(Item);
			}
		}
	}
}
