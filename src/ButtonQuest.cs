/*
 * Drives the main-quest button. It decides whether the player can act on the current main quest,
 * switches the quest marker on the left-side UI on or off, and on click opens a talk window or a
 * proceed window. QuestConditionCheck compares the player's level from PlayerManager with
 * QuestManager's current quest id and returns that quest's number, or 0. Start, LateUpdate and
 * ButtonClick each combine that number with TutorialManager's "CLEAR" state. The talk_viewed flag,
 * restored in Start from the talk_state PlayerPrefs key, sends the first click to a talk window
 * and later clicks to a proceed window. AddAction posts a JSON action record to the server's map
 * endpoint.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class ButtonQuest : MonoBehaviour {
	
	/// <summary>
	/// Each constant equals its numeric suffix. QuestConditionCheck returns one of them as the
	/// number of the quest that is ready, and it only ever returns MQ_009 through MQ_062.
	/// </summary>
	private const int MQ_001 = 1;
	private const int MQ_002 = 2;
	private const int MQ_003 = 3;
	private const int MQ_004 = 4;
	private const int MQ_005 = 5;
	private const int MQ_006 = 6;
	private const int MQ_007 = 7;
	private const int MQ_008 = 8;
	private const int MQ_009 = 9;
	private const int MQ_010 = 10;
	private const int MQ_011 = 11;
	private const int MQ_012 = 12;
	private const int MQ_013 = 13;
	private const int MQ_014 = 14;
	private const int MQ_015 = 15;
	private const int MQ_016 = 16;
	private const int MQ_017 = 17;
	private const int MQ_018 = 18;
	private const int MQ_019 = 19;
	private const int MQ_020 = 20;
	private const int MQ_021 = 21;
	private const int MQ_022 = 22;
	private const int MQ_023 = 23;
	private const int MQ_024 = 24;
	private const int MQ_025 = 25;
	private const int MQ_026 = 26;
	private const int MQ_027 = 27;
	private const int MQ_028 = 28;
	private const int MQ_029 = 29;
	private const int MQ_030 = 30;
	private const int MQ_031 = 31;
	private const int MQ_032 = 32;
	private const int MQ_033 = 33;
	private const int MQ_034 = 34;
	private const int MQ_035 = 35;
	private const int MQ_036 = 36;
	private const int MQ_037 = 37;
	private const int MQ_038 = 38;
	private const int MQ_039 = 39;
	private const int MQ_040 = 40;
	private const int MQ_041 = 41;
	private const int MQ_042 = 42;
	private const int MQ_043 = 43;
	private const int MQ_044 = 44;
	private const int MQ_045 = 45;
	private const int MQ_046 = 46;
	private const int MQ_047 = 47;
	private const int MQ_048 = 48;
	private const int MQ_049 = 49;
	private const int MQ_050 = 50;
	private const int MQ_051 = 51;
	private const int MQ_052 = 52;
	private const int MQ_053 = 53;
	private const int MQ_054 = 54;
	private const int MQ_055 = 55;
	private const int MQ_056 = 56;
	private const int MQ_057 = 57;
	private const int MQ_058 = 58;
	private const int MQ_059 = 59;
	private const int MQ_060 = 60;
	private const int MQ_061 = 61;
	private const int MQ_062 = 62;
	private const int MQ_063 = 63;
	private const int MQ_064 = 64;
	private const int MQ_065 = 65;
	private const int MQ_066 = 66;
	private const int MQ_067 = 67;
	private const int MQ_068 = 68;
	private const int MQ_069 = 69;
	private const int MQ_070 = 70;
	
	
	/// <summary>
	/// These are public, but Start overwrites them by looking up the PlayerManager and QuestManager
	/// tags. LateUpdate looks them up again if they are null while the scene named "Level" is
	/// loaded.
	/// </summary>
	public QuestManager qm;
	public PlayerManager pm;
	/// <summary>
	/// Read from the QuestManager-tagged object, not from a tag of its own. A TutorialReturn()
	/// value of "CLEAR" means the tutorial is finished; any other value keeps the quest button
	/// active.
	/// </summary>
	public TutorialManager tm;
	
	public GameObject talk_window;
	/// <summary>
	/// False until the first qualifying click opens a talk window; after that, clicks open a
	/// proceed window instead. Start sets it from the talk_state PlayerPrefs key.
	/// </summary>
	public bool talk_viewed;

	public GameObject UILeftSide;
	/// <summary>
	/// Cached from UILeftSide in Start. ButtonClick hides it when its State is SHOWING.
	/// </summary>
	private UIBistateInteractivePanel m_leftSidePanel;

	public PanelButtonHidden panelButtonHidden;
	public PanelButton panelButton;
	private PanelButtonHidden pbh;
	private PanelButton pb;

	// Use this for initialization
	void Start () {
		if(UILeftSide != null)
		{
			m_leftSidePanel = UILeftSide.GetComponent<UIBistateInteractivePanel>();
		}

		talk_viewed = false;
		
		pm = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
		qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		
		// The marker turns on, and QuestStart is called, only when the current quest's level
		// requirement is met or the tutorial is not finished.
		if(QuestConditionCheck() > 0 || tm.TutorialReturn() != "CLEAR") {
			qm.QuestStart();
			GameObject.Find ("UI_LeftSide").SendMessage("TurnOnMainQuest");
		}
		else {
			GameObject.Find ("UI_LeftSide").SendMessage("TurnOffMainQuest");
		}
		
		// An unfinished tutorial always leaves the marker on, whatever the branch above chose.
		if(tm.TutorialReturn() != "CLEAR") {
			GameObject.Find ("UI_LeftSide").SendMessage("TurnOnMainQuest");
		}
		
		// Only the exact string "true" restores the viewed state. A missing key or any other value
		// resets the flag and clears qm.isQuesting.
		if(PlayerPrefs.GetString("talk_state") == "true") {
			talk_viewed = true;
			qm.isQuesting = true;
			qm.QuestStart();
		} else {
			talk_viewed = false;
			qm.isQuesting = false;
		}
	}
	
	void LateUpdate() {
		// Lookups are retried only while the scene named "Level" is loaded.
		if (pm == null && Application.loadedLevelName == "Level") {
			pm = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
		}
		if (qm == null && Application.loadedLevelName == "Level") {
			qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		}
		if (tm == null && Application.loadedLevelName == "Level") {
			tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		}
		
		if(this.talk_window == null) {
			// Loads the prefab asset without instantiating it. ButtonClick clones it when the
			// tutorial is clear.
			this.talk_window = Resources.Load("Quest/UI/Prefab/quest_talk_window") as GameObject;
		}
		
		// 메인 퀘스트 수락 후, 퀘스트 표식 생성
		if((QuestConditionCheck() > 0 || tm.TutorialReturn() != "CLEAR") && qm.currentQuestId != string.Empty) {
			// Unlike Start, this branch also needs a non-empty currentQuestId. Because it runs
			// every frame, the marker follows level-ups and quest changes without any other call.
			GameObject.Find ("UI_LeftSide").SendMessage("TurnOnMainQuest");
		}
		else {
			GameObject.Find ("UI_LeftSide").SendMessage("TurnOffMainQuest");
		}
	}
	
	/// <summary>
	/// Posts an action made of an empty hashtable with level 0, gold 1000000, cash 1000, fish 0 and
	/// exp 0.
	/// </summary>
	void AddCash(int cash) {
		Hashtable data = new Hashtable();
		
		AddAction(data, 0, 1000000, 1000, 0, 0);
	}
	
	/// <summary>
	/// Wraps the given action in a one-element actions list next to the five totals, each sent as a
	/// decimal string. It encodes this with MiniJSON and POSTs the UTF-8 bytes to map.php under
	/// pm.dioUrl, with pm.dayId as the day_id query value.
	/// </summary>
	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		ArrayList ary = new ArrayList();
		
		ary.Add(action);
		
		Hashtable act = new Hashtable();
		act["my_level"] = levelUp.ToString();
		act["my_gold"] = getCoin.ToString();
		act["my_cash"] = getCash.ToString();
		act["my_fish"] = getFish.ToString();
		act["my_exp"] = getExp.ToString();
		act["actions"] = ary;
		
		string strJSON = MiniJSON.jsonEncode(act);
		byte[] sendData = Encoding.UTF8.GetBytes(strJSON);
		
		string url = pm.dioUrl + "map.php?day_id=" + pm.dayId;
		
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", sendData.Length);
		WWW www = new WWW(url, sendData, headers);
		// The request starts as soon as the WWW is created. The coroutine only waits for it to
		// complete and then disposes it; the response body is not read.
		StartCoroutine( WaitRoutineOfAddAction( www ));
		
		// The JSON string was already built above, so removing the action here does not change
		// what is sent.
		ary.Remove(action);
	}
	
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		yield return www;
		www.Dispose();
	}
	
	public void ButtonClick() {
		// Hides the left-side panel and any ShipInfo object before a quest window opens.
		if (UILeftSide != null && m_leftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING)
		{
			m_leftSidePanel.Hide();
		}
		
		if(GameObject.FindGameObjectWithTag("ShipInfo")) {
			GameObject shipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter sis = shipInfo.GetComponent<ShipInfoSetter>();
			
			sis.HideMe();
		}
		
		// Nothing opens unless the current quest's level requirement is met or the tutorial is
		// unfinished.
		if(QuestConditionCheck() > 0 || tm.TutorialReturn() != "CLEAR") {
			if(!talk_viewed) {
				// First click: with an unfinished tutorial, this turns off tm's circle and
				// instantiates the tutorial talk prefab from Resources at the prefab's own
				// transform. Otherwise it clones the loaded talk_window prefab at a fixed world
				// position with the prefab's rotation.
				if(tm.TutorialReturn() != "CLEAR") {
					tm.CircleOff();
					GameObject talk_window = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
					talk_viewed = true;
				} else {
					GameObject obj = Instantiate(this.talk_window, new Vector3 (-589.3617f, -83.90765f, -134.0244f), this.talk_window.transform.rotation) as GameObject;
				}
				// Set in both branches, so every later click takes the proceed path until Start
				// resets the flag from PlayerPrefs.
				talk_viewed = true;
			} else {
				// Later clicks open either the tutorial proceed prefab or qm.ProceedWindow, which
				// receives the quest number found by QuestConditionCheck.
				if(tm.TutorialReturn() != "CLEAR") {
					tm.CircleOff();
					GameObject proceed = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
				} else {
					qm.ProceedWindow(QuestConditionCheck());
				}

			}
		}
	}
	
	// 메인 퀘스트 완료 유무 체크
	int QuestConditionCheck () {
		//level4
		if (pm.level >= 4 && qm.currentQuestId == "MQ_009") {
			// Each check pairs one quest id with a minimum level, and the first match wins.
			// Example: at level 5 with currentQuestId "MQ_010", the level-4 check passes and 10 is
			// returned. With "MQ_011" at level 4, no check passes and the method returns 0.
			return MQ_009;
		}
		if (pm.level >= 4 && qm.currentQuestId == "MQ_010") {
			return MQ_010;
		}
		//level5
		if (pm.level >= 5 && qm.currentQuestId == "MQ_011") {
			return MQ_011;
		}
		if (pm.level >= 5 && qm.currentQuestId == "MQ_012") {
			return MQ_012;
		}
		//level6
		if (pm.level >= 6 && qm.currentQuestId == "MQ_013") {
			return MQ_013;
		}
		if (pm.level >= 6 && qm.currentQuestId == "MQ_014") {
			return MQ_014;
		}
		//level7
		if (pm.level >= 7 && qm.currentQuestId == "MQ_015") {
			return MQ_015;
		}
		if (pm.level >= 7 && qm.currentQuestId == "MQ_016") {
			return MQ_016;
		}
		//level8
		if (pm.level >= 8 && qm.currentQuestId == "MQ_017") {
			return MQ_017;
		}
		if (pm.level >= 8 && qm.currentQuestId == "MQ_018") {
			return MQ_018;
		}
		if (pm.level >= 8 && qm.currentQuestId == "MQ_019") {
			return MQ_019;
		}
		//level9
		if (pm.level >= 9 && qm.currentQuestId == "MQ_020") {
			return MQ_020;
		}
		if (pm.level >= 9 && qm.currentQuestId == "MQ_021") {
			return MQ_021;
		}
		//level10
		if (pm.level >= 10 && qm.currentQuestId == "MQ_022") {
			return MQ_022;
		}
		if (pm.level >= 10 && qm.currentQuestId == "MQ_023") {
			return MQ_023;
		}
		if (pm.level >= 10 && qm.currentQuestId == "MQ_024") {
			return MQ_024;
		}
		//level11
		if (pm.level >= 11 && qm.currentQuestId == "MQ_025") {
			return MQ_025;
		}
		if (pm.level >= 11 && qm.currentQuestId == "MQ_026") {
			return MQ_026;
		}
		//level12
		if (pm.level >= 12 && qm.currentQuestId == "MQ_027") {
			return MQ_027;
		}
		if (pm.level >= 12 && qm.currentQuestId == "MQ_028") {
			return MQ_028;
		}
		//level13
		if (pm.level >= 13 && qm.currentQuestId == "MQ_029") {
			return MQ_029;
		}
		if (pm.level >= 13 && qm.currentQuestId == "MQ_030") {
			return MQ_030;
		}
		//level14
		if (pm.level >= 14 && qm.currentQuestId == "MQ_031") {
			return MQ_031;
		}
		if (pm.level >= 14 && qm.currentQuestId == "MQ_032") {
			return MQ_032;
		}
		//level15
		if (pm.level >= 15 && qm.currentQuestId == "MQ_033") {
			return MQ_033;
		}
		if (pm.level >= 15 && qm.currentQuestId == "MQ_034") {
			return MQ_034;
		}
		//level16
		if (pm.level >= 16 && qm.currentQuestId == "MQ_035") {
			return MQ_035;
		}
		if (pm.level >= 16 && qm.currentQuestId == "MQ_036") {
			return MQ_036;
		}
		//level17
		if (pm.level >= 17 && qm.currentQuestId == "MQ_037") {
			return MQ_037;
		}
		if (pm.level >= 17 && qm.currentQuestId == "MQ_038") {
			return MQ_038;
		}
		if (pm.level >= 17 && qm.currentQuestId == "MQ_039") {
			return MQ_039;
		}
		//level18
		if (pm.level >= 18 && qm.currentQuestId == "MQ_040") {
			return MQ_040;
		}
		if (pm.level >= 18 && qm.currentQuestId == "MQ_041") {
			return MQ_041;
		}
		//level19
		if (pm.level >= 19 && qm.currentQuestId == "MQ_042") {
			return MQ_042;
		}
		if (pm.level >= 19 && qm.currentQuestId == "MQ_043") {
			return MQ_043;
		}
		//level20
		if (pm.level >= 20 && qm.currentQuestId == "MQ_044") {
			return MQ_044;
		}
		if (pm.level >= 20 && qm.currentQuestId == "MQ_045") {
			return MQ_045;
		}
		//level22
		if (pm.level >= 22 && qm.currentQuestId == "MQ_046") {
			// No level-21 group is checked; MQ_046 and MQ_047 both need level 22.
			return MQ_046;
		}
		if (pm.level >= 22 && qm.currentQuestId == "MQ_047") {
			return MQ_047;
		}
		//level23
		if (pm.level >= 23 && qm.currentQuestId == "MQ_048") {
			return MQ_048;
		}
		if (pm.level >= 23 && qm.currentQuestId == "MQ_049") {
			return MQ_049;
		}
		//level24
		if (pm.level >= 24 && qm.currentQuestId == "MQ_050") {
			return MQ_050;
		}
		if (pm.level >= 24 && qm.currentQuestId == "MQ_051") {
			return MQ_051;
		}
		//level25
		if (pm.level >= 25 && qm.currentQuestId == "MQ_052") {
			return MQ_052;
		}
		//level26
		if (pm.level >= 26 && qm.currentQuestId == "MQ_053") {
			return MQ_053;
		}
		if (pm.level >= 26 && qm.currentQuestId == "MQ_054") {
			return MQ_054;
		}
		//level27
		if (pm.level >= 27 && qm.currentQuestId == "MQ_055") {
			return MQ_055;
		}
		if (pm.level >= 27 && qm.currentQuestId == "MQ_056") {
			return MQ_056;
		}
		if (pm.level >= 27 && qm.currentQuestId == "MQ_057") {
			return MQ_057;
		}
		//level28
		if (pm.level >= 28 && qm.currentQuestId == "MQ_058") {
			return MQ_058;
		}
		if (pm.level >= 28 && qm.currentQuestId == "MQ_059") {
			return MQ_059;
		}
		//level29
		if (pm.level >= 29 && qm.currentQuestId == "MQ_060") {
			return MQ_060;
		}
		if (pm.level >= 29 && qm.currentQuestId == "MQ_061") {
			return MQ_061;
		}
		//level30
		if (pm.level >= 30 && qm.currentQuestId == "MQ_062") {
			return MQ_062;
		}
		
		
		// Zero means no quest is ready, which includes an empty id and any id outside MQ_009 to
		// MQ_062. Each caller tests the result with > 0.
		return 0;
	}
}
