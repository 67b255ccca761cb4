/*
 * Polls the trade end endpoint once when the object starts. When the server reports a finished
 * trade, it credits the returned coins or fish to PlayerManager and plays the arrival and
 * congratulation prefabs. It then hides the harbor information panel, removes the open trade
 * windows, and destroys itself if it is the background timer copy. The decoded response is kept in
 * the public fields.
 */
using UnityEngine;
using System.Collections;

public class TradeStartChecker : MonoBehaviour {
	public string is_finish; // 거래종료유무, Y/N
	public string import_type; // 받아 올 타입, coin/fish
	public string import_count;
	public string remain_time;

	void Start(){
		StartCoroutine(Immediately());
	}


	public IEnumerator Immediately()
	{
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		WWW www = new WWW (uinfo.url + "market_exchange_end.php?day_id=" + uinfo.dayId + "&immediately=N");
		yield return www;
		Hashtable data = new Hashtable();
		if (www.error != null) {
			GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
		} else { 
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			is_finish = data["is_finish"] as string;
			import_type = data["import_type"] as string;
			import_count = data["import_count"] as string;
			remain_time = data["remain_time"] as string;
		}
		www.Dispose();

		// Credit happens only when remain_time is absent and import_type is present. A request
		// error leaves both fields as they were, null on a first run, so nothing is credited.
		if(remain_time != null || import_type == null ) 
		{
		}
		else
		{
			GameObject objpm = GameObject.Find("PlayerManager");
			PlayerManager pm = objpm.GetComponent<PlayerManager>();
			if(GameObject.Find("TradeButtonWindow(Clone)")){
				GameObject timeobj = GameObject.Find("TradeButtonWindow(Clone)");
				TradeCondition tc = timeobj.GetComponent<TradeCondition>();
				// The window is switched back to its open-trade panel, then destroyed a few lines
				// below; Destroy takes effect at the end of the frame.
				tc.ShowTradeButton();
			}
			//거래종료
			if(import_type == "coin")
			{
				pm.AddCoin(int.Parse(import_count));
			}
			else
			{
				// Non-coin imports are credited as fish through both calls, as in
				// TradeCondition.TradeEnd.
				pm.AddFishBG(int.Parse(import_count));
				pm.AddFish(int.Parse(import_count));
			}
			GameObject shipeffect = Instantiate(Resources.Load("Trade/TradeShipIn")) as GameObject;
			GameObject wowgood = Instantiate(Resources.Load("Trade/Warning_Congratration")) as GameObject;
			if(GameObject.Find("InformationBg_Harbor")){
				GameObject.Find("InformationBg_Harbor").gameObject.SetActiveRecursively(false);
			}
			if(GameObject.Find("TradeButtonWindow(Clone)"))
			{
				Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
			}
			if(GameObject.Find("TradeWindow(Clone)"))
			{
				Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
			}
			if(gameObject.name == "TradeBackgroundTimer(Clone)"){
				Destroy(gameObject);
			}
		}		
	}
}
