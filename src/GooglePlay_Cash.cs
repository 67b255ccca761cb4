/*
 * Starts Google Play in-app billing and credits the bought cash once a purchase is reported
 * successful. Cash_Value holds the pending tier index from 0 to 5: PurchaseButtonClick sets it
 * when it starts a purchase, and PurchaseSuccess reads it, picks the amount, then resets it to -1
 * so a repeat call credits nothing. Crediting posts JSON to map.php through AddAction, and logging
 * posts JSON to cash_info.php through CashLogStart; each then waits for the reply in a coroutine.
 */
using UnityEngine;
using System.Collections;


public class GooglePlay_Cash : MonoBehaviour {
	const int C_1k = 0; 
	const int C_3k = 1; 
	const int C_5k = 2; 
	const int C_10k = 3; 
	const int C_20k = 4; 
	const int C_50k = 5; 
	
	const int E_3k = 10; 
	const int E_5k = 11; 
	const int E_10k = 12; 
	const int E_20k = 13; 
	const int E_50k = 14; 

	public PlayerManager pm;
	/// <summary>
	/// -1 means no pending purchase, and any value outside 0 to 5 falls to the default case of
	/// PurchaseSuccess.
	/// </summary>
	public int Cash_Value = -1;

	// Use this for initialization
	void Start () {
		
		GameObject go_pm = GameObject.FindGameObjectWithTag("PlayerManager");
		pm = (PlayerManager)go_pm.GetComponent("PlayerManager");
		
		// Picks the billing key by the Country field of the UID object's UID_Info; if the UID
		// object is missing, this line throws.
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
		{
			GoogleIAB.init ("YOUR_GOOGLE_PLAY_PUBLIC_KEY_ENG");
		}else
		{
			GoogleIAB.init ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		}
	}
	
	public void ReleaseService()
	{
		Application.Quit();
	}
	
	public void ClearCashValue()
	{
		Cash_Value = -1;
	}
	
	public void PurchaseCall(string pay)
	{		
		// Only starts the store purchase and leaves Cash_Value as it is. The event products also
		// save event_purchase = "true" in PlayerPrefs before the outcome is known.
		switch(pay)
		{	
			case "cash10":
				GoogleIAB.purchaseProduct("cash10");
				break;
			
			case "cash30":
			    GoogleIAB.purchaseProduct("cash30");
				break;
			
			case "cash50":
				GoogleIAB.purchaseProduct("cash50");				
				break;
			
			case "cash100":
				GoogleIAB.purchaseProduct("cash100");				
				break;
			
			case "cash200":
				GoogleIAB.purchaseProduct("cash200");				
				break;
			
			case "cash600":
				GoogleIAB.purchaseProduct("cash600");
				break;

			case "cash15":
				PlayerPrefs.SetString("event_purchase","true");
				GoogleIAB.purchaseProduct("cash15");				
				break;
			
			case "cash25":
				PlayerPrefs.SetString("event_purchase","true");
				GoogleIAB.purchaseProduct("cash25");				
				break;
			
			
			case "cash50_event":
				PlayerPrefs.SetString("event_purchase","true");
				GoogleIAB.purchaseProduct("cash50_event");				
				break;
			
			case "cash100_event":
				PlayerPrefs.SetString("event_purchase","true");
				GoogleIAB.purchaseProduct("cash100_event");				
				break;
			
			
			case "cash250":
				PlayerPrefs.SetString("event_purchase","true");
				GoogleIAB.purchaseProduct("cash250");				
				break;
		}

	}
	
