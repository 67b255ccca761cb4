/*
 * Runs the "finish the trade now for cash" popup: it compares the player's cash with the
 * immediate-finish price from the TimeCalc on Remain_Trade_Time, asks the server to end the
 * exchange, and on success credits the imported goods and closes the trade windows. Immediately is
 * a coroutine that repeats the cash check itself before sending anything, and it stores the
 * decoded reply in fields that its later steps read. AddAction posts a JSON batch holding one
 * action to map.php and passes the request to WaitRoutineOfAddAction, which waits for it and
 * disposes it. A tutorial hint for step "TQ_016" is checked 0.3 seconds after Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class Trade_immediately : MonoBehaviour {

	/// <summary>
	/// These three fields are filled from the server reply in Immediately; an is_finish of "N"
	/// means the server did not finish the trade.
	/// </summary>
	private string is_finish;
	private string import_type;
	private string import_count;
	private string remain_time;
	private Hashtable test;
	public SpriteText warning_msg;
	private GameObject objpm;
	private PlayerManager pm;

	
	// Use this for initialization
	void Start () {
		Invoke("TutorialCheck",0.3f);
		
	}

	/// <summary>
	/// Shows Warning_NoCash when hasCash is below the price, otherwise starts Immediately. For
	/// example, hasCash 40 against a price of 50 shows only the warning.
	/// </summary>
	private void ConditionCheck() {
															
			GameObject pmobj = GameObject.Find ("PlayerManager");
			PlayerManager pm = pmobj.GetComponent<PlayerManager> ();
			GameObject timeobj = GameObject.Find ("Remain_Trade_Time");
			TimeCalc tc = timeobj.GetComponent<TimeCalc>();
				if (pm.hasCash < tc.ImmediatelyCash()) {
					GameObject errorobj = Instantiate (Resources.Load ("Trade/Warning_NoCash")) as GameObject;
				} else {
						StartCoroutine (Immediately ());
					}
		}

	public void ChangeMsg(string msg)
	{
		warning_msg.Text = msg;
	}
			
	public IEnumerator Immediately() {
		objpm = GameObject.Find ("PlayerManager");
		pm = objpm.GetComponent<PlayerManager> ();
		GameObject timeobj = GameObject.Find ("Remain_Trade_Time");
		TimeCalc tc = timeobj.GetComponent<TimeCalc>();

		if (pm.hasCash < tc.ImmediatelyCash()) {
			GameObject errorobj = Instantiate (Resources.Load ("Trade/Warning_NoCash")) as GameObject;
		} else {
			GameObject ouid = GameObject.Find ("UID");
			UID_Info uinfo = ouid.GetComponent<UID_Info> ();
			// A GET request carrying the day id, immediately=Y and the cash price; the coroutine
			// resumes once the download completes.
			WWW www = new WWW (uinfo.url + "market_exchange_end.php?day_id=" + uinfo.dayId + "&immediately=Y&cash=" + tc.ImmediatelyCash ());
			yield return www;
			Hashtable data = new Hashtable ();

			// On a network error it shows Warning_Error, disposes the request and stops before any
			// player state changes.
			if (www.error != null) {
				GameObject errorobj = Instantiate (Resources.Load ("Trade/Warning_Error")) as GameObject;
				www.Dispose ();
				yield break;
			} else {
				// The reply must hold all three keys; a missing key yields null from the
				// Hashtable, and ToString on it throws.
				data = MiniJSON.jsonDecode (www.text) as Hashtable;
				is_finish = data ["is_finish"].ToString ();
				import_type = data ["import_type"].ToString ();
				import_count = data ["import_count"].ToString ();
			}
			www.Dispose ();

			// Only "N" counts as failure; any other value follows the success path.
			if (is_finish == "N") {
				GameObject errorobj = Instantiate (Resources.Load ("Trade/Warning_Error")) as GameObject;
			
			} else {

				GameObject tradeobj = GameObject.Find ("TradeButtonWindow(Clone)");
				if (tradeobj) {
					TradeCondition tcon = tradeobj.GetComponent<TradeCondition>();
					// The trade button is restored through this window's TradeCondition before the
					// same window is destroyed further down.
					tcon.ShowTradeButton();
				} 
			

				// Cash is spent and the timer ended before the goods are credited. An import_type
				// of "coin" adds import_count coins; any other type adds that count through both
				// AddFishBG and AddFish, so "fish" with "300" calls each with 300.
				pm.UseCash (tc.ImmediatelyCash());
				tc.EndTimer ();

				if (import_type == "coin") {
					pm.AddCoin (int.Parse (import_count));
				} else {
					pm.AddFishBG (int.Parse (import_count));
					pm.AddFish (int.Parse (import_count));
				}						

				GameObject shipeffect = Instantiate (Resources.Load ("Trade/TradeShipIn")) as GameObject;
				GameObject wowgood = Instantiate (Resources.Load ("Trade/Warning_Congratration")) as GameObject;


				if (GameObject.Find ("InformationBg_Harbor")) {
					GameObject.Find ("InformationBg_Harbor").gameObject.SetActiveRecursively (false);
				}

				if (GameObject.Find ("TradeButtonWindow(Clone)")) {
					Destroy (GameObject.Find ("TradeButtonWindow(Clone)").gameObject);
				}

				if (GameObject.Find ("TradeWindow(Clone)")) {
					Destroy (GameObject.Find ("TradeWindow(Clone)").gameObject);
				}
			

				// The popup's parent is removed last, after every other window lookup has run.
				Destroy (this.gameObject.transform.parent.gameObject);
			}
			
		}
	}



	/// <summary>
	/// Wraps the single action in a list and sends it with the level, coin, cash, fish and exp
	/// values as strings. The JSON is encoded to UTF-8 bytes before the request is built, so
	/// removing the action from the list afterwards leaves the sent body unchanged.
	/// </summary>
	private void AddAction(Hashtable _action,int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
	{
		GameObject obj = GameObject.Find ("UID");
		UID_Info uinfo = obj.GetComponent<UID_Info>();
		
		Hashtable action = _action;
		int levelup = _levelUp;
		int getcoin = _getCoin;
		int getcash = _getCash;
		int getfish = _getFish;
		long getexp = _getExp;
		
		ArrayList actionList = new ArrayList();
		actionList.Add(action);
		
		Hashtable sendData = new Hashtable ();
		sendData ["my_level"] = levelup.ToString ();
		sendData ["my_gold"] = getcoin.ToString ();
		sendData ["my_cash"] = getcash.ToString ();
		sendData ["my_fish"] = getfish.ToString ();
		sendData ["my_exp"] = getexp.ToString ();
		sendData ["actions"] = actionList;
		
		string requestString = MiniJSON.jsonEncode (sendData);
		Debug.Log ("Request : " + requestString);
		byte[] bytes=Encoding.UTF8.GetBytes(requestString);
		string url = uinfo.url + "map.php?day_id=" + uinfo.dayId;
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type","application/json");
		headers.Add("Content-Length",bytes.Length);
		
		WWW www = new WWW (url, bytes, headers);
		StartCoroutine (WaitRoutineOfAddAction (www));
		
		actionList.Remove (action);
	}

	/// <summary>
	/// Waits for the map.php request, logs the reply text when there is no error, and disposes the
	/// request on every path.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction( WWW www) {
		yield return www;
	
		if (www.error != null) {
			www.Dispose();
		} else {
			Debug.Log("Add Action Response : "+www.text);
			if(www.text != "1")
			{
				www.Dispose();

			}
			else
			{
				www.Dispose();
			}
			
		}
	}
	
	private void TutorialCheck()
	{
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		// Acts only when the tutorial step is "TQ_016" and a quest is active; the tooltip is
		// reused or created just as in the trade dialog.
		if(tm.TutorialReturn() == "TQ_016" && qm.isQuesting)
		{
			if(GameObject.Find("Tutorial_Message(Clone)") == null)
			{
				GameObject tooltipobj = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController tip = GameObject.Find ("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController> ();
			if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "ENG") {
				tip.ChangeText ("Press 'Cash' to finish trading right away");
				
			} else if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "CHN") {
				tip.ChangeText ("点击‘现金’按钮， 就完成贸易 ");
			}else
				tip.ChangeText("Cash버튼을 누르면 캐시를 소모하여 무역을 바로 종료할 수 있습니다.");
			
			
			// The pointer appears only if Button_immediately exists; it is parented to that button
			// at its x and y with z reduced by 15.
			if (GameObject.Find ("Button_immediately")) {
				tm.CircleOff();
				GameObject pointer = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
				pointer.transform.parent =  GameObject.Find("Button_immediately").gameObject.transform;
				pointer.transform.position = new Vector3(pointer.transform.parent.gameObject.transform.position.x,pointer.transform.parent.gameObject.transform.position.y,pointer.transform.parent.gameObject.transform.position.z-15);
			}
		}
	}
}
