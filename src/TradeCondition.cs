/*
 * Loads and shows the market state for the trade UI. On the trade button window, Start hides both
 * panels and launches two requests: getRate stores the coin and fish rates that TradeButtonClick
 * reads, and getTrade decides whether to show the open-trade panel, start a countdown, or claim a
 * finished trade through TradeEnd. RefreshInfo repeats both requests. On the trade window, the
 * same component only zeroes its two labels. TutorialCheck places pointers for tutorial steps
 * TQ_015 and TQ_016.
 */
using UnityEngine;
using System.Collections;

public class TradeCondition : MonoBehaviour {
	public SpriteText Coin_Text;
	public SpriteText Fish_Text;
	public SpriteText Coin_Count;
	public SpriteText Fish_Count;
	public SpriteText RemainingTime;
	private string remain_time;
	private string server_date;

	private string is_possible_finish; //거래종료유무, Y/N
	private string import_type; // 받아 올 타입, coin/fish
	private string import_count;
	private string export_type; // coin/fish
	private string export_count;	// 수량

	private string is_finish1; // 거래종료유무, Y/N
	private string import_type1; // 받아 올 타입, coin/fish
	private string import_count1;
	private string remain_time1;


	/// <summary>
	/// TradeButtonClick uses the rates as percentages (amount * rate / 100). They stay 0 until
	/// getRate succeeds.
	/// </summary>
	private long CoinRate;
	private long FishRate;

	public GameObject OpenTradeWindow;
	public GameObject TradeFinishNow;

	void Start()
	{
		// Behaviour depends on the instance name, so this one component serves both window
		// prefabs.
		if(gameObject.name == "TradeButtonWindow(Clone)")
		{
			// Both panels start hidden. getTrade shows exactly one of them once its response
			// arrives; on a request error neither is shown.
			OpenTradeWindow.SetActiveRecursively(false);
			TradeFinishNow.SetActiveRecursively(false);
			StartCoroutine(getRate());
			StartCoroutine(getTrade());
			Invoke("TutorialCheck", 0.8f);
		}
		if(gameObject.name == "TradeWindow(Clone)")
		{
			GameObject objtrade = GameObject.Find("TradeButtonWindow(Clone)");
			TradeCondition tc = objtrade.GetComponent<TradeCondition>();
			Coin_Text.Text = "0";
			Fish_Text.Text = "0";
		}
	}

	/// <summary>
	/// Reruns both requests. They run side by side, and each updates its own labels and panels when
	/// it completes.
	/// </summary>
	public void RefreshInfo()
	{
		StartCoroutine(getRate());
		StartCoroutine(getTrade());
	}

	public long CoinRateReturn()
	{
		return CoinRate;
	}

	public long FishRateReturn()
	{
		return FishRate;
	}


	//Tab으로 열리는 Rate정보
	public IEnumerator getRate()
	{
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		WWW www = new WWW (uinfo.url + "market_exchange_rate.php");
		yield return www;
		Hashtable data = new Hashtable();
		// On a request error the previous rates are kept, so a first failure leaves both at 0.
		if (www.error != null) {
		} else { 
			data = MiniJSON.jsonDecode(www.text) as Hashtable;			
			// ToString on a missing key throws, and long.Parse throws on non-integer text such as
			// a decimal. Either ends the coroutine before the labels update and before Dispose.
			string fish_rate = data["fish_rate"].ToString();
			string coin_rate = data["coin_rate"].ToString();
			CoinRate = long.Parse(coin_rate);
			FishRate = long.Parse(fish_rate);
			Fish_Text.Text = FishRate + "";
			Coin_Text.Text = CoinRate +"";

		}
		www.Dispose();
	}


	//Tab으로 열리는 Trade 정보
	public IEnumerator getTrade()
	{
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		WWW www = new WWW (uinfo.url + "market_merchant_vessel.php?day_id=" + uinfo.dayId);
		yield return www;
		Hashtable data = new Hashtable();
		if (www.error != null) {
			GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
			www.Dispose();
			yield break;
		} else { 
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			// The as string casts give null both for missing keys and for values that decode as
			// anything but a string. Those nulls drive the branches below.
			export_type = data["export_type"] as string;
			export_count = data["export_count"] as string;
			import_type = data["import_type"] as string;
			import_count = data["import_count"] as string;
			is_possible_finish = data["is_possible_finish"] as string;
			remain_time = data["remain_time"] as string;
		}
		www.Dispose();
		// With no export recorded, no vessel is out, so the open-trade panel is shown.
		if(export_type == null || export_type == "null")
		{
			// 거래할 수 있는 조건
			RemainingTime.Text = "00:00:00";
			TradeFinishNow.SetActiveRecursively(false);
			OpenTradeWindow.SetActiveRecursively(true);
		}
		else if (remain_time == "Null" || remain_time == null || remain_time == "null")
		{
			// 거래 시간이 끝났다
			RemainingTime.Text = "00:00:00";
			TradeFinishNow.SetActiveRecursively(false);
			OpenTradeWindow.SetActiveRecursively(true);
			StartCoroutine(TradeEnd());
		}
		else
		{
			//거래중
			RemainingTime.Text = "Calc..";
			GameObject timeobj = GameObject.Find("Remain_Trade_Time");
			TimeCalc tc = timeobj.GetComponent<TimeCalc>();
			// The countdown starts from remain_time plus one, so "59" starts TimeCalc at 60.
			// double.Parse throws on a non-numeric value.
			tc.StartTimer((double.Parse(remain_time) + 1));
			OpenTradeWindow.SetActiveRecursively(false);
			TradeFinishNow.SetActiveRecursively(true);
		}
		
		
	}

