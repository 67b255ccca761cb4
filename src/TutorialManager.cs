/*
 * Runs a step-by-step tutorial chain (TQ_001 to TQ_016, then CLEAR) alongside the main quest, and
 * keeps progress in PlayerPrefs tied to the user's dayId. Start loads the saved tutorial id, tree
 * flag and nickname. LateStart then polls every half second until PlayerManager reports a main
 * quest, and either resumes the saved tutorial or seeds a new one from that main quest. Each call
 * to TutorialComplete runs MainQuestCheck and moves the id forward one step. ResetButton reads the
 * same id to show a localized hint and to place pointer prefabs on whatever the player should
 * touch next.
 */
using UnityEngine;

/// <summary>
/// Expects to sit on the same GameObject as a QuestManager, and expects scene objects tagged
/// "PlayerManager" and, optionally, "UID".
/// </summary>
public class TutorialManager : MonoBehaviour {

	private PlayerManager pm;				// 플레이어 관련 스크립트
	private QuestManager qm;				// 퀘스트 관련 스크립트
	/// <summary>
	/// Null when no "UID"-tagged object exists at Start; MyCountry then stays null and every hint
	/// falls back to the Korean text.
	/// </summary>
	private UID_Info uinfo;					// 유저 정보 스크립트
	/// <summary>
	/// Assigned only when TQ_016 is completed, from the object named "Button_Quest_On".
	/// </summary>
	private ButtonQuest bq;					// 우측 터치 버튼 메뉴
	/// <summary>
	/// The code itself uses the form with an underscore, "TQ_001" through "TQ_016", plus "CLEAR"
	/// once the chain is done; an empty string means nothing has been loaded or seeded yet.
	/// </summary>
	public string currentTutorialId;			// 현재 진행중인 보조 퀘스트(튜토리얼)의 ID(TQ001 ~ TQ016)
	/// <summary>
	/// Holds "N" or "Y": set to "N" when the chain is seeded at MQ_001 or with the CLEAR fallback,
	/// and to "Y" only when TQ_016 completes.
	/// </summary>
	public string remove_Tree;				// 시작 타이틀을 보여주기 전에 마을에 배치된 나무 및 돌을 제거 했는지 여부

	public string nickname;			// 튜토리얼(보조 퀘스트) 기록을 위한 유저 닉네임

	/// <summary>
	/// Country code from UID_Info; "ENG" and "CHN" choose English and Chinese hints, and any other
	/// value, null included, chooses Korean.
	/// </summary>
	private string MyCountry;

	// 보조 퀘스트 맨 처음 진행하는 함수
	void Start () {
		// The PlayerManager lookup has no null guard, so a tagged PlayerManager object must exist
		// before this component starts.
		GameObject pmObject = GameObject.FindGameObjectWithTag("PlayerManager");
		pm = pmObject.GetComponent<PlayerManager>();
		qm = gameObject.GetComponent<QuestManager>();

		// Repeats FindGameObjectWithTag instead of caching the result; both calls find the same
		// tagged object.
		if(GameObject.FindGameObjectWithTag("UID")) {
			uinfo = GameObject.FindGameObjectWithTag("UID").GetComponent<UID_Info>();
			MyCountry = uinfo.Country;
		}
		
		// GetString returns an empty string for keys never saved, which is why the later checks
		// compare against string.Empty.
		currentTutorialId = PlayerPrefs.GetString("currentTutorialId");
		remove_Tree = PlayerPrefs.GetString("remove_tree");

		nickname = PlayerPrefs.GetString("nickname");
		// On a first run no nickname is stored, so the user's dayId is used and saved at once;
		// LateStart compares the two to notice a different user.
		if(nickname == string.Empty || nickname == null) {
			nickname = uinfo.dayId;
			PlayerPrefs.SetString("nickname", uinfo.dayId);
			PlayerPrefs.Save();
		}

		// Polling starts only when no main quest is known yet; if PlayerManager already has one at
		// this point, LateStart is not scheduled from here.
		if(pm.currentQuestId == string.Empty || pm.currentQuestId == null) {
			Invoke("LateStart", 0.5f);
		}
	}

