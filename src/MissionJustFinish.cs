/*
 * Backs the small mission dialogs: SetMessage fills their label, and the instant-complete handler
 * sends a completion that spends the mission's cash cost. The slot comes from the Mission-tagged
 * window's SelectState(), so that window has to exist when the button is clicked. Only after a "Y"
 * reply is the cost deducted, the rewards credited, the window destroyed and missions reloaded.
 */
using UnityEngine;
using System.Collections;

public class MissionJustFinish : MonoBehaviour {
	public SpriteText ment;

	/// <summary>
	/// The other mission scripts call this right after instantiating a dialog prefab, to replace
	/// its text.
	/// </summary>
	public void SetMessage(string msg){
		ment.Text = msg;
	}

	// With,NO 버튼중 맨오른쪽 No버튼을 클릭하는 동작이 작동하였을때 호출될 동작.
	void NewMission(){
		GameObject go = Instantiate(Resources.Load("Mission/Prefab/Mission_New_Message")) as GameObject;
		// Destroying the parent closes the whole dialog, so this component has to sit on a child
		// of the dialog root.
		Destroy(gameObject.transform.parent.gameObject);
	}

	// 즉시퀘스트완료
	void ClickButton(){
		StartCoroutine(MissionRewardCall());
	}

	IEnumerator MissionRewardCall(){
		// Ouid 영역 확보하기.
		UnityEngine.GameObject ouid = UnityEngine.GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent("UID_Info") as UID_Info;

		// MissionWindow 참조 얻어내기
		UnityEngine.GameObject mw = UnityEngine.GameObject.FindGameObjectWithTag("Mission");
		MissionWindowScript mws = mw.GetComponent("MissionWindowScript") as MissionWindowScript;

		// QuestManager 참조 얻어오기
		GameObject go = GameObject.FindGameObjectWithTag("QuestManager") as GameObject;
		Sub_QuestManager sq = go.GetComponent("Sub_QuestManager") as Sub_QuestManager;

		// Mission Complete 서버와 통신 시작.
		WWW www = new WWW(uinfo.url + "mission_complete.php?mission_id=" + sq.MissionNumber(mws.SelectState()) + "&use_cash=" + sq.MissionCash(mws.SelectState()));
		
		yield return www;
		
		if (www.error != null) {
			// 통신에러가 남
			Destroy(gameObject.transform.parent.gameObject);
			GameObject errwarning = Instantiate(Resources.Load("Trade/Mission_Error_Server")) as GameObject;
		} else {
			// 통신으로 인해 성공했음. 미션 결과 수령.
			Destroy(gameObject.transform.parent.gameObject);
			var data = MiniJSON.jsonDecode(www.text) as Hashtable;
			Debug.Log (www.text);
			string is_complete = data["is_complete"] as string;				// The win or lose or complete
			string reward_exp = data["reward_exp"] as string;				// exp to get
			string reward_gold = data["reward_gold"] as string;				// gold that get
			string reward_cash = data["reward_cash"] as string;				// cash that get
			string reward_fish = data["reward_fish"] as string;                  // fish to get
			
			// Only "Y" applies changes; otherwise the server-error prefab shows and no cash is
			// deducted.
			if(is_complete == "Y"){
				// Player Manager 참조 얻어오기
				GameObject pg = GameObject.FindGameObjectWithTag("PlayerManager") as GameObject;
				PlayerManager pm = pg.GetComponent("PlayerManager") as PlayerManager;

				GameObject getreward = Instantiate(Resources.Load("Mission/Prefab/Mission_Success")) as GameObject;
				MissionJustFinish mjf = getreward.GetComponent("MissionJustFinish") as MissionJustFinish;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					mjf.SetMessage("Mission completed. You have obtained the following rewards.\n\n(Coin:" + reward_gold + " / EXP:" + reward_exp + " / Cash:" + reward_cash + ")");
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					mjf.SetMessage("任务完成.\n收到奖励\n(Coin:" + reward_gold + " / Exp:" + reward_exp + " / Cash:" + reward_cash + ")");
				}else{
					mjf.SetMessage("미션을 완료 하였습니다.\n다음의 보상을 획득 하였습니다.\n(코인:" + reward_gold + " / 경험치:" + reward_exp + " / 캐시:" + reward_cash + ")");
				}

				// 사용한 Cash 차감
				pm.UseCash(int.Parse(sq.MissionCash(mws.SelectState())));
				
				// 获取完毕后，累积经验、发送硬币、Cash、宠物。
				pm.AddExp(long.Parse(reward_exp));
				pm.AddCoin(int.Parse(reward_gold));
				pm.AddCash(int.Parse(reward_cash));
				pm.AddFishBG(int.Parse(reward_fish));
				pm.AddFish(int.Parse(reward_fish));
				
				// 在进度奖项获取后销毁Mission相关物体
				Destroy(GameObject.FindGameObjectWithTag("Mission"));
				sq.MissionReload();
			} else {
				GameObject rew1 = Instantiate(Resources.Load("Trade/Mission_Error_Server")) as GameObject;
			}
		}
		
		www.Dispose();
	}
}
