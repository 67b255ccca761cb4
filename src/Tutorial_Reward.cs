/*
 * Shows the reward popup at the end of the tutorial and grants its rewards. Start marks the
 * tutorial complete and hides the ship info panel. While any blocking panel or tagged object is
 * present, the popup is parked at a hidden y position and rechecked every 0.5 s. Setting must be
 * called to choose the portrait and store the coin, exp and cash amounts. Once isExit is true, a
 * later mouse release adds the rewards through PlayerManager, posts them as JSON to the server
 * through AddAction, clears the quest flag and destroys the popup.
 */
using UnityEngine;
using System;
using System.Collections;

public class Tutorial_Reward : MonoBehaviour 
{
	
	/// <summary>
	/// Portrait objects; Setting turns on just one of them, chosen by its Character index.
	/// </summary>
	public GameObject 	DUFF,LUCI,PETER,KIM;
	public SpriteText  	q_message;
	public SpriteText 	coin;
	public SpriteText 	exp;
	public SpriteText 	cash;
	/// <summary>
	/// True only when the latest check found no blocking panel; Update grants rewards only while it
	/// holds.
	/// </summary>
	public bool isExit;
	/// <summary>
	/// Counts Update frames in which the claim condition failed, so a release in the first two
	/// frames after spawning can't claim the reward.
	/// </summary>
	int touch;
	
	int 	coin_reward,cash_reward;
	long 	exp_reward;
		
	/// <summary>
	/// Passed to AddAction as the single entry of the posted actions list.
	/// </summary>
	Hashtable test;
	
	/// <summary>
	/// Waits for the request to finish. The response is inspected, and the request disposed, only
	/// when there was no error and the body is exactly "1".
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
       	yield return www;
		