	// 보조 퀘스트(튜토리얼)의 작동 함수
	private void LateStart () {
		// Reschedules itself every 0.5 s for as long as PlayerManager's main quest id is empty or
		// null, so the tutorial waits for main quest data before doing anything.
		if(pm.currentQuestId == string.Empty || pm.currentQuestId == null) {
			Invoke("LateStart", 0.5f);
		}
		else {
			// Seeds again when no tutorial id is stored or when the stored nickname no longer
			// matches the current dayId, so saved progress from another user is thrown away and
			// rebuilt from the main quest.
			if(currentTutorialId == string.Empty || currentTutorialId == null || nickname != uinfo.dayId) {
				// Main quest MQ_00n maps straight to tutorial TQ_00n for n from 1 to 8; for
				// example "MQ_003" stores "TQ_003", then starts the quest and opens the talk
				// window. Only the MQ_001 branch also resets the tree flag to "N".
				if(pm.currentQuestId == "MQ_001") {
					currentTutorialId = "TQ_001";
					remove_Tree = "N";
					nickname = uinfo.dayId;
					
					PlayerPrefs.SetString("currentTutorialId", "TQ_001");
					PlayerPrefs.SetString("remove_tree","N");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					// The instance is not kept; the talk window prefab is spawned from Resources
					// and manages itself.
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_002") {
					currentTutorialId = "TQ_002";
					nickname = uinfo.dayId;
					
					PlayerPrefs.SetString("currentTutorialId", "TQ_002");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_003") {
					currentTutorialId = "TQ_003";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_003");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_004") {
					currentTutorialId = "TQ_004";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_004");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_005") {
					currentTutorialId = "TQ_005";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_005");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_006") {
					currentTutorialId = "TQ_006";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_006");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_007") {
					currentTutorialId = "TQ_007";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_007");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else if(pm.currentQuestId == "MQ_008") {
					currentTutorialId = "TQ_008";
					nickname = uinfo.dayId;

					PlayerPrefs.SetString("currentTutorialId", "TQ_008");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();

					FirstButtonOn();
					qm.QuestStart();
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
				else {
					// Any main quest past MQ_008, or an id not listed here, marks the whole
					// tutorial as CLEAR without starting a quest or showing the talk window.
					currentTutorialId = "CLEAR";
					remove_Tree = "N";
					nickname = uinfo.dayId;
		
					PlayerPrefs.SetString("currentTutorialId", "CLEAR");
					PlayerPrefs.SetString("remove_tree", "N");
					PlayerPrefs.SetString("nickname", uinfo.dayId);
					PlayerPrefs.Save();
				}
				
			}
			else {
				// Resuming saved progress: a finished tutorial shows nothing, and any other step
				// reopens the talk window without calling QuestStart again.
				if(currentTutorialId == "CLEAR") {
				}
				else {
					GameObject Tutorial_Talk = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_talk_window")) as GameObject;
				}
			}
		}
	}

	// 현재 진행중인 보조 퀘스트(튜토리얼) ID 값을 리턴 해준다.
	public string TutorialReturn() {
		// Returns "" before Start has loaded the saved value.
		return currentTutorialId;
	}
	
	// 독립적인 목표가 달성 될 때마다 실행되는 함수(다음 목표를 보여준다.)
	public void TutorialComplete() {
		// Calling this after CLEAR changes nothing; no main quest check runs either.
		if(currentTutorialId == "CLEAR") {
		}
		else {
			// Runs before the id moves forward, so the quest start and delayed completion apply to
			// the step that was just finished.
			MainQuestCheck();
			// Each branch moves the id forward exactly one step and stores it together with the
			// dayId; for example, "TQ_004" becomes "TQ_005". An id not in the chain, such as "",
			// falls through and only MainQuestCheck takes effect.
			if(currentTutorialId == "TQ_001") {
				currentTutorialId = "TQ_002";
				PlayerPrefs.SetString("currentTutorialId", "TQ_002");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_002") {
				currentTutorialId = "TQ_003";
				PlayerPrefs.SetString("currentTutorialId", "TQ_003");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else  if(currentTutorialId == "TQ_003") {
				currentTutorialId = "TQ_004";
				PlayerPrefs.SetString("currentTutorialId", "TQ_004");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_004") {
				currentTutorialId = "TQ_005";
				PlayerPrefs.SetString("currentTutorialId", "TQ_005");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_005") {
				// The TQ_005 to TQ_006 step is the only one here that does not call FirstButtonOn.
				currentTutorialId = "TQ_006";
				PlayerPrefs.SetString("currentTutorialId", "TQ_006");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
			}
			else  if(currentTutorialId == "TQ_006") {
				currentTutorialId = "TQ_007";
				PlayerPrefs.SetString("currentTutorialId", "TQ_007");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_007") {
				currentTutorialId = "TQ_008";
				PlayerPrefs.SetString("currentTutorialId", "TQ_008");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_008") {
				currentTutorialId = "TQ_009";
				PlayerPrefs.SetString("currentTutorialId", "TQ_009");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_009") {
				currentTutorialId = "TQ_010";
				PlayerPrefs.SetString("currentTutorialId", "TQ_010");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_010") {
				currentTutorialId = "TQ_011";
				PlayerPrefs.SetString("currentTutorialId", "TQ_011");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_011") {
				currentTutorialId = "TQ_012";
				PlayerPrefs.SetString("currentTutorialId", "TQ_012");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_012") {
				currentTutorialId = "TQ_013";
				PlayerPrefs.SetString("currentTutorialId", "TQ_013");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_013") {
				currentTutorialId = "TQ_014";
				PlayerPrefs.SetString("currentTutorialId", "TQ_014");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_014") {
				currentTutorialId = "TQ_015";
				PlayerPrefs.SetString("currentTutorialId", "TQ_015");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_015") {
				currentTutorialId = "TQ_016";
				PlayerPrefs.SetString("currentTutorialId", "TQ_016");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				FirstButtonOn();
			}
			else if(currentTutorialId == "TQ_016") {
				// The last step switches to CLEAR, sets the tree flag to "Y" and ends the quest
				// state, so later calls to this method return early.
				currentTutorialId = "CLEAR";
				PlayerPrefs.SetString("currentTutorialId", "CLEAR");
				PlayerPrefs.SetString("nickname", uinfo.dayId);
				
				currentTutorialId = "CLEAR";
				remove_Tree = "Y";
				PlayerPrefs.SetString("currentTutorialId", "CLEAR");
				PlayerPrefs.SetString("remove_tree", "Y");
				PlayerPrefs.SetString("nickname", uinfo.dayId);

				// Looks the button up only now, so an object named "Button_Quest_On" must exist
				// when TQ_016 completes.
				bq = GameObject.Find("Button_Quest_On").GetComponent<ButtonQuest>();
				
				bq.talk_viewed = false;
				// Together with talk_state stored as "false", this leaves the quest UI in its idle
				// state after the tutorial ends.
				qm.isQuesting = false;	
				PlayerPrefs.SetString("talk_state","false");
			}
		}
	}
	
	// 맵상에 깜빡이며 표시되는 원과 화살표를 지운다.
	public void CircleOff() {
		// 모든 맵 상의 오브젝트 중에서 태그가 TutorialArrow인 오브젝트를 찾는다.
		GameObject [] Arrows = GameObject.FindGameObjectsWithTag("TutorialArrow");
		// FindGameObjectsWithTag returns an empty array when nothing matches, so the loop simply
		// runs zero times.
		if(Arrows.Length > 0) {
			// 태그가 TutorialArrow인 오브젝트를 전부 지운다.
			foreach(GameObject obj in Arrows) {
				Destroy(obj);
			}
		}
	}
	
	public void FirstButtonOn() {
		
	}
	
	// 하단 미니메뉴를 닫는다.
	public void PanelClose() {
		// Fetches the component by its type name as a string and casts it, so it needs an object
		// tagged "center" that carries PanelButtonHidden.
		PanelButtonHidden ph = (PanelButtonHidden) GameObject.FindWithTag("center").GetComponent("PanelButtonHidden");
		ph.ClickButton();
	}
	
	// 좌측 하단 미니메뉴를 닫는다.
	public void LeftPanelClose() {
		// Triggers the arrow button's own click handler, the same way PanelClose does for the
		// bottom panel.
		Button_Arrow ba = GameObject.Find("Button_Arrow").GetComponent<Button_Arrow>();
		ba.ClickButton();
	}

	// 현재 진행중인 튜토리얼에 따라 원을 표시하며 깜빡인다.
	public void ResetButton() {
		// A null id is not equal to string.Empty, so it goes on to the else branch, where it
		// matches no step and only CircleOff runs.
		if(currentTutorialId == string.Empty) {
		}
		else {
			CircleOff();
			// While any of these four building previews is in the scene, no hint or pointer is
			// shown, so no marker appears during placement.
			if(GameObject.Find("PreviewRoad(Clone)") || GameObject.Find("PreviewWarehouse_01(Clone)") || GameObject.Find("PreviewHouse_01(Clone)") || GameObject.Find("PreviewFactory_01(Clone)")) {
			}
			else {
				// Every step that begins at the Build button shares one hint and a pointer on
				// Button_Build, and only while QuestManager reports an active quest.
				if(currentTutorialId == "TQ_001" || currentTutorialId == "TQ_003" || currentTutorialId == "TQ_008" || currentTutorialId == "TQ_010" || currentTutorialId == "TQ_011" || currentTutorialId == "TQ_013" || currentTutorialId == "TQ_014") {
					if(qm.isQuesting) {
						// Also checks the sea facility preview; the outer check does not include
						// that one, so only these steps are blocked by it.
						if(GameObject.Find("PreviewFactory_01(Clone)") == null && GameObject.Find("PreviewWarehouse_01(Clone)") == null && GameObject.Find("PreviewRoad(Clone)") == null && GameObject.Find("PreviewHouse_01(Clone)") == null && GameObject.Find("PreviewFacilities_sea_01(Clone)") == null) {
							// Creates the message window only when none exists; the lookup on the
							// next line depends on Unity naming the instance
							// "Tutorial_Message(Clone)".
							if(GameObject.Find("Tutorial_Message(Clone)") == null) {
								GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}
							Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

							// Picks the hint language from MyCountry, with Korean as the fallback;
							// every hint block below uses the same three-way choice.
							if(MyCountry == "ENG")
							{
								ttc.ChangeText("Press 'Build' button for building menu");

							}else if(MyCountry == "CHN")
							{
								ttc.ChangeText("点击’建造‘按钮，可引入生产菜单");

							}else
							{
								ttc.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
							}

							CircleOff();
							// Clears old markers first, so calling ResetButton again does not
							// stack extra arrows on the button.
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
							if(GameObject.Find("Button_Build")) {
								Pointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
								// Keeps the button's x and y but fixes z at -30; a button at (10,
								// -200, 0) gets the pointer at (10, -200, -30).
								Pointer.transform.position = new Vector3(Pointer.transform.parent.gameObject.transform.position.x, Pointer.transform.parent.gameObject.transform.position.y, -30.0f);
							}
						}
					}
				}
			
				// The ship hints use the MainCamera pointer prefab and attach it to the first
				// object named "Ship_01(Clone)" that Find returns.
				if(currentTutorialId == "TQ_002") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Select an idle boat to go fishing");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("选择空闲船， 可以开始捕鱼");

						}else
						{
							ttc.ChangeText("대기 중인 배를 눌러 어업을 명령 할 수 있습니다.");
						}

						// With no ship in the scene, the text still changes but no pointer is
						// placed, and old markers are left in place.
						if(GameObject.Find("Ship_01(Clone)") != null) {
							CircleOff();
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
							if(GameObject.Find("Ship_01(Clone)")) {
								Pointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
								Pointer.transform.position = Pointer.transform.parent.gameObject.transform.position;
							}
						}
					}
				}
			
				if(currentTutorialId == "TQ_004") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Press fish icon to collect fish from the returning boat");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("点击‘鱼’泡状框，可以收获捕捞完成的鱼");

						}else
						{
							ttc.ChangeText("물고기 말풍선을 누르면, 어업이 끝난 배가 잡아온 물고기를 얻을 수 있습니다.");
						}

						if(GameObject.Find("Ship_01(Clone)") != null) {
							CircleOff();
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
							Pointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
							Pointer.transform.position = Pointer.transform.parent.transform.position;
						}
					}
				}
				
				if(currentTutorialId == "TQ_005") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Select an idle factory to start manufacturing products using fish in storage");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("点击空闲工厂，使用一定数量的鱼可以开工。");

						}else
						{
							ttc.ChangeText("대기 중인 생산 시설을 누르면 일정량의 물고기를 소비하여 공장을 가동 시킬 수 있습니다.");
						}

						if(GameObject.Find("Factory_01(Clone)") != null) {
							CircleOff();
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
							Pointer.transform.parent = GameObject.Find("Factory_01(Clone)").gameObject.transform;
							// Raises the pointer 45 units above the factory; a factory at (100,
							// 200, 5) puts it at (100, 245, 5).
							Pointer.transform.position = new Vector3(Pointer.transform.parent.transform.position.x, Pointer.transform.parent.transform.position.y + 45.0f, Pointer.transform.parent.transform.position.z); 
						}
					}
				}
				
				if(currentTutorialId == "TQ_006") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Select an idle boat to go fishing");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("选择空闲的船，可以开始捕鱼");

						}else
						{
							ttc.ChangeText("대기 중인 배를 눌러 어업을 명령 할 수 있습니다.");
						}
				
						if(GameObject.Find("Ship_01(Clone)") != null) {
							CircleOff();
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
							Pointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
							Pointer.transform.position = Pointer.transform.parent.transform.position;
						}
					}
				}
				
				// The fishing progress hint is skipped entirely while an "Info(Clone)" window is
				// open.
				if(currentTutorialId == "TQ_007") {
					if(qm.isQuesting) {
						if(!GameObject.Find("Info(Clone)")) {
							if(GameObject.Find("Tutorial_Message(Clone)") == null) {
								GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}
							Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

							if(MyCountry == "ENG")
							{
								ttc.ChangeText("Select boat to check fishing progress");

							}else if(MyCountry == "CHN")
							{
								ttc.ChangeText("点击捕鱼中的船，可以看捕鱼进行程度");

							}else
							{
								ttc.ChangeText("어업중인 배를 누르면 어업의 진행 정도를 확인 할 수 있습니다.");
							}

							if(GameObject.Find("Ship_01(Clone)") != null) {
								CircleOff();
								GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
								Pointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
								Pointer.transform.position = Pointer.transform.parent.transform.position;
							}
						}
					}
				}
				
				if(currentTutorialId == "TQ_009") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Select tress or rocks to remove them");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("选择树木或岩石可以删除");

						}else
						{
							ttc.ChangeText("마을 발전에 방해가 되는 나무나 돌등은 누르면 간편하게 없앨 수 있습니다.");
						}

						// Each unlocked tree or sea stone in view gets its own Build pointer, so
						// several pointers can appear at once.
						GameObject [] Trees = GameObject.FindGameObjectsWithTag("TutorialTree");
						foreach(GameObject obj in Trees) {
							// Checking the object's name first skips roads and the animation image
							// before their parent is accessed; clouds are excluded by their
							// parent's name.
							if(obj.name == "Road(Clone)" || obj.gameObject.transform.parent.gameObject.name == "Cloud(Clone)" || obj.name == "Image-Ani") {
							}
							else {
								// The lock state comes from the parent's BGLockController, fetched
								// by its type name, so each remaining tagged object needs a parent
								// that carries one.
								BGLockController bgcc = (BGLockController) obj.gameObject.transform.parent.GetComponent("BGLockController");
								if(!bgcc.isLock) {
									// Only the parent names Tree02(Clone) and SeaStone01(Clone)
									// receive a pointer, even among unlocked objects.
									if(obj.gameObject.transform.parent.gameObject.name == "Tree02(Clone)" || obj.gameObject.transform.parent.gameObject.name == "SeaStone01(Clone)") 	{
										GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject; 
										Pointer.transform.parent = obj.gameObject.transform;
										Pointer.transform.position = Pointer.transform.parent.gameObject.transform.position;
									}
								}
							}
						}
					}
				}
			
				if(currentTutorialId == "TQ_012") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Press 'SALE' button on empty land to expand");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("点击与城市接近的空地的‘购买’按钮");

						}else
						{
							ttc.ChangeText("마을과 인접한 빈 땅의 SALE버튼을 눌러 땅을 확장 할 수 있습니다.");
						}

						// One pointer is spawned for each expansion sign, placed at the sign's
						// position without a parent, so it does not follow the sign if the sign
						// moves later.
						GameObject [] ExpandSigns = GameObject.FindGameObjectsWithTag("TutorialExpandSign");
						foreach(GameObject obj in ExpandSigns) {
							GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
							Pointer.transform.position = obj.transform.position;
						}
					}
				}

				// The last two steps share the harbor hint; this block calls CircleOff on every
				// pass, whatever the scene state.
				if(currentTutorialId == "TQ_015" || currentTutorialId == "TQ_016") {
					if(qm.isQuesting) {
						if(GameObject.Find("Tutorial_Message(Clone)") == null) {
							GameObject Message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
						Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

						if(MyCountry == "ENG")
						{
							ttc.ChangeText("Press 'Port' for port menu");

						}else if(MyCountry == "CHN")
						{
							ttc.ChangeText("点击‘港口’的按钮的话，可以打开港口的菜单");

						}else
						{
							ttc.ChangeText("항구를 눌러 항구 메뉴를 불러 올 수 있습니다.");
						}

						CircleOff();
						GameObject Pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject; 
						// Needs an object named "Harbor_01(Clone)" in the scene when this step is
						// shown.
						Pointer.transform.parent = GameObject.Find("Harbor_01(Clone)").gameObject.transform;
						Pointer.transform.localScale = new Vector3(2.0f, 2.0f, 2.0f); 
						// The pointer is doubled in size and shifted from the harbor by (-60, +50,
						// -30); a harbor at (0, 0, 0) puts it at (-60, 50, -30).
						Pointer.transform.position = new Vector3(Pointer.transform.parent.gameObject.transform.position.x - 60.0f, Pointer.transform.parent.gameObject.transform.position.y + 50.0f, Pointer.transform.parent.gameObject.transform.position.z - 30.0f);
					}
				}
			}
			
			
		}
	}
	
	// 메인 퀘스트 체크와 클리어 하는 함수
	private void MainQuestCheck() {
		// Once QuestManager's current quest is MQ_009, a finished tutorial step no longer starts
		// or completes main quests.
		if(qm.currentQuestId != "MQ_009") {
			qm.QuestStart();

			// Completion comes 3 seconds after the start, so QuestStart and QuestComplete always
			// run in that order for each finished step.
			Invoke("MainQuestClear", 3.0f);
		}
	}

	private void MainQuestClear() {
		// Runs only through the delayed Invoke from MainQuestCheck and never calls QuestStart
		// itself.
		qm.QuestComplete();
	}
}