	/// <summary>
	/// Called by TradeStartChecker after it claims a trade, to swap back to the open-trade panel.
	/// </summary>
	public void ShowTradeButton()
	{
		TradeFinishNow.SetActiveRecursively(false);
		OpenTradeWindow.SetActiveRecursively(true);
	}

	//수량이 0인지 체크
	public bool IsCoin () {
		// Only the exact text "0" counts as empty; "" or "00" return true.
		if(Coin_Count.text == "0"){
			return false;
		}
		return true;
	}

	//신청할 재화양
	public string IsCoinPrice () {
		return Coin_Text.text;
	}
	public string IsFishPrice () {
		return Fish_Text.text;
	}
	
	
	//시간이 끝났을경우 바로완료 
	public IEnumerator TradeEnd()
	{
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		// Uses the same endpoint and query as TradeStartChecker.
		WWW www = new WWW (uinfo.url + "market_exchange_end.php?day_id=" + uinfo.dayId + "&immediately=N");
		yield return www;
		Hashtable data = new Hashtable();
		if (www.error != null) {
			GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
			www.Dispose();
			yield break;
		} else { 
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			is_finish1 = data["is_finish"].ToString();
			import_type1 = data["import_type"].ToString();
			import_count1 = data["import_count"].ToString();
		}
		www.Dispose();

		// Any is_finish other than "N" is treated as complete and credited.
		if(is_finish1 == "N")
		{
			GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
		}
		else
		{
			GameObject objpm = GameObject.Find("PlayerManager");
			PlayerManager pm = objpm.GetComponent<PlayerManager>();
			//거래종료 
			
			if(import_type1 == "coin")
			{
				pm.AddCoin(int.Parse(import_count1));
			}
			else
			{
				pm.AddFishBG(int.Parse(import_count1));
				pm.AddFish(int.Parse(import_count1));
			}
			GameObject shipeffect = Instantiate(Resources.Load("Trade/TradeShipIn")) as GameObject;
			GameObject wowgood = Instantiate(Resources.Load("Trade/Warning_Congratration")) as GameObject;
		}
	}
	
	private void TutorialCheck(){
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		// Hints run only while a quest is active. TQ_015 points at the start button and TQ_016 at
		// the finish button, each checked separately.
		if(tm.TutorialReturn() == "TQ_015" && qm.isQuesting){
			if(GameObject.Find("Tutorial_Message(Clone)") == null ) {
				GameObject TutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc3 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				ttc3.ChangeText("Press 'Merchant vessel' button to prepare for trading");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				ttc3.ChangeText("点击‘商船’，准备贸易");
			}
			else{
				ttc3.ChangeText("무역선 버튼을 눌러 무역을 준비합니다.");
			}
			// Find sees only active objects. If the button is still inactive 0.8 seconds after
			// Start, no pointer is placed and the existing circle stays on.
			if(GameObject.Find("Trade_Start_Button")){
				tm.CircleOff();
				GameObject circle3 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
				circle3.transform.parent = GameObject.Find("Trade_Start_Button").gameObject.transform;
				circle3.transform.position = new Vector3(circle3.transform.parent.gameObject.transform.position.x, 
				                                         circle3.transform.parent.gameObject.transform.position.y,
				                                         circle3.transform.parent.gameObject.transform.position.z -15.0f);
			}
		}
		if(tm.TutorialReturn() == "TQ_016" && qm.isQuesting){
			if(GameObject.Find("Tutorial_Message(Clone)") == null ) {
				GameObject TutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc3 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				ttc3.ChangeText("Press 'Finish Now' to prepare to finish trading");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				ttc3.ChangeText("点击‘贸易结束’按钮。 准备贸易结束");
			}
			else{
				ttc3.ChangeText("'무역 바로끝내기'버튼을 누르면 무역을 바로 끝낼 준비를 합니다.");
			}
			if(GameObject.Find("Trade_Finish_Button")){
				tm.CircleOff();
				GameObject circle4 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
				circle4.transform.parent = GameObject.Find("Trade_Finish_Button").gameObject.transform;
				circle4.transform.position = new Vector3(circle4.transform.parent.gameObject.transform.position.x, 
				                                         circle4.transform.parent.gameObject.transform.position.y,
				                                         circle4.transform.parent.gameObject.transform.position.z -15.0f);
			}
		}
	}
}
