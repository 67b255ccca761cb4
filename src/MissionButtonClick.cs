/*
 * Handles the mission window's buttons. mw.SelectState() tells each handler whether mission slot 1
 * (true) or slot 2 (false) is on screen, and every Sub_QuestManager call here passes that flag
 * through. The reward button requests completion without spending cash once the slot's count is
 * met. It then credits the server's rewards to the PlayerManager, closes the Mission-tagged window
 * and reloads missions. The cash button only compares the slot's cash cost with the player's cash.
 * It opens either a not-enough-cash notice or the Mission_JustFinish confirmation dialog, and
 * changes no cash itself.
 */
using UnityEngine;
using System.Collections;

public class MissionButtonClick : MonoBehaviour {
	/// <summary>
	/// The tab handlers below switch this window between missions, and its SelectState() decides
	/// which slot every other handler here works on.
	/// </summary>
	public MissionWindowScript mw;

	/// <summary>
	/// After this call, SelectState() returns true, so the reward handlers act on slot 1.
	/// </summary>
	void ButtonClickFor1(){
		mw.CallMission1();
	}

	/// <summary>
	/// After this call, SelectState() returns false, so the reward handlers act on slot 2.
	/// </summary>
	void ButtonClickFor2(){
		mw.CallMission2();
	}

	void GetRewardButtonClick(){
		// 일반적인 Mission获取按钮按下时调用此方式。
		GameObject gm = GameObject.FindGameObjectWithTag("QuestManager") as GameObject;
		Sub_QuestManager sm = gm.GetComponent("Sub_QuestManager") as Sub_QuestManager;
		// true selects the slot-1 fields (purpose_behavior1, IsClearCheck(true),
		// MissionNumber(true)). A slot whose purpose is "none" makes the click do nothing at all.
		if(mw.SelectState()){
			if(sm.purpose_behavior1 != "none"){
				// The server request goes out only when IsClearCheck reports the required count is
				// reached, and this path always sends use_cash=0.
				if(!sm.IsClearCheck(true)){
					// 计数未累积的，显示错误报告。
					GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_EnoughSuccessCount")) as GameObject;
				} else {
					// 累积计数良好的、发送对话框。
					StartCoroutine(MissionRewardCall(sm.MissionNumber(true)));
				}
			}
		} else {
			// Same flow for slot 2, with false passed to every slot-selecting call.
			if(sm.purpose_behavior2 != "none"){
				if(!sm.IsClearCheck(false)){
					// 计数未累积的，显示错误报告。
					GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_EnoughSuccessCount")) as GameObject;
				} else {
					// 累积计数良好的、发送对话框。
					StartCoroutine(MissionRewardCall(sm.MissionNumber(false)));
				}
			}
		}
	}

