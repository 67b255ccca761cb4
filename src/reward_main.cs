/*
 * Fills a quest reward panel with the current quest's experience, coin and message text and shows
 * the matching character portrait, using the QuestManager found by tag. While a level-up, proceed,
 * friend reward or level panel is open, it parks itself below view and rechecks every 0.3 seconds.
 * Once none is open, it waits in 0.5-second polls for a quest id, then fills the panel.
 */
using UnityEngine;

public class reward_main : MonoBehaviour {
	private const int LUCI = 0;
	private const int DUFF = 1;
	private const int PETER = 2;
	private const int KIM = 3;
	private const int NONE = 4;
	public QuestManager qm;
	GameObject qgo;
	
	void WindowWait(){
		if(GameObject.FindGameObjectWithTag("LevelUp") != null || GameObject.Find("main_proceed(Clone)") != null || GameObject.Find("friend_reward(Clone)") != null || GameObject.Find("friend_reward(Clone)") != null || GameObject.Find("PanelLevel(Clone)") != null){
			Debug.Log ("i Found it!! waitme1");
			// Moves the panel far below the visible area while another window is open, then
			// rechecks in 0.3 seconds.
			gameObject.transform.position = new Vector3(-589.3617f,-1500.4688f,-134.0244f);
			Invoke ("WindowWait", 0.3f);
		}else{
			if(qm.currentQuestId == string.Empty){
				gameObject.transform.position = new Vector3(-589.3617f,-82.64362f,-134.0244f);
				Invoke ("WaitMe", 0.5f);
			}else{
				ViewMe();
				gameObject.transform.position = new Vector3(-589.3617f,-82.64362f,-134.0244f);
			}
		}
       
    }
	void Start () {
		GameObject tempgo=GameObject.FindGameObjectWithTag("QuestManager");
		qm=tempgo.GetComponent<QuestManager>();
			// In the branch with no window open, the position is left as placed rather than reset
			// the way WindowWait does.
			if(GameObject.FindGameObjectWithTag("LevelUp") != null || GameObject.Find("main_proceed(Clone)") != null || GameObject.Find("friend_reward(Clone)") != null || GameObject.Find("friend_reward(Clone)") != null || GameObject.Find("PanelLevel(Clone)") != null){
				Debug.Log ("i Found it!! START");
				gameObject.transform.position = new Vector3(-589.3617f,-1500.4688f,-134.0244f);
				Invoke ("WindowWait", 0.3f);
			}else{
				if(qm.currentQuestId == string.Empty){
					Invoke ("WaitMe", 0.5f);
				}else{
					Debug.Log ("Direct call");
					ViewMe();
				}
			}
	}

	void WaitMe(){
		if(qm.currentQuestId == string.Empty){
			// Polls with no retry limit until QuestManager sets a quest id.
			Invoke ("WaitMe", 0.5f);
		}else{
			ViewMe();
		}
	}
	
	void ViewMe(){
		// Passing true includes inactive children, so portraits hidden by an earlier call are
		// found again.
		SpriteText[] Childs = gameObject.GetComponentsInChildren<SpriteText>(true);
		foreach (SpriteText Child in Childs)
        {
			if(Child.name == "exp_message"){Child.Text=(qm.SuccessE(qm.QuestLevelReturn(qm.currentQuestId),true))+(string.Empty);}
			if(Child.name == "coin_message"){Child.Text=qm.SuccessC(qm.QuestLevelReturn(qm.currentQuestId),true)+(string.Empty);}
			if(Child.name == "quest_message"){Child.Text=qm.SuccessM(qm.QuestLevelReturn(qm.currentQuestId));}
		}
		Sprite[] Childss = gameObject.GetComponentsInChildren<Sprite>(true);
		foreach (Sprite Child in Childss)
        {
			if(Child.name == "cha_luci"){
				if(qm.GetQuestCharacter (qm.QuestLevelReturn(qm.currentQuestId), true) != LUCI){
					Child.gameObject.active = false;
				}else{
					Child.gameObject.active = true;}
			}
			if(Child.name == "cha_duff"){
				if(qm.GetQuestCharacter (qm.QuestLevelReturn(qm.currentQuestId), true) != DUFF){
					Child.gameObject.active = false;
				}else{
					Child.gameObject.active = true;}
			}
			// These two portraits are only ever switched off here, so when they match they keep
			// whatever active state they already had.
			if(Child.name == "cha_peter" && qm.GetQuestCharacter (qm.QuestLevelReturn(qm.currentQuestId), true) != PETER){Child.gameObject.active = false;}
			if(Child.name == "cha_tracy" && qm.GetQuestCharacter (qm.QuestLevelReturn(qm.currentQuestId), true) != KIM){Child.gameObject.active = false;}
		}
	}
	

}
