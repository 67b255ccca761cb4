/*
 * Mirrors the player's coin, cash, fish, experience, level and warehouse counts, copied in
 * StartInit from the PlayerManager object along with the url, uid and day id from the UID object.
 * AddAction adds a friend-map reward to the local coin and fish, then posts it as JSON to
 * friend_help.php for the current friend. A coroutine raises q_add_friend when that request ends,
 * and FalseFriend lowers it. StartInit must run first.
 */
using UnityEngine;
using System.Collections;

public class PlayerManagerC : MonoBehaviour {
	
	public string uid;	
	public int hasCoin;
	public int hasCash;
	public int hasFish;
	public long currentExperience;
	public int level;
	public int hasWarehouse;
	public string day_id;
	public bool q_add_friend = false;
	
	PlayerManager playerManager;
	
	ArrayList actions = new ArrayList();

	UID_Info uidinfo;
	FriendMapManager fmm;

	string dioUrl;


	void Start () {
		gameObject.name = "PlayerManagerC";
	}
	
	
	public void StartInit()
	{
		uidinfo = (UID_Info)GameObject.Find("UID").GetComponent("UID_Info");
		dioUrl = uidinfo.url;
		uid	= uidinfo.Uid;
		day_id =  uidinfo.dayId;
		
		playerManager = (PlayerManager)GameObject.Find("PlayerManager").GetComponent("PlayerManager");
		
		hasCoin = playerManager.hasCoin;
		hasCash = playerManager.hasCash;
		hasFish = playerManager.hasFish;
		currentExperience = playerManager.currentExperience;
		level = playerManager.level;
		hasWarehouse = playerManager.hasWarehouse;
		
	}
	
	
	public void AddAction(string item_id, long map_id, int getCoin, int getFish) {
		
		// Looked up on each call so that fmm.fid names the friend whose map is being helped.
		fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
		
		hasCoin = hasCoin + getCoin;
		hasFish = hasFish + getFish;
		
		// jsonstring structure
		{
		Hashtable jsonobj = new Hashtable();
		// day_id is null until StartInit runs, and ToString would then throw.
		jsonobj["my_id"] = day_id.ToString();		
		jsonobj["my_gold"] = getCoin.ToString();									// 主角金幣
		jsonobj["my_fish"] = getFish.ToString();
		// Only gold and fish carry values; cash, level and exp are always sent as zero.
		jsonobj["my_cash"] = "0";
		jsonobj["my_level"] = "0";
		jsonobj["my_exp"] = "0";
		jsonobj["item_id"] = item_id;														// 好友地圖需求
		jsonobj["map_id"] = map_id;															// 好友地圖需求
		jsonobj["before"] = 5;
		string jsonString = MiniJSON.jsonEncode(jsonobj);

		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		string dataUrl = dioUrl+"friend_help.php?fid="+fmm.fid;
		Hashtable postHeader = new Hashtable();
		postHeader.Add("Content-Type","application/json");
		postHeader.Add("Content-Length",postData.Length);
		WWW www = new WWW(dataUrl,postData,postHeader);
		StartCoroutine(WaitRoutine(www));	
		}
	}
		

	IEnumerator WaitRoutine(WWW www)
	{
		// Waits for the request to end; its response is never read before disposal.
		yield return www;
			
		www.Dispose();
		q_add_friend = true;
	}

	
	public void AddCoin(int _coin) {
		hasCoin += _coin;
	}

	public void AddFish(int _fish) {
		hasFish += _fish;
	}

	public void FalseFriend () {
		q_add_friend = false;
	}
}
