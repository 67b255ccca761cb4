/*
 * Drives the amount buttons of the trade window. Each AddN method raises either the coin amount or
 * the fish amount to offer by a fixed step, after checking it against the player's stock in
 * PlayerManager. It then shows the converted price using the rates held by the TradeCondition on
 * the trade button window. Picking one currency resets the other to "0", so only one side of the
 * trade holds a non-zero amount at a time. Start must run while that window exists, and on the
 * fish 100 button it also schedules the tutorial hint for step TQ_015.
 */
using UnityEngine;

public class TradeButtonClick : MonoBehaviour {
	public SpriteText Coin_Text;
	public SpriteText Fish_Text;
	public SpriteText Coin_Price;
	public SpriteText Fish_Price;
	/// <summary>
	/// Both gpm and pm are looked up by the PlayerManager tag in Start, which overwrites anything
	/// assigned in the Inspector.
	/// </summary>
	public GameObject gpm;
	public PlayerManager pm;
	public GameObject TradeInfo;
	/// <summary>
	/// Source of the exchange rates. FishRateReturn and CoinRateReturn stay 0 until its getRate
	/// request succeeds, so prices show 0 before then.
	/// </summary>
	public TradeCondition tc;
	public Sprite ArrowHere;
	public GameObject enoughFish;
	public GameObject enoughCoin;

	// Use this for initialization
	void Start ()
	{
		gpm = GameObject.FindGameObjectWithTag ("PlayerManager");
		pm = gpm.GetComponent<PlayerManager>();
		Coin_Text.Text = "0";
		Fish_Text.Text = "0";
		
		// GameObject.Find returns null when the window is absent or inactive, and the GetComponent
		// call that follows then throws. These buttons must therefore start while
		// TradeButtonWindow(Clone) is active.
		TradeInfo = GameObject.Find("TradeButtonWindow(Clone)");
		tc = TradeInfo.GetComponent<TradeCondition>();
		if(gameObject.name == "F_100Button"){
			// Only the fish 100 button runs the tutorial check, once, 0.2 seconds after Start.
			Invoke("TutorialCheck", 0.2f);
		}
	}

