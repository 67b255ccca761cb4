/*
 * Fetches the ranking each time StartGetRank runs, fills the player's own rank texts, then adds
 * one card per All_Rank entry to the scroll list. The decoded Hashtable is read twice, My_Rank for
 * the header and All_Rank for the list, and both turn fish ids into display names with the same
 * lookup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tap_Rank : MonoBehaviour 
{
	public UIScrollList ScrollList;
	public FishRankCard_Init frc;
	
	public ArrayList messageList;
	
	private string m_is_empty;
	
	private GameObject ouid;
	/// <summary>
	/// Kept across rows and calls, so a fish name not in the lookup keeps the previous row's text.
	/// </summary>
	private string fish_name_change;
	
	public SpriteText MyRank;
	public SpriteText MyFishType;
	public SpriteText MyFishSize;
	
	public GameObject Message1;
	public GameObject Message2;
	
	public void StartGetRank()
	{
		StartCoroutine(getAllRank());
	}
	
	public IEnumerator getAllRank()
	{
		// Old cards are cleared before the request, so a reload never doubles the list.
		ScrollList.ClearList(true);
		ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();	
		WWW www = new WWW(uinfo.url + "yacht_ranking.php?day_id="+uinfo.dayId);
		yield return www;
		
		Hashtable data = new Hashtable();
		
		// A failed request shows the connection error prefab and ends without touching texts or
		// list.
		if (www.error != null)
		{
			GameObject messagelistempty = GameObject.Instantiate(Resources.Load("Ranking/Prefab/Ranking_ConnError"))	as GameObject;
			www.Dispose();
			yield break;
		}
		
		data = MiniJSON.jsonDecode(www.text) as Hashtable;	
		if (data == null)
		{
			www.Dispose();
			yield break;
		}
		Hashtable data2 = data["My_Rank"] as Hashtable;
		
		// When My_Rank is the string null, data2 is null and only fallback texts are set: one set
		// for ENG, another for every other country.
		if (data["My_Rank"] as string == "null")
		{
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
			{
				MyRank.Text = "no rank";
				MyFishType.Text = "";
				MyFishSize.Text = "";
			}
			else{
				MyRank.Text = "순위 없음";
				MyFishType.Text = "낚시로 물고기를 낚아 보세요";
				MyFishSize.Text = "";
			}
		}
		else
		{
			string nick_name  = data2["nick_name"] as string;
			string fish_name  = data2["fish_name"] as string;
			string fish_length = data2["fish_length"] as string;
			string ranked = data2["ranked"] as string;
			
			string ranked2 = data2["ranked2"] as string;
			
			if(fish_name == "Trash01")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
				
			}
			else if(fish_name == "Trash02")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
			}
			else if(fish_name == "Trash03")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
			}
			else if(fish_name == "Fish01")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Boarfish";
				}
				else{
					fish_name_change = "줄돔";
				}
			}
			else if(fish_name == "Fish02")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "FlatFish";
				}
				else{
					fish_name_change = "광어";
				}
			}
			else if(fish_name == "Fish03")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Porgy";
				}
				else{
					fish_name_change = "우럭";
				}
			}
			
			// ranked2 is the position; below 4, ENG gets an ordinal such as 2nd and other
			// countries a counter text.
			if (int.Parse(ranked2) < 4)
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					if(int.Parse(ranked2) == 1)
					{
						MyRank.Text = ranked2 + "st.";
					}
					else if(int.Parse(ranked2) == 2)
					{
						MyRank.Text = ranked2 + "nd.";
					}
					else
					{
						MyRank.Text = ranked2 + "rd.";
					}
				}
				else{
					MyRank.Text = ranked2 + "등";
				}
			}
			
			else
			{
				// From position 4 the percent is shown instead: ranked 0.25 gives Top 25%.
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					MyRank.Text = "Top "+((double.Parse(ranked))*100)+"%";
				}
				else{
					MyRank.Text = "상위 "+((double.Parse(ranked))*100)+"%";
				}
			}
			MyFishType.Text = fish_name_change;
			MyFishSize.Text = fish_length + "cm";
		}
		

		www.Dispose();
		
		
		if (data != null)
		{
			// A missing All_Rank ends here and leaves Message1 and Message2 active; they are
			// hidden only when a list exists.
			messageList = data["All_Rank"] as ArrayList;
			if (messageList == null)
			{
				yield break;
			}
			Message1.active = false;
			Message2.active = false;
		}

		for (int i=0;i<messageList.Count;i++)
		{
			Hashtable mi = messageList[i] as Hashtable;
			string nick_name  = mi["nick_name"] as string;
			string fish_name  = mi["fish_name"] as string;
			string fish_length  = mi["fish_length"] as string;
			string ranked  = mi["ranked"] as string;
			
			string ranked2  = mi["ranked2"] as string;
			
			string picture  = mi["picture"] as string;
			
			if(fish_name == "Trash01")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
				
			}
			else if(fish_name == "Trash02")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
			}
			else if(fish_name == "Trash03")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Trash";
				}
				else{
					fish_name_change = "쓰레기";
				}
			}
			else if(fish_name == "Fish01")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Boarfish";
				}
				else{
					fish_name_change = "줄돔";
				}
			}
			else if(fish_name == "Fish02")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "FlatFish";
				}
				else{
					fish_name_change = "광어";
				}
			}
			else if(fish_name == "Fish03")
			{
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					fish_name_change = "Porgy";
				}
				else{
					fish_name_change = "우럭";
				}
			}
			
			// The card is filled on the loaded prefab itself, and that prefab is passed to
			// CreateItem for each row.
			GameObject Card_Item = Resources.Load("FishGame/ItemContainer_Rank") as GameObject;
			frc = Card_Item.gameObject.transform.FindChild("TitleCard").GetComponent<FishRankCard_Init>();
			frc.InfoSetting(nick_name, fish_length, ranked, ranked2, fish_name_change, picture);
			ScrollList.CreateItem(Card_Item);
		}
		
	}
}