        if(www.error == null)
        {
			if(www.text == "1")
			{
				www.Dispose();
			}
        }
    }
	
	/// <summary>
	/// Reschedules itself every 0.5 s while a blocker exists, keeping the popup at the hidden y
	/// position. The first check that finds none moves it into view, sets isExit and stops polling.
	/// </summary>
	void waitme()
	{
		if(GameObject.Find("PanelLevel(Clone)") != null || GameObject.Find("Level_4(Clone)") != null || GameObject.FindGameObjectWithTag("Event") != null || GameObject.Find("DailyBoard(Clone)") != null || GameObject.Find("Panel_Loading(Clone)") != null || GameObject.Find("Tutorial_Proceed(Clone)") != null || GameObject.Find("Level_5(Clone)") != null ||GameObject.Find("Level_6(Clone)") != null ||GameObject.Find("Level_2(Clone)") != null || GameObject.Find("Level_3(Clone)") != null  || GameObject.FindGameObjectWithTag("LevelUp") !=null)
		{
			gameObject.transform.position = new Vector3(-589.3617f, -1500.468f, -134.0244f);
			Invoke("waitme", 0.5f);
			isExit = false;
		}
		else
		{
			isExit = true;
			gameObject.transform.position = new Vector3(-589.3617f, -82.64362f, -134.0244f);
		}		
	}
	void Start()
	{
		touch = 0;
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		// Marks the tutorial complete before the popup decides whether to show.
		tm.TutorialComplete();
		// Same check as waitme, but it only hides the popup and starts polling; if nothing blocks,
		// the popup keeps its spawn position.
		if(GameObject.Find("PanelLevel(Clone)") != null || GameObject.Find("Level_4(Clone)") != null || GameObject.FindGameObjectWithTag("Event") != null || GameObject.Find("DailyBoard(Clone)") != null || GameObject.Find("Panel_Loading(Clone)") != null || GameObject.Find("Tutorial_Proceed(Clone)") != null || GameObject.Find("Level_5(Clone)") != null ||GameObject.Find("Level_6(Clone)") != null ||GameObject.Find("Level_2(Clone)") != null || GameObject.Find("Level_3(Clone)") != null || GameObject.FindGameObjectWithTag("LevelUp") !=null)
		{
			gameObject.transform.position = new Vector3(-589.3617f, -1500.468f, -134.0244f);
			Invoke("waitme", 0.5f);
			isExit = false;
		}
		else
			isExit = true;
		
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
		 	GameObject ship_info = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter ship_setter = ship_info.GetComponent<ShipInfoSetter>();
			ship_setter.HideMe();
		}
	}
	
	void Update () 
	{
		if(isExit && Input.GetMouseButtonUp(0) && touch >= 2)
		{

			TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
			QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
			PlayerManager pm = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
			
			// On CLEAR the rewards are granted and isQuesting is cleared, so the isQuesting block
			// below is skipped. Otherwise a talk window is spawned, and the rewards are still
			// granted below if a quest is active. Destroy takes effect at the end of the frame, so
			// the second check still runs in this call.
			if(tm.TutorialReturn() == "CLEAR")
			{
				pm.AddCoin(coin_reward);
				pm.AddExp(exp_reward);
				pm.AddCash(cash_reward);
				
				// The level and fish fields are posted as 0.
				AddAction(test, 0, coin_reward, cash_reward, 0, exp_reward);
				qm.isQuesting = false;
				
				Destroy(gameObject);
				
			}else {
				
				GameObject obj2 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				

			}
			if(qm.isQuesting)
			{
				pm.AddCoin(coin_reward);
				pm.AddExp(exp_reward);
				pm.AddCash(cash_reward);
				
				AddAction(test, 0, coin_reward, cash_reward, 0, exp_reward);
				qm.isQuesting = false;
				
				Destroy(gameObject);
			}
		}
		else
			touch ++;
		
	}
	
	public void Setting(int Character, string reward_message, int coin_count, long exp_count, int cash_count)
	{
		// Indexes 0 to 3 each show one portrait and hide the rest; any other value leaves all four
		// as they were.
		switch(Character)
		{
		case 0:
			 DUFF.active = true;
			LUCI.active = false;
			PETER.active = false;
			KIM.active = false;
			break;
		case 1:
			DUFF.active = false;
			 LUCI.active = true;
			PETER.active = false;
			KIM.active = false;
			break;
		case 2:
			DUFF.active = false;
			LUCI.active = false;
			 PETER.active = true;
			KIM.active = false;
			break;
		case 3:
			DUFF.active = false;
			LUCI.active = false;
			PETER.active = false;
			 KIM.active = true;
			break;
		}
		
		coin_reward = coin_count;
		cash_reward = cash_count;
		exp_reward = exp_count;
		
		q_message.Text = reward_message;
		// Appending "" converts the count to its decimal text, e.g. 150 is shown as "150".
		coin.Text 	= coin_count+"";
		exp.Text 	= exp_count+"";
		cash.Text 	= cash_count+"";

	}
	
	
	private void AddAction(Hashtable _action, int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
	{
		GameObject uid_info = GameObject.Find("UID");
		UID_Info uid = uid_info.GetComponent<UID_Info>();
		
		//	이제 action을 추가한다.
		Hashtable aa = _action;
		int uLevel = _levelUp;
		int uCoin = _getCoin;
		int uCash = _getCash;
		int uFish = _getFish;
		long uExp = _getExp;
		ArrayList ArrayAction = new ArrayList();
		ArrayAction.Add(aa);
		
		// Totals are sent as strings, e.g. coin 100 and exp 50 give my_gold "100" and my_exp "50".
		Hashtable user = new Hashtable();
		 user["my_level"] = uLevel.ToString();
		 user["my_gold"] = uCoin.ToString();
		 user["my_cash"] = uCash.ToString();
		 user["my_fish"] = uFish.ToString();
		 user["my_exp"] = uExp.ToString();
		 user["actions"] = ArrayAction;
		
		var json_string = MiniJSON.jsonEncode(user);
	    var postData = System.Text.Encoding.UTF8.GetBytes(json_string);
	    // The day id from UID_Info is sent as the day_id query parameter.
	    string url = uid.url + "map.php?day_id="+uid.dayId;
	    var headers = new Hashtable();
	    headers.Add("Content-Type", "application/json");
	    headers.Add("Content-Length", postData.Length);

	    var www = new WWW(url,postData,headers);
	
	    StartCoroutine(WaitRoutineOfAddAction(www));
		
		// The JSON is already encoded into postData, so removing the entry does not change the
		// request being sent.
		ArrayAction.Remove(aa);
	}
}
