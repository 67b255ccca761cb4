/*
 * Drives a level-up reward panel. On start it reads the player's level, picks coin, fish and cash
 * amounts from a table, and shows them in child labels. The player chooses one reward through a
 * click handler, which credits PlayerManager and posts the gain to the server. When that request
 * finishes, the panel's parent is destroyed. Separately, Start either spawns the mission starter
 * or begins polling the server for a mission check.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic; // Allows us to use Lists.

public class LevelClose : MonoBehaviour {
	private PlayerManager playerManager;
	/// <summary>
	/// All three amounts stay 0 for any level the switch does not list, such as 1 or anything above
	/// 50.
	/// </summary>
	private int levelUpCoin = 0;
	private int levelUpFish = 0;
	private int levelUpCash = 0;
	private int level;
	/// <summary>
	/// Set by whichever click handler runs first, so only one of the three rewards is granted per
	/// panel.
	/// </summary>
	private bool rewardClaimed = false;
	
	void Start(){
		GameObject ObjectPM = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = ObjectPM.GetComponent<PlayerManager>();
		int level = playerManager.level;
		// The mission starter prefab is created only when this panel's parent is the level 6
		// instance and no starter exists yet. Otherwise, levels above 6 start polling through
		// MissionCheck.
		if(this.transform.parent.gameObject.name == "Level_6(Clone)" && GameObject.FindGameObjectWithTag("MissionStarter") == null) {
			GameObject missionstarter = Instantiate(Resources.Load("Mission/Prefab/MissionStarter")) as GameObject;
		} else if(level > 6) {
				StartCoroutine(MissionCheck());
		}
		// Example: level 12 sets 3500 coins, 100 fish and 2 cash. Every level from 40 through 50
		// sets 9000, 450 and 6.
		switch(level){
			case 2: levelUpCoin = 2500; levelUpFish = 50; levelUpCash = 1; break;
			case 3: levelUpCoin = 2500; levelUpFish = 50; levelUpCash = 1; break;
			case 4: levelUpCoin = 2500; levelUpFish = 50; levelUpCash = 1; break;
			case 5: levelUpCoin = 2500; levelUpFish = 50; levelUpCash = 1; break;
			case 6: levelUpCoin = 2500; levelUpFish = 50; levelUpCash = 1; break;
			
			case 7: levelUpCoin = 3000; levelUpFish = 60; levelUpCash = 1; break;
			case 8: levelUpCoin = 3000; levelUpFish = 60; levelUpCash = 1; break;
			case 9: levelUpCoin = 3000; levelUpFish = 60; levelUpCash = 1; break;
			
			case 10: levelUpCoin = 3500; levelUpFish = 100; levelUpCash = 2; break;
			case 11: levelUpCoin = 3500; levelUpFish = 100; levelUpCash = 2; break;
			case 12: levelUpCoin = 3500; levelUpFish = 100; levelUpCash = 2; break;
			
			case 13: levelUpCoin = 3550; levelUpFish = 110; levelUpCash = 2; break;
			case 14: levelUpCoin = 3550; levelUpFish = 110; levelUpCash = 2; break;
			
			case 15: levelUpCoin = 3600; levelUpFish = 120; levelUpCash = 2; break;
			case 16: levelUpCoin = 3600; levelUpFish = 120; levelUpCash = 2; break;
			
			case 17: levelUpCoin = 3650; levelUpFish = 130; levelUpCash = 2; break;
			case 18: levelUpCoin = 3650; levelUpFish = 130; levelUpCash = 2; break;
			
			case 19: levelUpCoin = 3700; levelUpFish = 140; levelUpCash = 2; break;
			case 20: levelUpCoin = 3700; levelUpFish = 140; levelUpCash = 2; break;
			
			case 21: levelUpCoin = 3750; levelUpFish = 160; levelUpCash = 3; break;
			case 22: levelUpCoin = 3750; levelUpFish = 160; levelUpCash = 3; break;
			
			case 23: levelUpCoin = 3800; levelUpFish = 180; levelUpCash = 3; break;
			case 24: levelUpCoin = 3800; levelUpFish = 180; levelUpCash = 3; break;
			
			case 25: levelUpCoin = 3850; levelUpFish = 200; levelUpCash = 3; break;
			case 26: levelUpCoin = 3850; levelUpFish = 200; levelUpCash = 3; break;
			
			case 27: levelUpCoin = 3900; levelUpFish = 220; levelUpCash = 3; break;
			case 28: levelUpCoin = 3900; levelUpFish = 220; levelUpCash = 3; break;
			
			case 29: levelUpCoin = 3950; levelUpFish = 240; levelUpCash = 3; break;
			
			case 30: levelUpCoin = 3950; levelUpFish = 240; levelUpCash = 4; break;
			case 31: levelUpCoin = 4500; levelUpFish = 280; levelUpCash = 4; break;
			case 32: levelUpCoin = 5000; levelUpFish = 280; levelUpCash = 4; break;
			case 33: levelUpCoin = 5500; levelUpFish = 320; levelUpCash = 4; break;
			case 34: levelUpCoin = 6000; levelUpFish = 320; levelUpCash = 4; break;
			case 35: levelUpCoin = 6500; levelUpFish = 360; levelUpCash = 5; break;
			case 36: levelUpCoin = 7000; levelUpFish = 360; levelUpCash = 5; break;
			case 37: levelUpCoin = 7500; levelUpFish = 400; levelUpCash = 5; break;
			case 38: levelUpCoin = 8000; levelUpFish = 400; levelUpCash = 5; break;
			case 39: levelUpCoin = 8500; levelUpFish = 450; levelUpCash = 5; break;
			
			case 40: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 41: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 42: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 43: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 44: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 45: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 46: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 47: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 48: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 49: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
			case 50: levelUpCoin = 9000; levelUpFish = 450; levelUpCash = 6; break;
		}
		// Each label is optional. A missing child is skipped, so the panel works with any subset
		// of the three texts.
		if(transform.FindChild("CoinText")) {
			SpriteText CoinText = (SpriteText)transform.FindChild("CoinText").GetComponent("SpriteText");
			CoinText.Text = levelUpCoin.ToString();
		}
		if(transform.FindChild("FishText")) {
			SpriteText FishText = (SpriteText)transform.FindChild("FishText").GetComponent("SpriteText");
			FishText.Text = levelUpFish.ToString();
		}
		if(transform.FindChild("CashText")) {
			SpriteText CashText = (SpriteText)transform.FindChild("CashText").GetComponent("SpriteText");
			CashText.Text = levelUpCash.ToString();
		}
	}
	
	void ClickButtonCoin(){
		if(rewardClaimed) return;
		rewardClaimed = true;
		playerManager.AddCoin(levelUpCoin);
		Hashtable hashaction = new Hashtable();
		AddAction(hashaction, 1, levelUpCoin, 0, 0, 0);
	}
	
	void ClickButtonFish(){
		if(rewardClaimed) return;
		rewardClaimed = true;
		// Fish is credited twice over, through both AddFishBG and AddFish, before the server
		// report.
		playerManager.AddFishBG(levelUpFish);
		playerManager.AddFish(levelUpFish);
		Hashtable hashaction = new Hashtable();
		AddAction(hashaction, 1, 0, 0, levelUpFish, 0);
	}
	
	void ClickButtonCash(){
		if(rewardClaimed) return;
		rewardClaimed = true;
		playerManager.AddCash(levelUpCash);
		Hashtable hashaction = new Hashtable();
		AddAction(hashaction, 1, 0, levelUpCash, 0, 0);
	}
	
	/// <summary>
	/// Builds a JSON body that holds the gains as strings, my_level as given by the caller (1 from
	/// every handler here) and the action list. It then POSTs this to map.php with the player's day
	/// id. WaitRoutineOfAddAction handles the reply.
	/// </summary>
	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		ArrayList ActionArray = new ArrayList();
		ActionArray.Add(action); 
		
		var data = new Hashtable();
		data["my_level"] = levelUp.ToString();
		data["my_gold"] = getCoin.ToString();
		data["my_cash"] = getCash.ToString();
		data["my_fish"] = getFish.ToString();
		data["my_exp"] = getExp.ToString();
		data["actions"] = ActionArray;
		string json = MiniJSON.jsonEncode(data);
		
		var jsonData = Encoding.UTF8.GetBytes(json);
		
		string url;
		url = playerManager.dioUrl +"map.php?day_id="+playerManager.dayId;
		var headers = new Hashtable();
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", jsonData.Length);
		WWW www = new WWW(url, jsonData, headers);
		StartCoroutine(WaitRoutineOfAddAction(www));
		
		// The body was already encoded to a string, so removing the action here does not change
		// what is sent.
		ActionArray.Remove(action);
	}
	
	/// <summary>
	/// Polls mission_check.php. On a network error, or a reply of exactly "0", it schedules
	/// ReStartCheck one second later, which starts this coroutine again. Any other reply ends the
	/// polling.
	/// </summary>
	public IEnumerator MissionCheck() {
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		WWW www = new WWW(uinfo.url + "mission_check.php?day_id=" + uinfo.dayId);
		
		yield return www;
		if(www.error != null) {
			Invoke("ReStartCheck", 1.0f);
		}
		else {
			if(www.text == "0") {
				Invoke("ReStartCheck", 1.0f);
			}
		}
		www.Dispose();
	}
	
	void ReStartCheck() {
		StartCoroutine(MissionCheck());
	}
	
	/// <summary>
	/// Every branch disposes the request and destroys the panel's parent. The panel therefore
	/// closes once the server answers, whatever the answer was.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		// ダウンロード完了まで待機
		yield return www;
		
		// エラーチェック
		if (www.error == null) {
			if(www.text != "1") {
				www.Dispose();
				Destroy(this.transform.parent.gameObject);
			} else {
				www.Dispose();
				Destroy(this.transform.parent.gameObject);
			}
		} else {
			www.Dispose();
			Destroy(this.transform.parent.gameObject);
		}
	}
}
