/*
 * Fills the trade confirmation dialog with a message describing the pending exchange and how long
 * the voyage takes, reading both prices and the trade direction from the TradeCondition on the
 * open TradeWindow clone. The Country value on the UID object picks English for "ENG" and "CHN"
 * and Korean for any other value, both in the dialog text and in the durations from ReturnTime.
 * After Start writes the text, a tutorial check runs 0.2 seconds later and may show a hint and a
 * pointer. StartTrade closes the dialog and then asks the SetTrade on Button_Trade to start the
 * trade.
 */
using UnityEngine;

public class Trade_Question : MonoBehaviour {
	/// <summary>
	/// Only Start writes this label, and exactly one language branch sets it.
	/// </summary>
	public SpriteText w_message;


	// Use this for initialization
	void Start () {

		// Start requires a TradeWindow clone carrying a TradeCondition; if Find returns null, the
		// GetComponent call throws.
		GameObject obj = GameObject.Find("TradeWindow(Clone)");
		TradeCondition trade = obj.GetComponent<TradeCondition>();

		// When IsCoin is true the message offers fish for coin and the duration is keyed to the
		// coin price; otherwise it offers coin for fish and the fish price sets the duration.
		if(trade.IsCoin())
		{
			if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "ENG") {
			w_message.Text = ("Would you like to send merchant vessel?\nfish: " + trade.IsFishPrice() + 
			                  " to change coin: " + trade.IsCoinPrice() + "\nTakes " + ReturnTime(trade.IsCoinPrice()));
			
			} else if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "CHN") {
				w_message.Text = ("Would you like to send merchant vessel?\nfish: " + trade.IsFishPrice() + 
				                  " to change coin: " + trade.IsCoinPrice() + "\nTakes " + ReturnTime(trade.IsCoinPrice()));

			} else {
			
			// Any Country other than "ENG" or "CHN" falls through to the Korean wording.
			w_message.Text = ("물고기 " + trade.IsFishPrice () + "마리의 가격은 " +
				trade.IsCoinPrice () + "코인 입니다.\n무역선 귀환까지 " + ReturnTime(trade.IsCoinPrice()) + "이 소요됩니다.\n출항 하시겠습니까?");
			}
		}
		else
		{
		

			if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "ENG") {
				w_message.Text = ("Would you like to send merchant vessel?\ncoin: " + trade.IsCoinPrice() + 
				                  " to change fish: " + trade.IsFishPrice() + "\nTakes " + ReturnTime(trade.IsFishPrice()));
				w_message.Text = ("Would you like to send merchant vessel?\ncoin: " + trade.IsCoinPrice() + 
				                  " to change fish: " + trade.IsFishPrice() + "\nTakes " + ReturnTime(trade.IsFishPrice()));
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				w_message.Text = ("Would you like to send merchant vessel?\ncoin: " + trade.IsCoinPrice() + 
				                  " to change fish: " + trade.IsFishPrice() + "\nTakes " + ReturnTime(trade.IsFishPrice()));
				w_message.Text = ("Would you like to send merchant vessel?\ncoin: " + trade.IsCoinPrice() + 
				                  " to change fish: " + trade.IsFishPrice() + "\nTakes " + ReturnTime(trade.IsFishPrice()));
			}else {
			
			w_message.Text = ("코인 " + trade.IsCoinPrice () + "의 가격은 물고기" +
				trade.IsFishPrice () + "마리 입니다.\n무역선 귀환까지 "+ReturnTime(trade.IsFishPrice())+"이 소요됩니다.\n출항 하시겠습니까?");
			}
		}

		// Invoke finds the method by its name string, so renaming TutorialCheck would break this
		// call without a compile error.
		Invoke("TutorialCheck",0.2f);
	}
	/// <summary>
	/// Maps a price string to a localized duration by testing the ranges in order, all bounds
	/// inclusive, and parsing the string as a long in each test, so a non-numeric string throws
	/// FormatException. For example, "750" fails the 500 limit, falls in 600 to 1000 and returns
	/// "55 minutes" when Country is "ENG".
	/// </summary>
	private string ReturnTime(string count){
		if(long.Parse(count) <= 500){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "30 minutes";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "30分鐘";
			}else
			return "30분";
		}
		else if(long.Parse(count) <= 1000 && long.Parse(count) >= 600){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "55 minutes";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "55分鐘";
			}else
				return "55분";
		}
		else if(long.Parse(count) >= 1100 && long.Parse(count) <= 2000){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "2 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "2小時";
			}else
				return "2시간";
		}
		else if(long.Parse(count) >= 2100 && long.Parse(count) <= 4000){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "3 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "3小時";
			}else
				return "3시간";
		}
		else if(long.Parse(count) >= 4100 && long.Parse(count) <= 6000){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "4 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "4小時";
			}else
				return "4시간";
		}
		else if(long.Parse(count) >= 6100 && long.Parse(count) <= 9000){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "5 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "5小時";
			}else
				return "5시간";
		}
		else if(long.Parse(count) >= 9100 && long.Parse(count) <= 15000){
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "6 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "6小時";
			}else
				return "6시간";
		}else{
			// Any count none of the earlier ranges matches, such as 20000, gets the 8-hour text.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				return "8 hours";
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				return "8小時";
			}else
				return "8시간";
		}
	}

	private void StartTrade()
	{
		// The SetTrade reference is taken before the dialog is destroyed; Unity runs Destroy at
		// the end of the frame, so the call to Trade below still runs.
		GameObject btnTrade = GameObject.Find("Button_Trade");
		SetTrade set = btnTrade.GetComponent<SetTrade>();
		Destroy(this.gameObject.transform.parent.gameObject);
		set.Trade();
	}
	
	void TutorialCheck()
	{
		// Runs only when the tutorial step is "TQ_015" and a quest is active.
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		tm.CircleOff ();
		if(tm.TutorialReturn() == "TQ_015" && qm.isQuesting)
		{
			// Reuses an existing tooltip or creates one; Instantiate appends "(Clone)" to the
			// name, which the Find on the next line relies on.
			if(GameObject.Find("Tutorial_Message(Clone)") == null)
			{
				GameObject tooltipobj = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController tip = GameObject.Find ("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController> ();
			if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "ENG") {
				tip.ChangeText ("Press 'OK' to send merchant vessel");
				
			} else if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "CHN") {
				tip.ChangeText ("点击‘OK’按钮，商船可以出港。");
			}else
				tip.ChangeText ("OK버튼을 눌러 무역선을 보낼 수 있습니다.");

			tm.CircleOff();
			GameObject pointer = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			pointer.transform.parent = this.gameObject.transform;
			// The pointer is parented to this dialog and placed at its x and y with z reduced by
			// 15.
			pointer.transform.position = new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z-15);
		}
	}
}
