/*
 * Runs cash purchases through an Android store dialog and credits them afterward. popPurchaseDlg
 * stores the chosen pack index in Cash_Value and calls _popPurchaseDlg on the current Unity
 * activity. PurchaseSuccess later turns that index into a cash amount, adds it to PlayerManager,
 * posts the amount to map.php and logs the purchase to cash_info.php with a fixed tele_type value.
 * Cash_Value is the only state linking the two calls, so PurchaseSuccess credits nothing unless
 * popPurchaseDlg set an index first. Event codes 10 to 14 reuse pack indices 1 to 5 and also store
 * "true" under the PlayerPrefs key event_purchase.
 */
using UnityEngine;
using System.Collections;


public class T_Store_Cash : MonoBehaviour {
	
	/// <summary>
	/// Pack codes passed to popPurchaseDlg; codes 0 to 5 are also the indices stored in Cash_Value.
	/// </summary>
	private const int _1k = 0;
	private const int _3k = 1;
	private const int _5k = 2;
	private const int _10k = 3;
	private const int _20k = 4;
	private const int _50k = 5;
	//event
	private const int event_3k = 10;
	private const int event_5k = 11;
	private const int event_10k = 12;
	private const int event_20k = 13;
	private const int event_50k = 14;
	
	public PlayerManager pm;
	
	public string APP_ID;
	
	public string P_ID;
	
	public string BP_IP;
	
	public int BP_PORT;
	
	public string ITEM_1;
	
	/// <summary>
	/// Index of the pack awaiting confirmation, from 0 to 5, or -1 when none is pending.
	/// </summary>
	private int Cash_Value = -1;
	
	void ClearCashValue()
	{
		Cash_Value = -1;
	}
	
	void Start () {
		GameObject pmo = GameObject.FindGameObjectWithTag( "PlayerManager" );
		// Resolves pm from the object tagged PlayerManager, which replaces any value assigned in
		// the Inspector.
		pm = pmo.GetComponent<PlayerManager>();
	}
	
	
	public void popPurchaseDlg(int cash_type)
	{
		// An unknown code such as 6 matches no case, so Cash_Value stays as it was and no dialog
		// opens.
		switch(cash_type)
		{
		case (int) _1k :
			Cash_Value = 0;
			
			// Each case reads UnityPlayer's static currentActivity to get the running Android
			// activity and asks it to open the dialog for a product constant.
			AndroidJavaClass unityPlayer1k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity1k = unityPlayer1k.GetStatic<AndroidJavaObject>("currentActivity");	
			currentActivity1k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_1K");
			break;
	    case (int) _3k :
			Cash_Value = 1;
			
			AndroidJavaClass unityPlayer3k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity3k = unityPlayer3k.GetStatic<AndroidJavaObject>("currentActivity");	
			currentActivity3k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_3K");
			break;
		case (int) _5k :
			Cash_Value = 2;
			
			AndroidJavaClass unityPlayer5k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity5k = unityPlayer5k.GetStatic<AndroidJavaObject>("currentActivity");	
			currentActivity5k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_5K");
			break;
		case (int) _10k :
			Cash_Value = 3;
			
			AndroidJavaClass unityPlayer10k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity10k = unityPlayer10k.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity10k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_10K");
			break;
		case (int) _20k :
			Cash_Value = 4;
			
			AndroidJavaClass unityPlayer20k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity20k = unityPlayer20k.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity20k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_20K");
			break;
		case (int) _50k :
			Cash_Value = 5;
			
			AndroidJavaClass unityPlayer50k = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity50k = unityPlayer50k.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity50k.Call("_popPurchaseDlg", "TSTORE_PRODUCT_ID_50K");
			break;
		case (int) event_3k :
			Cash_Value = 1;
			// Event packs set the event_purchase flag in PlayerPrefs and pass an empty string
			// instead of a product constant.
			PlayerPrefs.SetString("event_purchase" , "true");
			
			AndroidJavaClass unityPlayer3k_e = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity3k_e = unityPlayer3k_e.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity3k_e.Call("_popPurchaseDlg", string.Empty);
			break;
		case (int) event_5k :
			PlayerPrefs.SetString("event_purchase" , "true");
			Cash_Value = 2;
			
			AndroidJavaClass unityPlayer5k_e = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity5k_e = unityPlayer5k_e.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity5k_e.Call("_popPurchaseDlg", string.Empty);
			break;
		case (int) event_10k :
			PlayerPrefs.SetString("event_purchase" , "true");
			Cash_Value = 3;
			
			AndroidJavaClass unityPlayer10k_e = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity10k_e = unityPlayer10k_e.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity10k_e.Call("_popPurchaseDlg", string.Empty);
			break;
		case (int) event_20k :
			PlayerPrefs.SetString("event_purchase" , "true");
			Cash_Value = 4;
			
			AndroidJavaClass unityPlayer20k_e = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity20k_e = unityPlayer20k_e.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity20k_e.Call("_popPurchaseDlg", string.Empty);
			break;
		case (int) event_50k :
			PlayerPrefs.SetString("event_purchase" , "true");
			Cash_Value = 5;
			
			AndroidJavaClass unityPlayer50k_e = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity50k_e = unityPlayer50k_e.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity50k_e.Call("_popPurchaseDlg", string.Empty);
			break;
		}
	}
	