	public void PurchaseSuccess()
	{
		switch(Cash_Value)	
		{
			// Tier 0 credits E_3k, whose value is 10. For tier 1 the sequence is pm.AddCash(32), a
			// map.php post with my_cash "32", a log with purchase_code "1" and purchase_cash "32",
			// then Cash_Value back to -1.
			case C_1k:
					pm.AddCash(E_3k);
					AddCash(E_3k);
					// Must run before the reset, because the log uses Cash_Value as its purchase
					// code.
					CashLogStart(Cash_Value,E_3k);
					Cash_Value = -1;
				break;
			case 1:
					pm.AddCash(32);
			   		AddCash(32);
					CashLogStart(Cash_Value,32);
					Cash_Value = -1;
				break;
			case 2:
					pm.AddCash(57);
					AddCash(57);
					CashLogStart(Cash_Value,57);
					Cash_Value = -1;
				break;
			case 3:
					pm.AddCash(115);
					AddCash(115);
					CashLogStart(Cash_Value,115);
					Cash_Value = -1;
				break;
			case 4:
					pm.AddCash(235);
					AddCash(235);
					CashLogStart(Cash_Value,235);
					Cash_Value = -1;
				break;
			case 5:
					pm.AddCash(600);
					AddCash(600);
					CashLogStart(Cash_Value,600);
					Cash_Value = -1;
				break;
			default:
				Cash_Value = -1;
				break;
		}
	}
	
	
	void AddCash(int cash)
	{
        // Both branches post the same request, so the sign of pm.hasCash does not change the
        // result.
        if(pm.hasCash<0)
			{
				Hashtable action = new Hashtable();			
				AddAction(action,0,0,cash,0,0);
			}else
			{
				Hashtable action = new Hashtable();			
				AddAction(action,0,0,cash,0,0);				
			}
	}

	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		ArrayList actions = new ArrayList();
		actions.Add(action);
	    		
		Hashtable jsonParsing = new Hashtable();
		
		
		// Every field is sent as a string, and only my_cash is nonzero when called from AddCash;
		// actions holds one empty Hashtable.
		jsonParsing["my_level"] = "" + levelUp;
		jsonParsing["my_gold"] = "" + getCoin;
		jsonParsing["my_cash"] = "" + getCash;
		jsonParsing["my_fish"] = "" + getFish;
		jsonParsing["my_exp"] = "" + getExp;			
		jsonParsing["actions"] = actions;
			
		string jsonStr2 = MiniJSON.jsonEncode(jsonParsing);
		
		byte[] postData2 = System.Text.Encoding.UTF8.GetBytes(jsonStr2);
		string url = pm.dioUrl + "map.php?day_id="+ pm.dayId;
	
		Hashtable headers2 = new Hashtable();
		headers2.Add ("Content-Type", "application/json");
		headers2.Add ("Content-Length", postData2.Length);	
		WWW www = new WWW (url, postData2, headers2);		
		
		StartCoroutine (WaitRoutineOfAddAction(www));
		
		// The JSON bytes were already built, so removing the action here does not change the
		// request.
		actions.Remove(action);
	}	
	
	public IEnumerator WaitRoutineOfAddAction(WWW www){
		
		yield return www;
		// The request is disposed only when it succeeds and the server answers exactly "1".
		if (www.error == null){
			if(www.text != "1") {				
			}else{
				
				www.Dispose();
				
			}
		}
		
	}
	
	void CashLogStart(int type, int cash_value)
	{	
		
	 	GameObject gm = GameObject.Find("UID");
		UID_Info info = (UID_Info)gm.GetComponent("UID_Info");

		Hashtable jsonParsing = new Hashtable();
		ArrayList actions = new ArrayList();
		
		actions.Add(jsonParsing);
		
		
	
		jsonParsing["day_id"] = info.dayId;
		jsonParsing["tele_type"] = "GOOGLE";
		jsonParsing["purchase_code"] = "" + type;
		
		jsonParsing["purchase_cash"] = "" + cash_value;
		
		
		string jsonStr2 = MiniJSON.jsonEncode(jsonParsing);
		
		byte[] inst = System.Text.Encoding.UTF8.GetBytes(jsonStr2);		
		
		string url = info.url + "cash_info.php"; 			
				
		Hashtable headers2 = new Hashtable();
		
		headers2.Add ("Content-Type", "application/json");
		
		headers2.Add ("Content-Length", inst.Length);
		
		WWW www = new WWW (url, inst, headers2);			
		
		StartCoroutine (CashBuyLog(www));
		
		actions.Remove(jsonParsing);
		
		
	}
	
	public IEnumerator CashBuyLog(WWW www){
		
		yield return www;
		
		if (www.error != null) {
		
			CashBuyLog(www);
		}else{
		
			if(www.text == "0")
			{
			   CashBuyLog(www);
			}
		
						
		
		}
		
		www.Dispose();
		
	}
	
	
	
}
