/*
 * Runs purchases through an Android-side store dialog and credits cash once a purchase is reported
 * successful. popPurchaseDlg records the tier index from 0 to 5 in the private Cash_Value and
 * calls a Java method on Unity's current activity. PurchaseSuccess later reads that index, credits
 * pm and the server, logs the purchase and resets Cash_Value to -1. Because Cash_Value is private,
 * the dialog call is the only shown way to set a tier. Server crediting and logging post JSON to
 * map.php and cash_info.php, each followed by a coroutine that waits for the reply.
 */
using UnityEngine;
using System.Collections;

public class KT_Cash : MonoBehaviour {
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
	/// -1 means no pending tier, and PurchaseSuccess treats any value outside 0 to 5 as nothing to
	/// credit.
	/// </summary>
	int Cash_Value = -1;
	
	// Use this for initialization
	void Start () {
		GameObject go_pm = GameObject.FindGameObjectWithTag("PlayerManager");
		pm = (PlayerManager)go_pm.GetComponent("PlayerManager");

	}
	
	void ClearCashValue()
	{
		Cash_Value = -1;
	}
	
	public void popPurchaseDlg(int cash_type)
	{
		// A cash_type that matches no case leaves Cash_Value unchanged and opens no dialog.
		switch(cash_type)
		{
			case C_1k:
				Cash_Value = 0;
				// Each case fetches the currentActivity static from com.unity3d.player.UnityPlayer
				// and calls a Java method on it by name. This works only on Android, where that
				// class exists.
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("currentActivity");
        		obj.Call("_popPurchaseDlg1000");
				break;
			case C_3k:
				Cash_Value = 1;
				AndroidJavaClass jc3 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj3 = jc3.GetStatic<AndroidJavaObject>("currentActivity");
        		obj3.Call("_popPurchaseDlg3000");				
				break;
			case C_5k:
				Cash_Value = 2;
				AndroidJavaClass jc5 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj5 = jc5.GetStatic<AndroidJavaObject>("currentActivity");
        		obj5.Call("_popPurchaseDlg5000");
				break;
			case C_10k:
				Cash_Value = 3;
				AndroidJavaClass jc10 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj10 = jc10.GetStatic<AndroidJavaObject>("currentActivity");
        		obj10.Call("_popPurchaseDlg10000");			
				break;
			case C_20k:
				Cash_Value = 4;
				AndroidJavaClass jc20 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj20 = jc20.GetStatic<AndroidJavaObject>("currentActivity");
        		obj20.Call("_popPurchaseDlg20000");	
				break;
			case C_50k:
				Cash_Value = 5;
				AndroidJavaClass jc50 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obj50 = jc50.GetStatic<AndroidJavaObject>("currentActivity");
        		obj50.Call("_popPurchaseDlg50000");
				break;	
			// event items..
			case E_3k:
				 PlayerPrefs.SetString("event_purchase","true");
				Cash_Value = 1;
				AndroidJavaClass jce3 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obje3 = jce3.GetStatic<AndroidJavaObject>("currentActivity");
        		obje3.Call("_popPurchaseDlgHalf","cash15");				
				break;
			case E_5k:
				 PlayerPrefs.SetString("event_purchase","true");
				Cash_Value = 2;
				AndroidJavaClass jce5 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obje5 = jce5.GetStatic<AndroidJavaObject>("currentActivity");
        		obje5.Call("_popPurchaseDlgHalf","cash25");				
				break;
			case E_10k:
				 PlayerPrefs.SetString("event_purchase","true");
				Cash_Value = 3;
				AndroidJavaClass jce10 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obje10 = jce10.GetStatic<AndroidJavaObject>("currentActivity");
        		obje10.Call("_popPurchaseDlgHalf","cash50");				
				break;
			case E_20k:
				 PlayerPrefs.SetString("event_purchase","true");
				Cash_Value = 4;
				AndroidJavaClass jce20 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obje20 = jce20.GetStatic<AndroidJavaObject>("currentActivity");
        		obje20.Call("_popPurchaseDlgHalf","cash100");				
				break;
			case E_50k:
				 PlayerPrefs.SetString("event_purchase","true");
				Cash_Value = 5;
				AndroidJavaClass jce50 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        		AndroidJavaObject obje50 = jce50.GetStatic<AndroidJavaObject>("currentActivity");
        		obje50.Call("_popPurchaseDlgHalf","cash250");				
				break;
			
		}
	}
	
	public void PurchaseSuccess()
	{
		switch(Cash_Value)	
		{
			// Tier 0 credits E_3k, whose value is 10, and tiers 1 to 5 credit 32, 57, 115, 235 and
			// 600. After popPurchaseDlg(E_20k), Cash_Value is 4, so this credits 235, logs
			// purchase_code "4" with purchase_cash "235" and resets to -1.
			case C_1k:
					pm.AddCash(E_3k);
					AddCash(E_3k);
					// Runs before the reset because the log takes Cash_Value as its purchase code.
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
				// The action table stays empty; the amount travels only in the my_cash field that
				// AddAction builds.
				Hashtable action = new Hashtable();			
				AddAction(action,0,0,cash,0,0);
					
	}

	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		ArrayList actions = new ArrayList();
		actions.Add(action);
	    		
		Hashtable jsonParsing = new Hashtable();
		
		jsonParsing["my_level"] = "" + levelUp;
		jsonParsing["my_gold"] = "" + getCoin;
		jsonParsing["my_cash"] = "" + getCash;
		jsonParsing["my_fish"] = "" + getFish;
		jsonParsing["my_exp"] = "" + getExp;			
		jsonParsing["actions"] = actions;
			
		string jsonStr2 = MiniJSON.jsonEncode(jsonParsing);
		
		byte[] postData2 = System.Text.Encoding.UTF8.GetBytes(jsonStr2);
		// Posts to pm.dioUrl plus map.php with pm.dayId in the query, while the log request uses
		// the UID object's url and dayId instead.
		string url = pm.dioUrl + "map.php?day_id="+ pm.dayId;
	
		Hashtable headers2 = new Hashtable();
		headers2.Add ("Content-Type", "application/json");
		headers2.Add ("Content-Length", postData2.Length);	
		WWW www = new WWW (url, postData2, headers2);		
		
		StartCoroutine (WaitRoutineOfAddAction(www));
		
		// The JSON was already encoded, so removing the action here does not change what is sent.
		actions.Remove(action);
	}	
	
	public IEnumerator WaitRoutineOfAddAction(WWW www){
		
		yield return www;
		// Disposes the request only on success with a reply of exactly "1"; otherwise the request
		// is left as it is.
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
		
		
	
		// day_id comes from UID_Info, not from pm, and purchase_code is the tier index as text.
		jsonParsing["day_id"] = info.dayId;
		jsonParsing["tele_type"] = "KT";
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
		
		// Every path reaches this line, so the request is disposed whatever the reply.
		www.Dispose();
		
	}
	
	
}