	public void PurchaseSuccess()
	{
		// Worked case: popPurchaseDlg(12) stored 3, so this credits 115 cash locally and on the
		// server and logs purchase_code "3" with purchase_cash "115".
		switch(Cash_Value)
		{
			case (int) _1k:
				pm.AddCash(10);
				AddCash(10);
				// CashLogStart must run before the reset, because it receives the stored index as
				// the purchase code.
				CashLogStart( Cash_Value , 10);
				Cash_Value = -1;
				break;
			case (int) _3k:
				pm.AddCash(32);
				AddCash(32);
				CashLogStart( Cash_Value , 32);
				Cash_Value = -1;
				break;
			case (int) _5k:
				pm.AddCash(57);
				AddCash(57);
				CashLogStart( Cash_Value , 57);
				Cash_Value = -1;
				break;
			case (int) _10k:
				pm.AddCash(115);
				AddCash(115);
				CashLogStart( Cash_Value , 115);
				Cash_Value = -1;
				break;
			case (int) _20k:
				pm.AddCash(235);
				AddCash(235);
				CashLogStart( Cash_Value , 235);
				Cash_Value = -1;
				break;
			case (int) _50k:
				pm.AddCash(600);
				AddCash(600);
				CashLogStart( Cash_Value , 600);
				Cash_Value = -1;
				break;
			// With no pending pack, including a second call after a success, nothing is credited.
			default:
				Cash_Value = -1;
				break;
		}
	}
	
	private void AddCash( int cash )
	{	
		Hashtable actionDic = new Hashtable();
		// Sends an empty action whose only nonzero field is the cash delta.
		AddAction(actionDic,0, 0, cash, 0, 0);
	}
	
	void AddAction( Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp ){
		ArrayList actions = new ArrayList();
		actions.Add( action );
		
		Hashtable postbody = new Hashtable();
		
		postbody["my_level"] = levelUp.ToString();
		postbody["my_gold"] = getCoin.ToString();
		postbody["my_cash"] = getCash.ToString();
		postbody["my_fish"] = getFish.ToString();
		postbody["my_exp"] = getExp.ToString();
		postbody["actions"] = actions;
		
		string jsonString = MiniJSON.jsonEncode(postbody);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		// The endpoint and day_id come from PlayerManager, while the purchase log uses UID_Info
		// instead.
		string url = pm.dioUrl + "map.php?day_id=" + pm.dayId;
		
		Hashtable headers = new Hashtable();
	    headers.Add("Content-Type", "application/json");
	    headers.Add("Content-Length", bytes.Length);
	
		WWW www = new WWW(url, bytes, headers);
		
		StartCoroutine(WaitRoutineOfAddAction (www));
		
		// Removing the action after encoding leaves the sent body unchanged.
		actions.Remove( action );
	}
	
	public IEnumerator WaitRoutineOfAddAction( WWW www ){
		yield return www;

		// The request is disposed only when the reply is exactly "1", and no reply changes game
		// state.
		if (www.error == null) {
			if( www.text != "1" )
			{

			}
			else
			{
				www.Dispose();
			}
		}

	}
	private void CashLogStart(int type , int cash_value)
	{
		GameObject cash_obj = GameObject.Find("UID");
		UID_Info cash_info  = cash_obj.GetComponent<UID_Info>();
		
		Hashtable log_action = new Hashtable();
		ArrayList log_actions = new ArrayList();
		log_actions.Add( log_action );	
		
		Hashtable log_body = new Hashtable();
		
		// day_id comes from the UID object; the pack index and the amount are sent as strings, for
		// example "3" and "115".
		log_body["day_id"]        = cash_info.dayId;
		log_body["tele_type"]     = "SKT" ;
		log_body["purchase_code"] = type + string.Empty;
		log_body["purchase_cash"] = cash_value + string.Empty;
		
		string json_s = MiniJSON.jsonEncode(log_body);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json_s);
	
		string url = cash_info.url + "cash_info.php";
		
		Hashtable headers = new Hashtable();
	    headers.Add("Content-Type", "application/json");
	    headers.Add("Content-Length", bytes.Length);
	
		WWW www = new WWW(url, bytes, headers);
		
		StartCoroutine( CashBuyLog (www));
		
		log_actions.Remove( log_action );			
	}
	public IEnumerator CashBuyLog( WWW www )
	{
		// Waits for the log post to finish, then disposes the request.
		yield return www;
		if (www.error != null) 
		{
			CashBuyLog(www);
		}
		else if(www.text == "0")
		{
			CashBuyLog(www);
		}
		www.Dispose();

	}
}
