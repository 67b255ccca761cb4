/*
 * Closes a quest popup by destroying this button's parent, and keeps that parent moved aside while
 * a LevelUp-tagged object or a quest talk window exists. Start marks the QuestManager as questing
 * and starts the 0.3-second polling. CloseButton refreshes ship info and resets the tutorial
 * button. On tutorial step TQ_009 with trees already removed, it also spawns a localized reward
 * popup before destroying the parent.
 */
using UnityEngine;

public class Button_Close_Quest : MonoBehaviour {

	public QuestManager qm;
	// Use this for initialization
	void Start () {
		// main q level up v2.2 파티클 있으면 잠시 대기
		if(GameObject.FindGameObjectWithTag("LevelUp") != null | GameObject.Find("quest_talk_window(Clone)"))
		{
			// Both checks run because | does not short-circuit, and a found window counts as true
			// through Unity's implicit object-to-bool conversion.
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}

		GameObject go = GameObject.Find("QuestManager");
		qm = go.GetComponent<QuestManager>();
		qm.isQuesting = true;
	}

	void CloseButton()
	{
		//main ship info update
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			GameObject changeInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter changeJs = changeInfo.GetComponent<ShipInfoSetter>();
			changeJs.ShowMe();
		}

		//tutorial off
		TutorialManager temp = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		// Runs before the tree check, so the tutorial button is reset on both exit paths.
		temp.ResetButton();

		//철거하시오
		if(temp.remove_Tree == "Y" && temp.currentTutorialId == "TQ_009")
		{
			temp.CircleOff();

			GameObject reward = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
			Tutorial_Reward rewardPlacer = reward.GetComponent<Tutorial_Reward>();
			// Only "ENG" and "CHN" get their own text; any other country falls to the Korean
			// message, and all three calls pass the same numbers.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
				rewardPlacer.Setting(0,"It seems like you've already removed some trees! Trees are really important to us. They make fresh air and also make our town look good. Keep in mind that you can always plant new trees",1700,16,0);
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
				rewardPlacer.Setting(0,"已经拔起过树!!哈哈哈! 树对我们真是重要的 \n它们发散新鲜的空气，也使我们的城市变美好 \n记住，你随时可以种植新树",1700,16,0);
			else
				rewardPlacer.Setting(0,"이미 제거를 해 보았구만!! 하하하! 나무는 정말 소중하지. \n마을을 보기 좋게 해주는 것은 물론이고, 공기도 좋게 해준다네. \n나무는 언제든 새로 심을 수 있으니 참고하게나.",1700,16,0);

			Destroy(this.gameObject.transform.parent.gameObject);
			return;
		}


		Destroy(this.gameObject.transform.parent.gameObject);
	}

	//2.2 게임 시작시 퀘스트 버튼이 placeholder 뒤에 있어서 가릴 경우
	void waitme()
	{
		// Reschedules itself every 0.3 seconds while either object remains, then moves the parent
		// back to y -76.4688.
		if(GameObject.FindGameObjectWithTag("LevelUp") != null | GameObject.Find("quest_talk_window(Clone)"))
		{
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}
		else
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -76.4688f, -134.0244f);
	}
}