	void Add100Coin() {
		Fish_Text.Text = "0";
		// The check keeps the requested total within the player's coins. With hasCoin 250 and 100
		// already chosen, 150 >= 100 passes and the total becomes 200; the next press compares 150
		// with 200 and shows the warning instead.
		if((pm.hasCoin - 100) >= long.Parse(Coin_Text.Text)) {
			Coin_Text.Text = (long.Parse(Coin_Text.Text) + 100) + "";
			Coin_Price.Text = Coin_Text.text;
			// The fish price is the coin amount times the fish rate divided by 100 in integer
			// math, so fractions drop: a rate of 30 with 200 coins gives 6000 / 100 = 60.
			Fish_Price.Text = tc.FishRateReturn()*long.Parse(Coin_Text.text)/100 + "";
			if(Fish_Text.text == "0"){
				// A y rotation of 0 points the arrow for a coin offer; the fish methods use 180.
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
			}
		}
		else {
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}
	void Add1000Coin() {
		Fish_Text.Text = "0";
		// Same rules as Add100Coin with a step of 1000. Subtracting the step from hasCoin keeps
		// the total at or below the player's coins.
		if((pm.hasCoin - 1000) >= long.Parse(Coin_Text.Text)) {
			Coin_Text.Text = (long.Parse(Coin_Text.Text) + 1000) + "";
			Coin_Price.Text = Coin_Text.text;
			Fish_Price.Text = tc.FishRateReturn()*long.Parse(Coin_Text.text)/100 + "";
			if(Fish_Text.text == "0"){
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
			}
		}
		else {
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}
	void Add10000Coin() {
		Fish_Text.Text = "0";
		if((pm.hasCoin - 10000) >= long.Parse(Coin_Text.Text)) {
			Coin_Text.Text = (long.Parse(Coin_Text.Text) + 10000) + "";
			Coin_Price.Text = Coin_Text.text;
			Fish_Price.Text = tc.FishRateReturn()*long.Parse(Coin_Text.text)/100 + "";
			if(Fish_Text.text == "0"){
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
			}
		}
		else {
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}
	void Add100Fish() {
		Coin_Text.Text = "0";

		// The tutorial branch runs before the stock check, so the hint advances at step TQ_015
		// even when the fish amount is then refused.
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		if(tm.TutorialReturn() == "TQ_015" && qm.isQuesting){
			tm.CircleOff();
			// A message prefab is created only if none exists, so repeated presses reuse one
			// tooltip. Find then locates the copy by its instantiated "(Clone)" name.
			if(GameObject.Find("Tutorial_Message(Clone)") == null ) {
				GameObject TutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc3 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			// ENG and CHN each get their own text; any other country code gets the third text.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				ttc3.ChangeText("When ready, press 'Send merchant vessel' button");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				ttc3.ChangeText("准备完毕，点击‘商船出港’按钮");
			}
			else{
				ttc3.ChangeText("준비가 완료되면 '무역선 보내기'버튼을 누릅니다.");
			}
			GameObject circle3 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			// The pointer is parented to the trade button and placed at its x and y, with z
			// reduced by 15.
			circle3.transform.parent = GameObject.Find("Button_Trade").gameObject.transform;
			circle3.transform.position = new Vector3(circle3.transform.parent.gameObject.transform.position.x, 
			                                         circle3.transform.parent.gameObject.transform.position.y,
			                                         circle3.transform.parent.gameObject.transform.position.z -15.0f);
		}

		// Mirrors the coin check against hasFish. The coin price is the fish amount times the coin
		// rate divided by 100, truncated.
		if((pm.hasFish - 100) >= long.Parse(Fish_Text.Text)) {
			Fish_Text.Text = (long.Parse(Fish_Text.Text) + 100) + "";
			Coin_Price.Text = tc.CoinRateReturn()*long.Parse(Fish_Text.text)/100 + "";
			Fish_Price.Text = Fish_Text.text;
			if(Coin_Text.text == "0"){
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
			}
		}
		else {
			// The same coin warning prefab is shown when fish run short.
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}
	void Add1000Fish() {
		Coin_Text.Text = "0";
		if((pm.hasFish - 1000) >= long.Parse(Fish_Text.Text)) {
			Fish_Text.Text = (long.Parse(Fish_Text.Text) + 1000) + "";
			Coin_Price.Text = tc.CoinRateReturn()*long.Parse(Fish_Text.text)/100 + "";
			Fish_Price.Text = Fish_Text.text;
			if(Coin_Text.text == "0"){
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
			}
		}
		else {
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}
	void Add10000Fish() {
		Coin_Text.Text = "0";
		if((pm.hasFish - 10000) >= long.Parse(Fish_Text.Text)) {
			Fish_Text.Text = (long.Parse(Fish_Text.Text) + 10000) + "";
			Coin_Price.Text = tc.CoinRateReturn()*long.Parse(Fish_Text.text)/100 + "";
			Fish_Price.Text = Fish_Text.text;
			if(Coin_Text.text == "0"){
				ArrowHere.transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
			}
		}
		else {
			GameObject enoughCoin = Instantiate(Resources.Load("Trade/Warning_EnoughCoin")) as GameObject;
		}
	}

	/// <summary>
	/// CoinClear and FishClear both zero all four labels, returning the window to its starting
	/// state.
	/// </summary>
	void CoinClear() {
		Coin_Text.Text = "0";
		Fish_Text.Text = "0";
		Coin_Price.Text = "0";
		Fish_Price.Text = "0";
	}

	void FishClear() {
		Coin_Text.Text = "0";
		Fish_Text.Text = "0";
		Coin_Price.Text = "0";
		Fish_Price.Text = "0";
	}
	
	void TutorialCheck(){
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		// Nothing happens unless tutorial step TQ_015 is current and a quest is active.
		if(tm.TutorialReturn() == "TQ_015" && qm.isQuesting){
			if(GameObject.Find("Tutorial_Message(Clone)") == null ) {
				GameObject TutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc3 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				ttc3.ChangeText("Check today's rate and press '100' button to load fish on the merchant vessel");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				ttc3.ChangeText("确认今日市况后，为了准备送鱼，点击‘100’按钮。");
			}
			else{
				ttc3.ChangeText("오늘의 시세를 확인 한 후 물고기 부분의 100버튼을 눌러 물고기를 보낼 준비를 합니다.");
			}
			// Find returns only active objects, so the old circle is turned off and the pointer
			// placed only while F_100Button is active.
			if(GameObject.Find("F_100Button")){
				tm.CircleOff();
				GameObject circle3 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
				circle3.transform.parent = GameObject.Find("F_100Button").gameObject.transform;
				circle3.transform.position = new Vector3(circle3.transform.parent.gameObject.transform.position.x, 
				                                         circle3.transform.parent.gameObject.transform.position.y,
				                                         circle3.transform.parent.gameObject.transform.position.z -15.0f);
			}
		}
	}
}
