/*
 * Closes the quest popup and moves the main-quest tutorial on. While a talk window, proceed or
 * level panel, or a LevelUp or Event object exists, Start keeps the parent at y -1500.4688,
 * polling every 0.3 seconds. Start also caches the QuestManager and ButtonQuest, plus the panel
 * and build buttons when a center-tagged object exists. Quit clears the talk state, then either
 * swaps quest MQ_008 for MQ_1000 and opens a talk window, or lets Tutorial handle steps MQ_002 to
 * MQ_007, destroys the parent and refreshes ship info. Quit relies on Start having found these
 * objects.
 */
using UnityEngine;
using System.Collections;

public class QuitMe : MonoBehaviour {
	
	public QuestManager qm;
	/// <summary>
	/// These stay null unless a "center"-tagged object exists at Start; Tutorial steps MQ_002,
	/// MQ_003, MQ_006 and MQ_007 call through them.
	/// </summary>
	private PanelButtonHidden pbh;
	private Button_Tool_Build pb;
	/// <summary>
	/// This prefab is not assigned in this class; Quit and Tutorial instantiate it at a fixed
	/// position.
	/// </summary>
	public GameObject talk_window;
	public ButtonQuest bq;
	GameObject qgo;

	void waitme()
	{
		// Checks both the single and double clone names of the talk window; all six lookups run on
		// each call because | does not short-circuit.
		if(GameObject.Find("quest_talk_window(Clone)") != null | GameObject.Find("quest_talk_window(Clone)(Clone)") != null | GameObject.Find("main_proceed(Clone)") != null| GameObject.Find("PanelLevel(Clone)") !=null | GameObject.FindGameObjectWithTag ("LevelUp") != null | GameObject.FindGameObjectWithTag("Event") != null)
		{
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}
		else
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -76.4688f, -134.0244f);
	}


	// Use this for initialization
	void Start () {

		//main q level up v2.2 파티클 있으면 잠시 대기
		if(GameObject.FindGameObjectWithTag("LevelUp") != null | GameObject.Find("quest_talk_window(Clone)") != null | GameObject.Find("main_proceed(Clone)") != null| GameObject.Find("PanelLevel(Clone)") != null | GameObject.FindGameObjectWithTag("Event") != null)
		{
			this.gameObject.transform.parent.gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke( "waitme", 0.3f );
		}

		GameObject go = GameObject.FindGameObjectWithTag("QuestManager");
		qm = go.GetComponent<QuestManager>();
		bq = GameObject.Find("Button_Quest_On").GetComponent<ButtonQuest>();
		if(GameObject.FindWithTag("center")){
			// The string overload of GetComponent returns Component, hence the cast.
			pbh = (PanelButtonHidden)GameObject.FindWithTag("center").GetComponent("PanelButtonHidden");
			pb = GameObject.Find("Button_Build").GetComponent<Button_Tool_Build>();
			bq = GameObject.Find("Button_Quest_On").GetComponent<ButtonQuest>();
		}
	}

	public void Quit()
	{
		//퀘스트 창을 보고 나옴
		PlayerPrefs.SetString("talk_state", "false");
		bq.talk_viewed = false;

		//주인장 신청 전
		if(qm.currentQuestId == "MQ_008")
		{
			// The quest id is switched before the talk window is created, and this path returns
			// early, skipping Tutorial and the ship info refresh.
			qm.currentQuestId = "MQ_1000";
			GameObject go = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;
			Destroy(this.gameObject.transform.parent.gameObject);
			
			return;
		}

		// Tutorial may already have destroyed the parent; Unity defers Destroy to the end of the
		// frame, so the lines below still run.
		Tutorial();

		//팝업 창 틀 제거
		if(this.gameObject.transform.parent.gameObject != null)
		{
			Destroy(this.gameObject.transform.parent.gameObject);
		}
	
		Destroy(this.gameObject.transform.parent.gameObject);

		//main ship info 데이터 갱신
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			// Same ship info refresh as Button_Close_Quest's close button, done only when a
			// ShipInfo-tagged object exists.
			GameObject changeInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter changeJs = changeInfo.GetComponent<ShipInfoSetter>();
			changeJs.ShowMe();
		}
	}


	
	/// <summary>
	/// Acts only on MQ_002 through MQ_007. Each of these restarts the quest, reopens the talk
	/// window and marks talk viewed and questing. MQ_002 also clicks the panel button, and MQ_003,
	/// MQ_006 and MQ_007 click the build button.
	/// </summary>
	void Tutorial()
	{
		//튜토리얼의 경우
		if(qm.currentQuestId == "MQ_002" | qm.currentQuestId == "MQ_003" | qm.currentQuestId == "MQ_004" | qm.currentQuestId == "MQ_005" | qm.currentQuestId == "MQ_006" | qm.currentQuestId == "MQ_007")
		{
			switch(qm.currentQuestId){
				case "MQ_001" : //집 생성 버튼 누르기
				{
					qm.QuestStart();
					pb.ClickButton();
					Destroy(this.gameObject.transform.parent.gameObject);
					break;
				};
				case "MQ_002" : //스토어의 가구 탭 선택
				{
					qm.QuestStart();
					GameObject temp1 = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					pbh.ClickButton();
					Destroy(this.gameObject.transform.parent.gameObject);
					
					break;
				};
				case "MQ_003" : //집 배치 버튼 누르기
				{
					qm.QuestStart();
					GameObject temp = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					pb.ClickButton();
					Destroy(this.gameObject.transform.parent.gameObject);
					break;
				}
				
				case "MQ_004" : // 집 완료
				{
					qm.QuestStart();
					GameObject temp = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					Destroy(this.gameObject.transform.parent.gameObject);

					break;
				}
			
				case "MQ_005" : //진행바 보기
				{
					qm.QuestStart();
					GameObject temp = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					Destroy(this.gameObject.transform.parent.gameObject);
					break;
				}
				
				case "MQ_006" : //공장 배치 버튼 누르기
				{
					qm.QuestStart();
					GameObject temp = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					pb.ClickButton();
					Destroy(this.gameObject.transform.parent.gameObject);
					break;
				}
				case "MQ_007" : //완료 누르기
				{
					qm.QuestStart();
					GameObject temp = (GameObject)Instantiate(talk_window, new Vector3(-589.3617f,-82.64362f,-134.0244f), talk_window.transform.rotation) as GameObject;

					bq.talk_viewed = true;
					PlayerPrefs.SetString("talk_state", "true");
					qm.isQuesting = true;

					pb.ClickButton();
					Destroy(this.gameObject.transform.parent.gameObject);
					break;
				}
			}
		}		
	}

	/// <summary>
	/// Yielding an object that is not a yield instruction waits one frame in Unity; then a copy of
	/// temp is created at the talk window position.
	/// </summary>
	IEnumerator QuestTemp(GameObject temp)
	{
		yield return temp;
		
		GameObject tempObject = (GameObject)Instantiate(temp, new Vector3(-589.3617f,-82.64362f,-134.0244f), temp.transform.rotation) as GameObject;
	}
}