	void GetRewardforCashClick(){
		// 提前完成Mission时进行接反应。
		GameObject gm = GameObject.FindGameObjectWithTag("QuestManager") as GameObject;
		Sub_QuestManager sm = gm.GetComponent("Sub_QuestManager") as Sub_QuestManager;
		// PlayerManager参考获取以查询玩家持有的Cash。
		GameObject pc = GameObject.FindGameObjectWithTag("PlayerManager") as GameObject;
		PlayerManager pm = pc.GetComponent("PlayerManager") as PlayerManager;
		// No cash is charged and no server call is made in this handler. The Mission_JustFinish
		// prefab carries a MissionJustFinish component, and its coroutine sends the completion
		// with the cost and deducts it after the server confirms.
		if(mw.SelectState()){
			// MissionCash returns the cost as a string, and int.Parse throws on a non-numeric one.
			// Example: with a cost of "30" and hasCash 20, 30 > 20 shows the not-enough-cash
			// notice. With hasCash 30 the confirmation opens, because equal cash is enough.
			if(sm.purpose_behavior1 == "none"){
				return;
			} else if(int.Parse(sm.MissionCash(true)) > pm.hasCash){
				// Cash不够的时候。
				GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_EnoughCash")) as GameObject;
				MissionJustFinish mf = warning.GetComponent("MissionJustFinish") as MissionJustFinish;
				// Country comes from the UID object's UID_Info. "ENG" and "CHN" get their own
				// text, and any other value falls to the Korean message.
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mf.SetMessage("Not enough Cash\n\nRequire " + sm.MissionCash(true) + "Cash");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mf.SetMessage("不够现金.\n为了完成任务，需要" + sm.MissionCash(true) + "现金");
				}else{
					mf.SetMessage("캐시가 부족합니다.\n이 미션을 완료 하려면 " + sm.MissionCash(true) + "캐시가 필요 합니다.");
				}
			} else {
				// Cash够的时候。
				GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_JustFinish")) as GameObject;
				MissionJustFinish mf = warning.GetComponent("MissionJustFinish") as MissionJustFinish;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mf.SetMessage("Complete the mission?\n(This will cost " + sm.MissionCash(true) + "Cash)");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mf.SetMessage("马上完成任务吗？\n花费" + sm.MissionCash(true) + "金币)");
				}else{
					mf.SetMessage("해당 미션을 바로 끝낼까요?\n(" + sm.MissionCash(true) + " 캐시가 소모 됩니다)");
				}
			}
		} else {
			// Mirror of the slot-1 branch using MissionCash(false). Edits to either branch need to
			// be repeated in the other.
			if(sm.purpose_behavior2 == "none"){
				return;
			} else if(int.Parse(sm.MissionCash(false)) > pm.hasCash){
				GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_EnoughCash")) as GameObject;
				MissionJustFinish mf = warning.GetComponent("MissionJustFinish") as MissionJustFinish;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mf.SetMessage("Not enough Cash\n\nRequire " + sm.MissionCash(false) + "Cash");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mf.SetMessage("不够现金.\n为了完成任务，需要" + sm.MissionCash(false) + "现金");
				}else{
					mf.SetMessage("캐시가 부족합니다.\n이 미션을 완료 하려면 " + sm.MissionCash(false) + "캐시가 필요 합니다.");
				}
			} else {
				// Cash够的时候。
				GameObject warning = Instantiate(Resources.Load("Mission/Prefab/Mission_JustFinish")) as GameObject;
				MissionJustFinish mf = warning.GetComponent("MissionJustFinish") as MissionJustFinish;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mf.SetMessage("Complete the mission?\n(This will cost " + sm.MissionCash(false) + "Cash)");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mf.SetMessage("马上完成任务吗？\n花费" + sm.MissionCash(false) + "金币)");
				}else{
					mf.SetMessage("해당 미션을 바로 끝낼까요?\n(" + sm.MissionCash(false) + " 캐시가 소모 됩니다)");
				}
			}
		}
	}

	/// <summary>
	/// Sends the completion for missionID with use_cash=0, waits for the reply, then acts on its
	/// JSON.
	/// </summary>
	IEnumerator MissionRewardCall(string missionID){
		UnityEngine.GameObject ouid = UnityEngine.GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent("UID_Info") as UID_Info;
		WWW www = new WWW(uinfo.url + "mission_complete.php?mission_id=" + missionID + "&use_cash=0");

		// The coroutine resumes only when the request finishes. If this component's object is
		// destroyed first, the rest never runs.
		yield return www;

		// A transport error shows the server-error prefab from Trade/ and grants nothing.
		if (www.error != null) {
			GameObject errwarning = Instantiate(Resources.Load("Trade/Mission_Error_Server")) as GameObject;
		} else {
			// Each field is taken with 'as string', so a missing or non-string value comes out
			// null and the Parse calls below would throw on it.
			var data = MiniJSON.jsonDecode(www.text) as Hashtable;
			string is_complete = data["is_complete"] as string;				// The win or lose or complete
			string reward_exp = data["reward_exp"] as string;				// exp to get
			string reward_gold = data["reward_gold"] as string;				// gold that get
			string reward_cash = data["reward_cash"] as string;				// cash that get
			string reward_fish = data["reward_fish"] as string;                  // fish to get
			
			// Only the exact string "Y" grants rewards; any other value shows the server-error
			// prefab.
			if(is_complete == "Y"){
				// Player Manager 참조 얻어오기
				GameObject pg = GameObject.FindGameObjectWithTag("PlayerManager") as GameObject;
				PlayerManager pm = pg.GetComponent("PlayerManager") as PlayerManager;
				
				GameObject go = GameObject.FindGameObjectWithTag("QuestManager") as GameObject;
				Sub_QuestManager sq = go.GetComponent("Sub_QuestManager") as Sub_QuestManager;

				GameObject getreward = Instantiate(Resources.Load("Mission/Prefab/Mission_Success")) as GameObject;
				MissionJustFinish mjf = getreward.GetComponent("MissionJustFinish") as MissionJustFinish;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mjf.SetMessage("Mission completed. You have obtained the following rewards.\n(Coin:" + reward_gold + " / EXP:" + reward_exp + " / Cash " + reward_cash + ")");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mjf.SetMessage("任务完成.\n收到奖励\n(Coin:" + reward_gold + " / Exp:" + reward_exp + " / Cash:" + reward_cash + ")");
				}else{
					mjf.SetMessage("미션을 완료 하였습니다.\n다음의 보상을 획득 하였습니다.\n(코인:" + reward_gold + " / 경험치:" + reward_exp + " / 캐시:" + reward_cash + ")");
				}
				
				// 获取完毕后，累积经验、发送硬币、Cash、宠物。
				pm.AddExp(long.Parse(reward_exp));
				// Experience is parsed as long and the other rewards as int. reward_fish is
				// applied with the same amount to both AddFishBG and AddFish.
				pm.AddCoin(int.Parse(reward_gold));
				pm.AddCash(int.Parse(reward_cash));
				pm.AddFishBG(int.Parse(reward_fish));
				pm.AddFish(int.Parse(reward_fish));
				
				// 在进度奖项获取后销毁Mission相关物体
				Destroy(GameObject.FindGameObjectWithTag("Mission"));
				// The mission window is destroyed before MissionReload asks the quest manager to
				// refresh its missions.
				sq.MissionReload();
			} else {
				GameObject rew1 = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_Server")) as GameObject;
			}
		}
		
		// Reached on both the error and success paths, so the request is disposed once its reply
		// has been handled.
		www.Dispose();
	}
}
