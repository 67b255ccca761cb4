/*
 * Tracks the player's progress through a chain of main quests with ids "MQ_001", "MQ_002" and so
 * on, detects in the "Level" scene when the current goal is met, and pays the reward. While
 * isQuesting is true, LateUpdate clears the per-frame counters and runs QuestScanner, which
 * matches tagged scene objects by clone name and checks player stats, and calls GetReward on a
 * match. GetReward grants experience and coins through SuccessE and SuccessC, opens the reward
 * window and calls QuestComplete. QuestComplete reports to the server and, once the reply is "1",
 * posts a reward record and moves currentQuestId to the next id through QuestLevelup. QuestM,
 * QuestT and SuccessM supply localized text chosen by MyCountry, GetQuestCharacter picks the
 * speaker art, and ProceedWindow shows the goal, reward and live progress for the current quest;
 * the scanner also closes some tutorial steps by spawning a tutorial reward prefab.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections;
using System;
using System.Text;

/// <summary>
/// Start calls DontDestroyOnLoad, so this component and its fields outlive scene changes; scene
/// objects it points to do not, which is why Update looks them up again whenever the "Level" scene
/// is loaded.
/// </summary>
public class QuestManager : MonoBehaviour
{
	/// <summary>
	/// Each MQ_ constant's value equals the numeric suffix of the quest id string with the same
	/// name, the same number that QuestLevelReturn produces for that string, for example "MQ_013"
	/// gives 13.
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

	private const int MQ_071 = 71;

	private const int MQ_072 = 72;

	private const int MQ_073 = 73;

	private const int MQ_074 = 74;

	private const int MQ_075 = 75;

	/// <summary>
	/// These values match the character codes used in this class: GetQuestCharacter returns 0 to 3
	/// to pick one of the sprites cha_luci, cha_duff, cha_peter and cha_tracy, and 4 for any quest
	/// number it does not list.
	/// </summary>
	private const int LUCI = 0;

	private const int DUFF = 1;

	private const int PETER = 2;

	private const int KIM = 3;

	private const int NONE = 4;

	/// <summary>
	/// Quest id string such as "MQ_011"; every scan, reward and text lookup is keyed on it.
	/// LateStart keeps rescheduling itself while it is null or empty, and QuestLevelup moves it one
	/// step forward after the server confirms completion.
	/// </summary>
	public string currentQuestId;

	public string nextQuestId;

	/// <summary>
	/// Day identifier sent with quest_system.php requests; QuestStart sends nothing while it or
	/// currentQuestId is null or empty. AddAction uses playerManager.dayId instead of this field.
	/// </summary>
	public string dayId;

	/// <summary>
	/// Supplies hasFish, hasWarehouse and expandGround to the scanner and receives AddExp and
	/// AddCoin from SuccessE and SuccessC. Found by tag in Start and found again in Update after a
	/// scene load leaves it null.
	/// </summary>
	private PlayerManager playerManager;

	/// <summary>
	/// TutorialManager on the same GameObject; the scanner reads currentTutorialId and
	/// TutorialReturn() to close tutorial steps and calls CircleOff when one is done.
	/// </summary>
	private TutorialManager tm;

	/// <summary>
	/// Prefab that GetReward instantiates. Update reloads it from Resources
	/// ("Quest/UI/Prefab/main_reward") while it is null in the "Level" scene.
	/// </summary>
	public GameObject MAIN_QUEST_REWARD_WINDOW;

	/// <summary>
	/// Prefab that ProceedWindow instantiates each time it is called.
	/// </summary>
	public GameObject MAIN_QUEST_PROCEED_WINDOW;

	public GameObject FRIEND_QUEST_REWARD_WINDOW;

	public GameObject TALK_WINDOW;

	public GameObject TUTORIAL_START;

	/// <summary>
	/// Quest button whose talk_viewed flag is kept in step with the "talk_state" PlayerPrefs key by
	/// LateStart and GetReward.
	/// </summary>
	public ButtonQuest bq;

	/// <summary>
	/// Gate for scanning and rewarding. LateUpdate scans only while it is true, and GetReward
	/// returns at once when it is false and sets it false itself, so when several matching objects
	/// reach GetReward in one scan, only the first call pays out.
	/// </summary>
	public bool isQuesting;

	private PlayerManagerC pmc;

	/// <summary>
	/// Set by BoatBuy and read back by BoatBuyState; nothing else in this class reads it.
	/// </summary>
	private bool isCoinBuy;

	/// <summary>
	/// When true during MQ_011 and no "FriendSearchInput(Clone)" object exists, the scanner
	/// completes the quest.
	/// </summary>
	public bool isFriendAdd;

	/// <summary>
	/// Counts matching objects seen so far in the current scan for quests that need several of one
	/// object. It is reset before every scan, so after a scan it holds the number of matching
	/// objects present in that frame, not a running total; ProceedWindow shows it as progress.
	/// </summary>
	private int questCount_1;

	private int questCount_2;

	private int questCount_3;

	private int questCount_4;

	private int questCount_5;

	/// <summary>
	/// Raised to questCount_1 before each increment, so it tracks the highest count reached during
	/// a scan; QuestCountClear resets it with the counters.
	/// </summary>
	private int viewCount;

	private bool questBool_1;

	private bool questBool_2;

	private bool questBool_3;

	private bool questBool_4;

	private bool questBool_5;

	private bool buttonIcons;

	/// <summary>
	/// Source of the player's Country code and of the base url used for quest_system.php. If the
	/// inspector leaves it empty, Start finds it on the GameObject named "UID".
	/// </summary>
	private UID_Info uidManager;

	/// <summary>
	/// pc1 and pmc1 are cached by Update while MQ_011 is current in "Level"; the lookup is retried
	/// each frame until an object tagged "PlayerManagerC" appears.
	/// </summary>
	private GameObject pc1;

	private PlayerManagerC pmc1;

	/// <summary>
	/// Country code read once in Start. QuestM falls back to Korean for any code other than "ENG"
	/// or "CHN", QuestT to the bare quest number for codes other than "KOR", "ENG" or "CHN", and
	/// SuccessM returns "language error" for codes other than "KOR", "ENG", "JPN" or "CHN".
	/// </summary>
	private string MyCountry;


	private void Start()
	{
		// Passing the component keeps its whole GameObject, including the TutorialManager that
		// Start fetches from the same object, alive across scene loads.
		DontDestroyOnLoad(this);
		if (uidManager == null)
		{
			// Throws if no GameObject named "UID" exists when Start runs, because GetComponent is
			// called on the result of Find.
			uidManager = GameObject.Find("UID").GetComponent<UID_Info>();
		}
		// Read once; a later change to UID_Info.Country does not reach the text methods, although
		// ProceedWindow reads Country again for its name labels.
		MyCountry = uidManager.Country;
		var playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerManagerObject.GetComponent<PlayerManager>();
		tm = gameObject.GetComponent<TutorialManager>();
		if (bq == null)
		{
			bq = GameObject.Find("Button_Quest_On").GetComponent<ButtonQuest>();
		}
		// Deferring by one second gives other components time to assign currentQuestId before
		// LateStart checks it.
		Invoke("LateStart", 1f);
	}

	/// <summary>
	/// Stores whether the boat was bought with coins; the branches reduce to isCoinBuy = CoinBuy.
	/// </summary>
	public void BoatBuy(bool CoinBuy)
	{
		if (CoinBuy)
		{
			isCoinBuy = true;
		}
		else
		{
			isCoinBuy = false;
		}
	}

	public bool BoatBuyState()
	{
		return isCoinBuy;
	}

	/// <summary>
	/// Polls every 0.3 seconds until currentQuestId holds a value, keeping isQuesting false
	/// meanwhile. After that it runs once and syncs bq.talk_viewed with the saved "talk_state".
	/// </summary>
	private void LateStart()
	{
		if (currentQuestId == null || currentQuestId == string.Empty)
		{
			isQuesting = false;
			Invoke("LateStart", 0.3f);
			return;
		}
		// Unity's GetString returns an empty string for a missing key, so a fresh install takes
		// the else branch and stores "false"; only a stored "true" keeps talk_viewed true.
		if (PlayerPrefs.GetString("talk_state") == "true" || PlayerPrefs.GetString("talk_state") == null)
		{
			bq.talk_viewed = true;
			PlayerPrefs.SetString("talk_state", "true");
			PlayerPrefs.Save();
		}
		else
		{
			bq.talk_viewed = false;
			PlayerPrefs.SetString("talk_state", "false");
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Yielding an object that is not a Unity yield instruction resumes on the next frame; the
	/// clone is then placed at a fixed world position with the prefab's rotation.
	/// </summary>
	private IEnumerator TalkWindow(GameObject talk)
	{
		yield return talk;
		GameObject tempObject = Instantiate(talk, new Vector3(-589.3617f, -82.64362f, -34.0244f), talk.transform.rotation) as GameObject;
		yield break;
	}

	/// <summary>
	/// Runs every frame but only does work in the "Level" scene, where it restores references that
	/// a scene load can leave null, because this object survives the load and the scene objects do
	/// not.
	/// </summary>
	private void Update()
	{
		// The cached PlayerManagerC is needed only while the friend quest MQ_011 is current.
		if (currentQuestId == "MQ_011" && Application.loadedLevelName == "Level")
		{
			if (pc1 == null)
			{
				pc1 = GameObject.FindGameObjectWithTag("PlayerManagerC");
			}
			if (pmc1 == null && pc1 != null)
			{
				pmc1 = pc1.GetComponent<PlayerManagerC>();
			}
		}

		if (MAIN_QUEST_REWARD_WINDOW == null && Application.loadedLevelName == "Level")
		{
			// Without this reload, GetReward would instantiate a null prefab after a scene load
			// cleared the reference.
			MAIN_QUEST_REWARD_WINDOW = Resources.Load("Quest/UI/Prefab/main_reward") as GameObject;
		}
		if (playerManager == null && Application.loadedLevelName == "Level")
		{
			// Assumes an object tagged "PlayerManager" exists in the "Level" scene; the scanner
			// and the reward tables depend on this reference.
			var playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = playerManagerObject.GetComponent<PlayerManager>();
		}
	}

	/// <summary>
	/// Runs after all Update calls of the frame, so objects placed this frame are already visible
	/// to the tag searches in QuestScanner.
	/// </summary>
	private void LateUpdate()
	{
		if (Application.loadedLevelName == "Level" && isQuesting)
		{
			// Clearing first makes every scan count from zero; without it, questCount_1 would grow
			// every frame and a single building would soon satisfy a quest that asks for several.
			QuestCountClear();
			QuestScanner();
		}
	}

	/// <summary>
	/// Sends a GET with mode=start for the current day and quest, for example base url +
	/// "quest_system.php?day_id=D&amp;quest_id=MQ_010&amp;mode=start". ProceedWindow calls it each
	/// time the progress window opens. The reply is not read.
	/// </summary>
	public void QuestStart()
	{
		if (!(dayId == string.Empty) && !(currentQuestId == string.Empty) && !(dayId == null) && !(currentQuestId == null))
		{
			string fullUrl = uidManager.url + "quest_system.php?day_id=" + dayId + "&quest_id=" + currentQuestId + "&mode=start";
			WWW myWWW = new WWW(fullUrl);
			StartCoroutine(WaitingForQuest(myWWW));
		}
	}

	/// <summary>
	/// Waits for the start request to finish and disposes it; the error branch is empty, so a
	/// failed request leaves no trace.
	/// </summary>
	private IEnumerator WaitingForQuest(WWW www)
	{
		yield return www;
		if (www.error != null)
		{
		}
		www.Dispose();
		yield break;
	}

	/// <summary>
	/// Yielding the request object resumes on the next frame; GetResponse is then a synchronous
	/// call, so the frame waits until the server answers. The body is read into returnData and
	/// dropped.
	/// </summary>
	private IEnumerator WaitingForResponse(System.Net.WebRequest webRequest)
	{
		yield return webRequest;
		System.Net.WebResponse response = webRequest.GetResponse();
		System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
		string returnData = reader.ReadToEnd();
		reader.Close();
		response.Close();
	}

	/// <summary>
	/// Same query as QuestStart without the mode parameter; WaitingForQuestComplete treats a reply
	/// of exactly "1" as confirmation.
	/// </summary>
	public void QuestComplete()
	{
		string fullUrl = uidManager.url + "quest_system.php?day_id=" + dayId + "&quest_id=" + currentQuestId;
		WWW myWWW = new WWW(fullUrl);
		StartCoroutine(WaitingForQuestComplete(myWWW));
	}

	/// <summary>
	/// On a reply of "1" it posts a reward record (except for the first eight quests) and advances
	/// the quest; on any other reply, including a failed request, it waits a second and starts a
	/// fresh request, repeating until the server answers "1".
	/// </summary>
	private IEnumerator WaitingForQuestComplete(WWW www)
	{
		yield return www;
		if (www.error != null)
		{
		}
		// The comparison is exact: "1" with extra whitespace or a trailing newline counts as a
		// failure and triggers the retry.
		if (www.text == "1")
		{
			Hashtable action = new Hashtable();
			// For MQ_001 to MQ_008 no reward record is posted to map.php, but QuestLevelup below
			// still advances the quest.
			if (currentQuestId == "MQ_001" || currentQuestId == "MQ_002" || currentQuestId == "MQ_003" || currentQuestId == "MQ_004" || currentQuestId == "MQ_005" || currentQuestId == "MQ_006" || currentQuestId == "MQ_007" || currentQuestId == "MQ_008")
			{
			}
			else
			{
				// isClear is false, so SuccessC and SuccessE only return amounts; the player was
				// already paid in GetReward. For MQ_013 (number 13) the body carries my_gold
				// "6000" and my_exp "10", with level, cash and fish "0".
				AddAction(action, 0, SuccessC(QuestLevelReturn(currentQuestId), false), 0, 0, SuccessE(QuestLevelReturn(currentQuestId), false));
			}
			// The id changes only after the server confirms, so GetReward, which runs earlier,
			// still sees the finished quest's id when it picks texts and amounts.
			QuestLevelup();
		}
		else
		{
			// One-second pause between retries; QuestComplete builds a new request from the
			// current dayId and currentQuestId each time.
			yield return new WaitForSeconds(1f);
			QuestComplete();
		}
		// The WWW whose reply was not "1" is disposed only after the retry request has been
		// started.
		www.Dispose();
		yield break;
	}

	/// <summary>
	/// Builds a JSON object with the five amounts as strings and a one-element "actions" array
	/// holding the given Hashtable, then POSTs it to playerManager.dioUrl + "map.php?day_id=" +
	/// playerManager.dayId. The reply is only waited for and disposed.
	/// </summary>
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		ArrayList actions = new ArrayList();
		actions.Add(action);
		Hashtable returnHash = new Hashtable();
		returnHash["my_level"] = levelUp.ToString();
		returnHash["my_gold"] = getCoin.ToString();
		returnHash["my_cash"] = getCash.ToString();
		returnHash["my_fish"] = getFish.ToString();
		returnHash["my_exp"] = getExp.ToString();
		returnHash["actions"] = actions;
		// MiniJSON serializes the Hashtable and ArrayList into a JSON text; the body is fixed at
		// this point.
		string postBody = MiniJSON.jsonEncode(returnHash);
		byte[] postBytes = Encoding.UTF8.GetBytes(postBody);
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");
		// Content-Length is the UTF-8 byte count, which is what the server receives, rather than
		// the character count of postBody.
		headers.Add("Content-Length", postBytes.Length);
		// A WWW built with a byte body sends a POST; the request starts when the object is
		// created.
		WWW www = new WWW(url, postBytes, headers);
		StartCoroutine(WaitRoutineOfAddAction(www));
		// Removing the action after encoding has no effect on the request, because the body bytes
		// were produced above.
		actions.Remove(action);
	}

	/// <summary>
	/// Waits for the map.php post to finish and releases it; the response is not examined.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www)
	{
		yield return www;
		www.Dispose();
		yield break;
	}

	/// <summary>
	/// Same steps as WaitingForResponse: one frame, then a synchronous GetResponse whose body is
	/// read and dropped.
	/// </summary>
	private IEnumerator WaitingForResponseCom(System.Net.WebRequest webRequest)
	{
		yield return webRequest;
		System.Net.WebResponse response = webRequest.GetResponse();
		System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
		string returnData = reader.ReadToEnd();
		reader.Close();
		response.Close();
	}

	/// <summary>
	/// Pays and shows the reward for the current quest. Quest number, amounts, message and
	/// character art are all derived from currentQuestId through QuestLevelReturn.
	/// </summary>
	public void GetReward(int questCharacter, int questNumber)
	{
		// Runs only while a quest is active and no reward window ("main_reward(Clone)") is already
		// open; QuestScanner can reach this several times in one scan, and the flag set below
		// makes the later calls return here.
		if (!isQuesting || GameObject.Find("main_reward(Clone)") != null)
		{
			return;
		}
		// Stops further scans until something sets isQuesting true again.
		isQuesting = false;
		// The talk state is reset and saved, so LateStart on the next run sees "false" and keeps
		// talk_viewed false.
		bq.talk_viewed = false;
		PlayerPrefs.SetString("talk_state", "false");
		PlayerPrefs.Save();
		// The cast tests whether an object tagged "QuestIcon" exists; if so its sprite texture is
		// set back to the "Quest01" resource.
		if ((bool)GameObject.FindWithTag("QuestIcon"))
		{
			Sprite sp = (Sprite)GameObject.FindWithTag("QuestIcon").GetComponent("Sprite");
			sp.renderer.material.mainTexture = (Texture)Resources.Load("Quest01");
		}
		QuestCountClear();
		// Starts the server report now; the coroutine pauses at its first yield, so currentQuestId
		// is still the finished quest for the rest of this method.
		QuestComplete();
		// Closes the progress window from ProceedWindow if one is open.
		GameObject ProceedWindow = GameObject.Find("main_proceed(Clone)");
		Destroy(ProceedWindow);
		// Hides the ship info panel if one exists, so it does not sit over the reward window.
		if ((bool)GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			GameObject ShipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter shipInfoSetter = ShipInfo.GetComponent<ShipInfoSetter>();
			shipInfoSetter.HideMe();
		}

		// The reward window is placed at a fixed world position with the prefab's own rotation.
		GameObject mainObject = Instantiate(MAIN_QUEST_REWARD_WINDOW, new Vector3(-589.3617f, -82.64362f, -166.8482f), MAIN_QUEST_REWARD_WINDOW.transform.rotation) as GameObject;
		// Passing true includes inactive children, so labels that the prefab keeps hidden are also
		// filled.
		SpriteText[] sts = mainObject.GetComponentsInChildren<SpriteText>(true);
		SpriteText[] array = sts;
		foreach (SpriteText st in array)
		{
			if (st.name == "exp_message")
			{
				// isClear is true, so SuccessE adds the experience to the player as a side effect
				// and returns the number shown; for MQ_029 that is 30, and the coin line below
				// shows and grants 10000. The grant happens once per child named "exp_message" or
				// "coin_message".
				st.Text = SuccessE(QuestLevelReturn(currentQuestId), true) + string.Empty;
			}
			if (st.name == "coin_message")
			{
				st.Text = SuccessC(QuestLevelReturn(currentQuestId), true) + string.Empty;
			}
			if (st.name == "quest_message")
			{
				// Completion dialogue in the player's language; an unlisted quest number returns a
				// fixed diagnostic line for known countries.
				st.Text = SuccessM(QuestLevelReturn(currentQuestId));
			}
		}
		// The reward speaker comes from GetQuestCharacter with isReward true; for quest 2 that is
		// code 3 even though the progress window used code 1.
		Sprite[] sps = mainObject.GetComponentsInChildren<Sprite>(true);
		Sprite[] array2 = sps;
		foreach (Sprite sp2 in array2)
		{
			if (sp2.name == "cha_luci")
			{
				// cha_luci and cha_duff are set both ways; cha_peter and cha_tracy below are only
				// ever hidden, so when they match they keep whatever active state the prefab gave
				// them.
				if (GetQuestCharacter(QuestLevelReturn(currentQuestId), true) != 0)
				{
					sp2.gameObject.active = false;
				}
				else
				{
					sp2.gameObject.active = true;
				}
			}
			if (sp2.name == "cha_duff")
			{
				if (GetQuestCharacter(QuestLevelReturn(currentQuestId), true) != 1)
				{
					sp2.gameObject.active = false;
				}
				else
				{
					sp2.gameObject.active = true;
				}
			}
			if (sp2.name == "cha_peter" && GetQuestCharacter(QuestLevelReturn(currentQuestId), true) != 2)
			{
				sp2.gameObject.active = false;
			}
			if (sp2.name == "cha_tracy" && GetQuestCharacter(QuestLevelReturn(currentQuestId), true) != 3)
			{
				sp2.gameObject.active = false;
			}
		}
	}

	/// <summary>
	/// Moves the id one step along the fixed chain MQ_001 to MQ_066. Any id not listed, including
	/// "MQ_066" itself and null, is left unchanged.
	/// </summary>
	public void QuestLevelup()
	{
		switch (currentQuestId)
		{
			case "MQ_001":
				currentQuestId = "MQ_002";
				break;
			case "MQ_002":
				currentQuestId = "MQ_003";
				break;
			case "MQ_003":
				currentQuestId = "MQ_004";
				break;
			case "MQ_004":
				currentQuestId = "MQ_005";
				break;
			case "MQ_005":
				currentQuestId = "MQ_006";
				break;
			case "MQ_006":
				currentQuestId = "MQ_007";
				break;
			case "MQ_007":
				currentQuestId = "MQ_008";
				break;
			case "MQ_008":
				currentQuestId = "MQ_009";
				break;
			case "MQ_009":
				currentQuestId = "MQ_010";
				break;
			case "MQ_010":
				currentQuestId = "MQ_011";
				break;
			case "MQ_011":
				currentQuestId = "MQ_012";
				break;
			case "MQ_012":
				currentQuestId = "MQ_013";
				break;
			case "MQ_013":
				currentQuestId = "MQ_014";
				break;
			case "MQ_014":
				currentQuestId = "MQ_015";
				break;
			case "MQ_015":
				currentQuestId = "MQ_016";
				break;
			case "MQ_016":
				currentQuestId = "MQ_017";
				break;
			case "MQ_017":
				currentQuestId = "MQ_018";
				break;
			case "MQ_018":
				currentQuestId = "MQ_019";
				break;
			case "MQ_019":
				currentQuestId = "MQ_020";
				break;
			case "MQ_020":
				currentQuestId = "MQ_021";
				break;
			case "MQ_021":
				currentQuestId = "MQ_022";
				break;
			case "MQ_022":
				currentQuestId = "MQ_023";
				break;
			case "MQ_023":
				currentQuestId = "MQ_024";
				break;
			case "MQ_024":
				currentQuestId = "MQ_025";
				break;
			case "MQ_025":
				currentQuestId = "MQ_026";
				break;
			case "MQ_026":
				currentQuestId = "MQ_027";
				break;
			case "MQ_027":
				currentQuestId = "MQ_028";
				break;
			case "MQ_028":
				currentQuestId = "MQ_029";
				break;
			case "MQ_029":
				currentQuestId = "MQ_030";
				break;
			case "MQ_030":
				currentQuestId = "MQ_031";
				break;
			case "MQ_031":
				currentQuestId = "MQ_032";
				break;
			case "MQ_032":
				currentQuestId = "MQ_033";
				break;
			case "MQ_033":
				currentQuestId = "MQ_034";
				break;
			case "MQ_034":
				currentQuestId = "MQ_035";
				break;
			case "MQ_035":
				currentQuestId = "MQ_036";
				break;
			case "MQ_036":
				currentQuestId = "MQ_037";
				break;
			case "MQ_037":
				currentQuestId = "MQ_038";
				break;
			case "MQ_038":
				currentQuestId = "MQ_039";
				break;
			case "MQ_039":
				currentQuestId = "MQ_040";
				break;
			case "MQ_040":
				currentQuestId = "MQ_041";
				break;
			case "MQ_041":
				currentQuestId = "MQ_042";
				break;
			case "MQ_042":
				currentQuestId = "MQ_043";
				break;
			case "MQ_043":
				currentQuestId = "MQ_044";
				break;
			case "MQ_044":
				currentQuestId = "MQ_045";
				break;
			case "MQ_045":
				currentQuestId = "MQ_046";
				break;
			case "MQ_046":
				currentQuestId = "MQ_047";
				break;
			case "MQ_047":
				currentQuestId = "MQ_048";
				break;
			case "MQ_048":
				currentQuestId = "MQ_049";
				break;
			case "MQ_049":
				currentQuestId = "MQ_050";
				break;
			case "MQ_050":
				currentQuestId = "MQ_051";
				break;
			case "MQ_051":
				currentQuestId = "MQ_052";
				break;
			case "MQ_052":
				currentQuestId = "MQ_053";
				break;
			case "MQ_053":
				currentQuestId = "MQ_054";
				break;
			case "MQ_054":
				currentQuestId = "MQ_055";
				break;
			case "MQ_055":
				currentQuestId = "MQ_056";
				break;
			case "MQ_056":
				currentQuestId = "MQ_057";
				break;
			case "MQ_057":
				currentQuestId = "MQ_058";
				break;
			case "MQ_058":
				currentQuestId = "MQ_059";
				break;
			case "MQ_059":
				currentQuestId = "MQ_060";
				break;
			case "MQ_060":
				currentQuestId = "MQ_061";
				break;
			case "MQ_061":
				currentQuestId = "MQ_062";
				break;
			case "MQ_062":
				currentQuestId = "MQ_063";
				break;
			case "MQ_063":
				currentQuestId = "MQ_064";
				break;
			case "MQ_064":
				currentQuestId = "MQ_065";
				break;
			case "MQ_065":
				// The last step leads to "MQ_066"; QuestLevelReturn maps it to 66, which SuccessE
				// and SuccessC treat as their default and answer with 0.
				currentQuestId = "MQ_066";
				break;
		}
	}

	/// <summary>
	/// Returns the experience reward for a quest number, and with isClear true also adds it through
	/// playerManager.AddExp. GetReward calls it with true to pay the player; ProceedWindow and
	/// WaitingForQuestComplete call it with false to show or report the amount. For example, 33
	/// returns 50.
	/// </summary>
	public int SuccessE(int questNumber, bool isClear)
	{
		switch (questNumber)
		{
			case 1:
				if (isClear)
				{
					playerManager.AddExp(8L);
				}
				return 8;
			case 2:
				if (isClear)
				{
					playerManager.AddExp(8L);
				}
				return 8;
			case 3:
				if (isClear)
				{
					playerManager.AddExp(8L);
				}
				return 8;
			case 4:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 5:
				if (isClear)
				{
					playerManager.AddExp(5L);
				}
				return 5;
			case 6:
				if (isClear)
				{
					playerManager.AddExp(5L);
				}
				return 5;
			case 7:
				if (isClear)
				{
					playerManager.AddExp(3L);
				}
				return 3;
			case 8:
				if (isClear)
				{
					playerManager.AddExp(8L);
				}
				return 8;
			case 9:
				if (isClear)
				{
					playerManager.AddExp(4L);
				}
				return 4;
			case 10:
				if (isClear)
				{
					playerManager.AddExp(4L);
				}
				return 4;
			case 11:
				if (isClear)
				{
					playerManager.AddExp(15L);
				}
				return 15;
			case 12:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 13:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 14:
				if (isClear)
				{
					playerManager.AddExp(6L);
				}
				return 6;
			case 15:
				if (isClear)
				{
					playerManager.AddExp(5L);
				}
				return 5;
			case 16:
				if (isClear)
				{
					playerManager.AddExp(4L);
				}
				return 4;
			case 17:
				if (isClear)
				{
					playerManager.AddExp(7L);
				}
				return 7;
			case 18:
				if (isClear)
				{
					playerManager.AddExp(4L);
				}
				return 4;
			case 19:
				if (isClear)
				{
					playerManager.AddExp(9L);
				}
				return 9;
			case 20:
				if (isClear)
				{
					playerManager.AddExp(4L);
				}
				return 4;
			case 21:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 22:
				if (isClear)
				{
					playerManager.AddExp(7L);
				}
				return 7;
			case 23:
				if (isClear)
				{
					playerManager.AddExp(15L);
				}
				return 15;
			case 24:
				if (isClear)
				{
					playerManager.AddExp(5L);
				}
				return 5;
			case 25:
				if (isClear)
				{
					playerManager.AddExp(15L);
				}
				return 15;
			case 26:
				if (isClear)
				{
					playerManager.AddExp(9L);
				}
				return 9;
			case 27:
				if (isClear)
				{
					playerManager.AddExp(25L);
				}
				return 25;
			case 28:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 29:
				if (isClear)
				{
					playerManager.AddExp(30L);
				}
				return 30;
			case 30:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 31:
				if (isClear)
				{
					playerManager.AddExp(40L);
				}
				return 40;
			case 32:
				if (isClear)
				{
					playerManager.AddExp(6L);
				}
				return 6;
			case 33:
				if (isClear)
				{
					playerManager.AddExp(50L);
				}
				return 50;
			case 34:
				if (isClear)
				{
					playerManager.AddExp(30L);
				}
				return 30;
			case 35:
				if (isClear)
				{
					playerManager.AddExp(55L);
				}
				return 55;
			case 36:
				if (isClear)
				{
					playerManager.AddExp(30L);
				}
				return 30;
			case 37:
				if (isClear)
				{
					playerManager.AddExp(60L);
				}
				return 60;
			case 38:
				if (isClear)
				{
					playerManager.AddExp(10L);
				}
				return 10;
			case 39:
				if (isClear)
				{
					playerManager.AddExp(5L);
				}
				return 5;
			case 40:
				if (isClear)
				{
					playerManager.AddExp(35L);
				}
				return 35;
			case 41:
				if (isClear)
				{
					playerManager.AddExp(40L);
				}
				return 40;
			case 42:
				if (isClear)
				{
					playerManager.AddExp(40L);
				}
				return 40;
			case 43:
				if (isClear)
				{
					playerManager.AddExp(50L);
				}
				return 50;
			case 44:
				if (isClear)
				{
					playerManager.AddExp(85L);
				}
				return 85;
			case 45:
				if (isClear)
				{
					playerManager.AddExp(15L);
				}
				return 15;
			case 46:
				if (isClear)
				{
					playerManager.AddExp(90L);
				}
				return 90;
			case 47:
				if (isClear)
				{
					playerManager.AddExp(15L);
				}
				return 15;
			case 48:
				if (isClear)
				{
					playerManager.AddExp(95L);
				}
				return 95;
			case 49:
				if (isClear)
				{
					playerManager.AddExp(30L);
				}
				return 30;
			case 50:
				if (isClear)
				{
					playerManager.AddExp(100L);
				}
				return 100;
			case 51:
				if (isClear)
				{
					playerManager.AddExp(35L);
				}
				return 35;
			case 52:
				if (isClear)
				{
					playerManager.AddExp(110L);
				}
				return 110;
			case 53:
				if (isClear)
				{
					playerManager.AddExp(120L);
				}
				return 120;
			case 54:
				if (isClear)
				{
					playerManager.AddExp(130L);
				}
				return 130;
			case 55:
				if (isClear)
				{
					playerManager.AddExp(140L);
				}
				return 140;
			case 56:
				if (isClear)
				{
					playerManager.AddExp(100L);
				}
				return 100;
			case 57:
				if (isClear)
				{
					playerManager.AddExp(200L);
				}
				return 200;
			case 58:
				if (isClear)
				{
					playerManager.AddExp(150L);
				}
				return 150;
			case 59:
				if (isClear)
				{
					playerManager.AddExp(110L);
				}
				return 110;
			case 60:
				if (isClear)
				{
					playerManager.AddExp(120L);
				}
				return 120;
			case 61:
				if (isClear)
				{
					playerManager.AddExp(160L);
				}
				return 160;
			case 62:
				if (isClear)
				{
					playerManager.AddExp(250L);
				}
				return 250;
			// Quests 63 to 65 return 0; with isClear true they still call AddExp, with zero.
			case 63:
				if (isClear)
				{
					playerManager.AddExp(0L);
				}
				return 0;
			case 64:
				if (isClear)
				{
					playerManager.AddExp(0L);
				}
				return 0;
			case 65:
				if (isClear)
				{
					playerManager.AddExp(0L);
				}
				return 0;
			// Any other number, including 0 from an unknown id, returns 0 without touching the
			// player.
			default:
				return 0;
		}
	}

	/// <summary>
	/// Coin counterpart of SuccessE with the same call pattern: isClear true adds the coins through
	/// playerManager.AddCoin, false only returns them. For example, 7 returns 10000 and 61 returns
	/// 30000.
	/// </summary>
	public int SuccessC(int questNumber, bool isClear)
	{
		switch (questNumber)
		{
			case 1:
				if (isClear)
				{
					playerManager.AddCoin(2000);
				}
				return 2000;
			case 2:
				if (isClear)
				{
					playerManager.AddCoin(1600);
				}
				return 1600;
			case 3:
				if (isClear)
				{
					playerManager.AddCoin(3000);
				}
				return 3000;
			case 4:
				if (isClear)
				{
					playerManager.AddCoin(2000);
				}
				return 2000;
			case 5:
				if (isClear)
				{
					playerManager.AddCoin(1400);
				}
				return 1400;
			case 6:
				if (isClear)
				{
					playerManager.AddCoin(2000);
				}
				return 2000;
			case 7:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 8:
				if (isClear)
				{
					playerManager.AddCoin(4000);
				}
				return 4000;
			case 9:
				if (isClear)
				{
					playerManager.AddCoin(200);
				}
				return 200;
			case 10:
				if (isClear)
				{
					playerManager.AddCoin(600);
				}
				return 600;
			case 11:
				if (isClear)
				{
					playerManager.AddCoin(1600);
				}
				return 1600;
			case 12:
				if (isClear)
				{
					playerManager.AddCoin(2400);
				}
				return 2400;
			case 13:
				if (isClear)
				{
					playerManager.AddCoin(6000);
				}
				return 6000;
			case 14:
				if (isClear)
				{
					playerManager.AddCoin(3000);
				}
				return 3000;
			case 15:
				if (isClear)
				{
					playerManager.AddCoin(4000);
				}
				return 4000;
			case 16:
				if (isClear)
				{
					playerManager.AddCoin(1000);
				}
				return 1000;
			case 17:
				if (isClear)
				{
					playerManager.AddCoin(8000);
				}
				return 8000;
			case 18:
				if (isClear)
				{
					playerManager.AddCoin(1000);
				}
				return 1000;
			case 19:
				if (isClear)
				{
					playerManager.AddCoin(6000);
				}
				return 6000;
			case 20:
				if (isClear)
				{
					playerManager.AddCoin(600);
				}
				return 600;
			case 21:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 22:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 23:
				if (isClear)
				{
					playerManager.AddCoin(16000);
				}
				return 16000;
			case 24:
				if (isClear)
				{
					playerManager.AddCoin(6000);
				}
				return 6000;
			case 25:
				if (isClear)
				{
					playerManager.AddCoin(8000);
				}
				return 8000;
			case 26:
				if (isClear)
				{
					playerManager.AddCoin(2000);
				}
				return 2000;
			case 27:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 28:
				if (isClear)
				{
					playerManager.AddCoin(3000);
				}
				return 3000;
			case 29:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 30:
				if (isClear)
				{
					playerManager.AddCoin(800);
				}
				return 800;
			case 31:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 32:
				if (isClear)
				{
					playerManager.AddCoin(600);
				}
				return 600;
			case 33:
				if (isClear)
				{
					playerManager.AddCoin(12000);
				}
				return 12000;
			case 34:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 35:
				if (isClear)
				{
					playerManager.AddCoin(14000);
				}
				return 14000;
			case 36:
				if (isClear)
				{
					playerManager.AddCoin(16000);
				}
				return 16000;
			case 37:
				if (isClear)
				{
					playerManager.AddCoin(6000);
				}
				return 6000;
			case 38:
				if (isClear)
				{
					playerManager.AddCoin(4000);
				}
				return 4000;
			case 39:
				if (isClear)
				{
					playerManager.AddCoin(3000);
				}
				return 3000;
			case 40:
				if (isClear)
				{
					playerManager.AddCoin(14000);
				}
				return 14000;
			case 41:
				if (isClear)
				{
					playerManager.AddCoin(18000);
				}
				return 18000;
			case 42:
				if (isClear)
				{
					playerManager.AddCoin(8000);
				}
				return 8000;
			case 43:
				if (isClear)
				{
					playerManager.AddCoin(20000);
				}
				return 20000;
			case 44:
				if (isClear)
				{
					playerManager.AddCoin(24000);
				}
				return 24000;
			case 45:
				if (isClear)
				{
					playerManager.AddCoin(2000);
				}
				return 2000;
			case 46:
				if (isClear)
				{
					playerManager.AddCoin(20000);
				}
				return 20000;
			case 47:
				if (isClear)
				{
					playerManager.AddCoin(1000);
				}
				return 1000;
			case 48:
				if (isClear)
				{
					playerManager.AddCoin(18000);
				}
				return 18000;
			case 49:
				if (isClear)
				{
					playerManager.AddCoin(800);
				}
				return 800;
			case 50:
				if (isClear)
				{
					playerManager.AddCoin(6400);
				}
				return 6400;
			case 51:
				if (isClear)
				{
					playerManager.AddCoin(6000);
				}
				return 6000;
			case 52:
				if (isClear)
				{
					playerManager.AddCoin(22000);
				}
				return 22000;
			case 53:
				if (isClear)
				{
					playerManager.AddCoin(24000);
				}
				return 24000;
			case 54:
				if (isClear)
				{
					playerManager.AddCoin(16000);
				}
				return 16000;
			case 55:
				if (isClear)
				{
					playerManager.AddCoin(24000);
				}
				return 24000;
			case 56:
				if (isClear)
				{
					playerManager.AddCoin(8000);
				}
				return 8000;
			case 57:
				if (isClear)
				{
					playerManager.AddCoin(14000);
				}
				return 14000;
			case 58:
				if (isClear)
				{
					playerManager.AddCoin(26000);
				}
				return 26000;
			case 59:
				if (isClear)
				{
					playerManager.AddCoin(9000);
				}
				return 9000;
			case 60:
				if (isClear)
				{
					playerManager.AddCoin(10000);
				}
				return 10000;
			case 61:
				if (isClear)
				{
					playerManager.AddCoin(30000);
				}
				return 30000;
			case 62:
				if (isClear)
				{
					playerManager.AddCoin(40000);
				}
				return 40000;
			// Quests 63 to 65 pay nothing; with isClear true AddCoin is still called with 0.
			case 63:
				if (isClear)
				{
					playerManager.AddCoin(0);
				}
				return 0;
			case 64:
				if (isClear)
				{
					playerManager.AddCoin(0);
				}
				return 0;
			case 65:
				if (isClear)
				{
					playerManager.AddCoin(0);
				}
				return 0;
			default:
				return 0;
		}
	}

	/// <summary>
	/// Short goal title for the progress window: English for "ENG", Chinese for "CHN", Korean for
	/// any other code. Quests 63 to 67 return fixed or empty strings, and numbers outside 1 to 67
	/// return the number itself as text, so 70 gives "70".
	/// </summary>
	public string QuestM(int questNumber)
	{
		if (MyCountry == "ENG")
		{
			switch (questNumber)
			{
				case 1:
					return "Make a shrimp boat";
				case 2:
					return "Go out fishing";
				case 3:
					return "Build storage";
				case 4:
					return "Build dried fish factory";
				case 5:
					return "Run dried fish factory";
				case 6:
					return "Build House1";
				case 7:
					return "Expand town";
				case 8:
					return "Build wind turbine";
				case 9:
					return "Make a swing";
				case 10:
					return "Build four pink flowerbeds";
				case 11:
					return "Add a friend";
				case 12:
					return "Build market";
				case 13:
					return "Build fish cake factory";
				case 14:
					return "Build one sea lighthouse";
				case 15:
					return "Build two temporary docks";
				case 16:
					return "Place no-smoking sign";
				case 17:
					return "Build fish katsu factory";
				case 18:
					return "Place trash can";
				case 19:
					return "Build two Blue House";
				case 20:
					return "Build three Pipi streetlights";
				case 21:
					return "Build fish scale factory";
				case 22:
					return "Build small ocean park";
				case 23:
					return "Upgrade port to level 2";
				case 24:
					return "Place three hotdog carts";
				case 25:
					return "Fill up storage";
				case 26:
					return "Build two observatories";
				case 27:
					return "Build one canned fish factory";
				case 28:
					return "Build five modern streetlights";
				case 29:
					return "Build two restaurants";
				case 30:
					return "Place two tombstones";
				case 31:
					return "Shrimp burger factory";
				case 32:
					return "Place two small well";
				case 33:
					return "Build three House3";
				case 34:
					return "Place two whale statue";
				case 35:
					return "Build one salted fish factory";
				case 36:
					return "Place two Die Out ocean billboards";
				case 37:
					return "Build one inn";
				case 38:
					return "Place three beach umbrellas";
				case 39:
					return "Place five banana trees";
				case 40:
					return "Build two dolphin parks";
				case 41:
					return "Build one octopus factory";
				case 42:
					return "Build one aquarium";
				case 43:
					return "Build fish sauce factory";
				case 44:
					return "Upgrade port to level 3";
				case 45:
					return "Place five beach chairs";
				case 46:
					return "Build one House 4";
				case 47:
					return "Place medium well";
				case 48:
					return "Place oil tower";
				case 49:
					return "Place tennis court";
				case 50:
					return "Build research lab";
				case 51:
					return "Place square bench";
				case 52:
					return "Build fertilizer factory";
				case 53:
					return "Place two telco billboards";
				case 54:
					return "Build House 5";
				case 55:
					return "Build frozen food factory";
				case 56:
					return "Build refinery";
				case 57:
					return "Increase storage capacity to 20,000";
				case 58:
					return "Build one bank";
				case 59:
					return "Build one fish oil factory";
				case 60:
					return "Build one lifeguard station";
				case 61:
					return "Build one pharmaceutical factory";
				case 62:
					return "Upgrade port to level 4";
				case 63:
					return "미설정";
				case 64:
					return string.Empty;
				case 65:
					return string.Empty;
				case 66:
					return string.Empty;
				case 67:
					return string.Empty;
				// Concatenating with string.Empty turns the number into its decimal text.
				default:
					return questNumber + string.Empty;
			}
		}
		if (MyCountry == "CHN")
		{
			switch (questNumber)
			{
				case 1:
					return "做一个捕虾船";
				case 2:
					return "出海捕鱼";
				case 3:
					return "建造仓库";
				case 4:
					return "建造一个鱼干工厂";
				case 5:
					return "让鱼干工厂开始运作";
				case 6:
					return "建造房子1";
				case 7:
					return "扩大城镇";
				case 8:
					return "建造风车";
				case 9:
					return "建造一个秋千";
				case 10:
					return "建造四季公园";
				case 11:
					return "添加一个好友";
				case 12:
					return "建造市场";
				case 13:
					return "建造鱼饼工厂";
				case 14:
					return "建造一个海洋灯塔";
				case 15:
					return "建立2个码头";
				case 16:
					return "建造禁烟标志";
				case 17:
					return "建造鱼排工厂";
				case 18:
					return "建造垃圾桶";
				case 19:
					return "建造2个房子2";
				case 20:
					return "建造3个路灯";
				case 21:
					return "建造鱼鳞工厂";
				case 22:
					return "建造小型海洋公园";
				case 23:
					return "升级港口到2级";
				case 24:
					return "建造3个肉狗推车";
				case 25:
					return "填满仓库";
				case 26:
					return "建立2个海洋观测站";
				case 27:
					return "建造一个鱼罐头工厂";
				case 28:
					return "建造五个现代路灯";
				case 29:
					return "建造2家餐厅";
				case 30:
					return "建造2个墓碑";
				case 31:
					return "建造虾汉堡工厂";
				case 32:
					return "建造2个地下水井";
				case 33:
					return "建造3个房子3";
				case 34:
					return "放置2个鲸鱼雕像";
				case 35:
					return "建造一个咸鱼工厂";
				case 36:
					return "放置2个海洋灭亡广告牌";
				case 37:
					return "建造一个旅馆";
				case 38:
					return "放置3个遮阳伞";
				case 39:
					return "放置5棵香蕉树";
				case 40:
					return "建立2个海豚公园";
				case 41:
					return "建造一个章鱼工厂";
				case 42:
					return "建造一个水族馆";
				case 43:
					return "建造鱼酱工厂";
				case 44:
					return "升级港口到3级";
				case 45:
					return "放置5个沙滩椅";
				case 46:
					return "建造5个房子4";
				case 47:
					return "建造一个现代化的地下井水";
				case 48:
					return "建造一个油井";
				case 49:
					return "建造一个网球场";
				case 50:
					return "建造研究实验室";
				case 51:
					return "广场上放置长椅";
				case 52:
					return "建造化肥工厂";
				case 53:
					return "建造2个广告牌";
				case 54:
					return "建造房子5";
				case 55:
					return "建造冷冻食品工厂";
				case 56:
					return "建造炼油厂";
				case 57:
					return "增加仓库容量到20,000";
				case 58:
					return "建造一个银行";
				case 59:
					return "建造一个鱼油厂";
				case 60:
					return "建造一个救生员站";
				case 61:
					return "建造一个制药厂";
				case 62:
					return "升级港口到4级";
				case 63:
					return "no use";
				case 64:
					return string.Empty;
				case 65:
					return string.Empty;
				case 66:
					return string.Empty;
				case 67:
					return string.Empty;
				default:
					return questNumber + string.Empty;
			}
		}
		// Korean list used for every country code that is neither "ENG" nor "CHN", including "KOR"
		// and "JPN".
		switch (questNumber)
		{
			case 1:
				return "새우 잡이 배 건조 해보기";
			case 2:
				return "어업 해보기";
			case 3:
				return "창고 건설하기";
			case 4:
				return "생선건조 공장 건설하기";
			case 5:
				return "생선건조 공장 가동하기";
			case 6:
				return "주택1 건설하기";
			case 7:
				return "지상 확장 해보기";
			case 8:
				return "풍력발전소 건설하기";
			case 9:
				return "나무그네 설치하기";
			case 10:
				return "분홍 화단 4개 설치하기";
			case 11:
				return "친구 1명 추가하기";
			case 12:
				return "시장 건설하기";
			case 13:
				return "어묵 공장 건설 하기";
			case 14:
				return "해상 등대 건설하기";
			case 15:
				return "간이 선착장 2채 건설하기";
			case 16:
				return "금연 팻말 설치하기";
			case 17:
				return "생선까스 공장 건설하기";
			case 18:
				return "쓰레기통 4개 배치하기";
			case 19:
				return "주택2를 2채 건설하기";
			case 20:
				return "피피 가로등 3개 설치하기";
			case 21:
				return "생선 비늘 공장 건설하기";
			case 22:
				return "소형 바다 공원 2채 건설하기";
			case 23:
				return "항구 레벨을 2로 업그레이드 하기";
			case 24:
				return "핫도그 카트 3개 배치하기";
			case 25:
				return "창고를 70% 이상 채우기";
			case 26:
				return "팔각정 2개 설치하기";
			case 27:
				return "통조림 공장 건설하기";
			case 28:
				return "현대식 가로등 5개 설치하기";
			case 29:
				return "레스토랑 2채 건설하기";
			case 30:
				return "묘비 2개 배치하기";
			case 31:
				return "새우 버거 공장 건설하기";
			case 32:
				return "소형 우물 2개 파기";
			case 33:
				return "주택3을 3채 건설하기";
			case 34:
				return "고래동상 2개 설치하기";
			case 35:
				return "젓갈공장 건설하기";
			case 36:
				return "다이 아웃 해상 광고판 2개 설치하기";
			case 37:
				return "호텔 건설하기";
			case 38:
				return "파라솔 3개 배치하기";
			case 39:
				return "바나나 나무 5그루 배치하기";
			case 40:
				return "돌고래 공원 2채 건설하기";
			case 41:
				return "문어 공장 1채 건설하기";
			case 42:
				return "수족관 설치하기";
			case 43:
				return "생선 소스 공장 건설하기";
			case 44:
				return "항구 레벨 3으로 업그레이드 하기";
			case 45:
				return "비치 의자 5개 배치하기";
			case 46:
				return "주택4를 5채 건설하기";
			case 47:
				return "중형 우물 2개 파기";
			case 48:
				return "유정탑 2개 건설하기";
			case 49:
				return "테니스장 건설하기";
			case 50:
				return "연구소 건설하기";
			case 51:
				return "사각 벤치 5개 배치하기";
			case 52:
				return "비료공장 건설하기";
			case 53:
				return "통신사 광고판 2개 건설하기";
			case 54:
				return "주택5를 3채 건설하기";
			case 55:
				return "냉동식품 공장 건설하기";
			case 56:
				return "정제소 건설하기";
			case 57:
				return "창고 최대 저장량을 20,000으로 만들기";
			case 58:
				return "은행 건설하기";
			case 59:
				return "생선 기름 공장 건설하기";
			case 60:
				return "해상 경비소 건설";
			case 61:
				return "제약공장 건설";
			case 62:
				return "항구 레벨을 4로 만들기";
			case 63:
				return string.Empty;
			case 64:
				return string.Empty;
			case 65:
				return string.Empty;
			case 66:
				return string.Empty;
			case 67:
				return string.Empty;
			default:
				return questNumber + string.Empty;
		}
	}

	/// <summary>
	/// Completion dialogue shown in the reward window, in Korean, English, Japanese or Chinese by
	/// MyCountry. Unlike QuestM, Korean is matched explicitly, so any other code returns "language
	/// error". Quest numbers 1 to 62 have text; every other number hits the default line.
	/// </summary>
	public string SuccessM(int questNumber)
	{
		if (MyCountry == "KOR")
		{
			switch (questNumber)
			{
				case 1:
					return "멋지군! 이제 올해의 수확을 시작할 준비가 끝난 것 같네.";
				case 2:
					return "선장님! 명령하신 어업을 끝내고 돌아왔습니다!";
				case 3:
					return "창고가 빨리 생겨서 정말 다행이야! \n선장님! 오늘 수확한 새우들을 모두 창고에 넣어두었습니다.";
				case 4:
					return "와~ 우리 도시에도 생산시설이 생겼네요! \n전 이제 생산시설들이 쉬지 않도록 열심히 물고기들을 잡아올 테니 저만 믿으세요!";
				case 5:
					return "우리 도시는 항상 날씨가 좋아서 생선을 건조시키기 정말 좋은 것 같네요. \n앞으로도 제 속도를 따라오시려면 시장님이 좀 더 분발하셔야겠는데요?";
				case 6:
					return "집이 생기니 사람들이 이주해오기 시작했어요! \n날씨 좋고 공기 좋고, 제 미모가 빛이나니 사람들이 우리 도시로 안 올 수 없죠.";
				case 7:
					return "우~와~~! 동네가 넓어졌어! \n역시 시장님이야. 고마워! \n루시는 놀러 갈게 안녕~.";
				case 8:
					return "시장님은 시장님이라서 이런 큰 바람개비 갖고 노는 거야?";
				case 9:
					return "그네다! 시장님 고마워! \n뒤에서 좀 밀어 봐봐. \n빨리~~";
				case 10:
					return "으음~ 향기로운 꽃 내음....... \n저에게도 얼른 봄이 와야 할 텐데. \n도시에 꽃밭이 많아지면 도시가 화사해 질 거에요.";
				case 11:
					return "그래 다른 도시의 시장들도 우리 젊은 시장과 친구가 되어 든든할 게야.";
				case 12:
					return "올해의 새우들은 살이 통통해서 시장에서 인기가 정말 좋다고 하더라구요.";
				case 13:
					return "와하하! 역시 최고의 물고기로 만드니 어묵 맛도 최고구만!";
				case 14:
					return "이제 사람들이 어두울 때에도 안전하게 어업에 집중 할 수 있게 되었습니다. \n바다의 길잡이 등대라, 마치 시장님 옆에 있는 저와 같은 존재군요.";
				case 15:
					return "선원들이 이제 쉬면서 일할 수 있어서 시장님께 너무 감사하다고 말 전해달래요! \n고마워요 시장님!";
				case 16:
					return "멋지군! 이렇게 금연 구역을 점점 늘리다 보면 사람들이 담배 연기를 맡는 일이 없어지겠지!";
				case 17:
					return "와하하! \n도미 같은 고급 생선으로 만든 생선까스를 파는 곳은 우리 도시밖에 없을 걸세.";
				case 18:
					return "쓰레기 통이 생겼으니 피서객들이 앞으로 쓰레기는 쓰레기 통에 잘 버리고 가겠지!";
				case 19:
					return "캐서린씨 정말 친절한 분이시군. \n얼굴도 이쁘고.......";
				case 20:
					return "이제 밤에도 안심하고 집에 갈 수 있겠네.";
				case 21:
					return "생선비늘 공예품이 관광상품으로 인기가 엄청 난다고 하네요. \n역시 시장님이세요.";
				case 22:
					return "루시에게 우리 동네에도 바다 공원이 있다고 알려주어야겠네요. \n정말 좋아하겠죠?";
				case 23:
					return "와하하, 이제 부담 없이 더 많은 어선들을 늘려 어획량을 높일 수 있겠구만!";
				case 24:
					return "냠냠, 헤헤 핫도그 맛있다.";
				case 25:
					return "한동안, 물량 떨어질 걱정은 없겠군.";
				case 26:
					return "팔각정에서 바다 바람을 맞으며 수평선을 바라보니 기분이 정말 좋군요. \n해변의 아가씨들을 보는 것도 기분 좋군요.";
				case 27:
					return "시장님, 창고에 물고기가 풍부하니 통조림으로...... 벌써 하셨네요? \n시장님의 생각은 아닐 테고, 누구의 생각이죠? \n나보다 빨리 말하다니.";
				case 28:
					return "'도시의 많은 곳이 밤에도 낮처럼 밝아졌네요. \n이제 밤에도 마음대로 돌아다닐 수 있겠군요. \n당연히 저 말고 다른 사람들을 말한 겁니다.";
				case 29:
					return "좋아! 셰프는 내가 소개 시켜줄테니 걱정 말게나!";
				case 30:
					return "인형은 묻으면 안 된다구? 내 테리는 그냥 인형이 아냐! 루시의 친구라구! \n건전지를 바꿔보라구? \n어? 테리가 다시 살아났다. 테리야 안녕?";
				case 31:
					return "루시는 행복해...... 요리사 아저씨가 만들어준 새우 버거 너무 맛있어!";
				case 32:
					return "지하수는 여름에도 얼음물처럼 시~원 하구만!";
				case 33:
					return "이웃이 생기기 시작하는 건가요?";
				case 34:
					return "와~ 고래다 고래! 바다에는 고래~ 우리 동네 에는 ‘돌’고래~";
				case 35:
					return "오, 캐서린 씨의 아이디어였군요! \n다시 보이는걸요?";
				case 36:
					return "다이 아웃? 재미있어 보이네요. \n영화를 혼자 보러 갈수 도 없고, 시장님 저랑 영화 보러 가실래요?";
				case 37:
					return "밤 바다가 보이는 테라스에서 와인 한잔! 정말 낭만적이지 않나요? \n빨리 애인을 만들어야겠어요.";
				case 38:
					return "휴~, 파라솔을 찾아서 다행이야. \n다음부턴 태닝을 할 때 파라솔의 옆에서 시작해야겠어.";
				case 39:
					return "선장님 말씀대로 원숭이가 왔네. 바나나 먹는 루시 원숭이. \n악, 루시 원숭이는 폭력적이구나. \n악!";
				case 40:
					return "안녕? 돌고래야? 아! 돌고래 말로 해야지, 삐융? 삐유~웅?";
				case 41:
					return "캐서린씨가 문어를 곧 퇴치할 테니 내년부터 모시조개가 많이 수확 될 겁니다. \n제가 모시조개를 참 좋아하죠.";
				case 42:
					return "바다 속이 이렇게 생겼구나. 안녕, 바다 친구들아? 나는 루시야~";
				case 43:
					return "음, 역시 생선까스는 소스에 찍어먹어야 제대로 된 맛을 즐길 수 있지! \n자네도 어서 먹어보게.";
				case 44:
					return "와하하, 항구가 점점 커지니, 내 할 일이 많아지는 구만!";
				case 45:
					return "캐서린 언니~ \n또 햇빛 아래서 자는 거야?";
				case 46:
					return "시장님 덕분에 새로운 친구들을 사귀었어! 고마워 시장님!";
				case 47:
					return "시장님의 빠른 조치 덕분에 늘어난 인구에도 사람들이 식수 부족현상을 겪지 않았습니다. \n멋지십니다. 물론 제가 빨리 말씀 드렸기 때문이지만요.";
				case 48:
					return "물과 기름을 모두 도시에서 자체적으로 해결 하다니, 정말 멋집니다. \n기름이 팔 수 있을 정도로 많지는 않아 조금 아쉽지만요.";
				case 49:
					return "고마워 시장님. 내가 대회에서 우승하고 우승 소감으로 꼭 시장님한테 고맙다는 말 할게!";
				case 50:
					return "시장님, 이런 훌륭한 연구소를 지어주셔서 감사합니다. \n이제 이곳에서 일할 연구원들을 뽑아 도시를 더 발전 시킬 수 있도록 하겠습니다. \n전 밖에서 돌아다니면서 하는 게 좋지만요, 하하.";
				case 51:
					return "와 이제 엄마한테 안 혼나도 되겠다! 시장님 여기 내 옆에 앉아.";
				case 52:
					return "물고기는 썩었지만 비료는 훌륭하여 많은 곳에서 우리 도시의 비료를 찾고 있습니다. 그리고 루시도 선장님과 다시 가까이 지내게 되었군요.";
				case 53:
					return "루시도 핸드폰 갖고 싶어!";
				case 54:
					return "시장님 덕분에 루시에 새 친구들이 많이 생겼어! 곧 내 부하들이 될 거야! 고마워 시장님!";
				case 55:
					return "성공적이군요, 너무 잘 얼려서 저와 캐서린씨의 사이도 얼어버린 것 같지만요, 하하하.......";
				case 56:
					return "우리 도시에서 나는 원유로도 선박에 기름을 채울 수 있게 되었습니다. 이거 눈치 없는 필립씨 아이디어죠?";
				case 57:
					return "물고기가 엄~청 많다. 나중에 물고기들 때문에 우리 섬 가라 앉는 거 아니지?";
				case 58:
					return "적금을 들어 나중에 딸한테 배를 한척 사줘야겠구먼! 하하하.";
				case 59:
					return "자 이제 생선 기름으로 무엇을 만들어 볼까요?";
				case 60:
					return "어푸어푸! 역시 땅을 짚고 헤엄치는건 힘들어! 응? 캐서린언니, 이 빨간모자 쓴 아저씨들은 누구야?";
				case 61:
					return "제약 공장 덕분에 시민들의 독감 감염률이 현저히 줄어들었습니다. 시장님도 독감 조심하십시오.";
				case 62:
					return "와하하! 젊은 시장, 우리 마을이 이번에 세계 최고의 항구 도시로 선정 됐다네!";
				// Numbers outside 1 to 62 return this fixed diagnostic string, which then appears
				// in the reward window's quest_message label.
				default:
					return "default : successM이 default를 반환 했습니다. 번호를 확인 하십시오.";
			}
		}
		if (MyCountry == "ENG")
		{
			switch (questNumber)
			{
				case 1:
					return "Great! Seems like we're all ready to go out fishing this year.";
				case 2:
					return "Captain, we're back!";
				case 3:
					return "Great! We have a storage now. Captain! All the shrimps we caught today are safely stored!";
				case 4:
					return "We now have a factory in town! I will do my best to catch lots of fish so that the factory can run 24/7";
				case 5:
					return "Our town is a great place to dry fish thanks to the nice weather. You will have to work harder to keep up with my speed!";
				case 6:
					return "People are starting to move in! Maybe they heard how pretty I am";
				case 7:
					return "Wow! The town is much bigger now. Thank you so much!";
				case 8:
					return "Why do you only get to play with the enormous pinwheel?";
				case 9:
					return "Wow, it's a swing! You'll push me from the back.. Right?";
				case 10:
					return "It feels great to look at those beautiful flowers. When would I be able to get flowers from my boyfriend?";
				case 11:
					return "Mayors of other towns are also excited to be friends with you";
				case 12:
					return "Shrimps are the most popular product this year. They are fat and tasty :)";
				case 13:
					return "Yum! Best fish sure makes the best fish cake!";
				case 14:
					return "Now, fishermen can work at night without worrying about safety. You know that you are like a lighthouse to me guiding my career, right?";
				case 15:
					return "Thank you Mayor! Fishermen are really happy that they can get some rest between work";
				case 16:
					return "Great! With more no-smoking signs, less people will smoke in public areas";
				case 17:
					return "I'm sure there's no other town that serves fish katsu like ours!";
				case 18:
					return "Now that we have a trash can, tourist won't litter anymore";
				case 19:
					return "Catherine is so kind. Also so pretty…";
				case 20:
					return "Now I can go back home safely!";
				case 21:
					return "The tourists are loving the craftwork made out of beautiful fish scale. The mayor scores, again!";
				case 22:
					return "Let's tell Luci that our town also has an ocean park. She'll love it :)";
				case 23:
					return "The upgraded port will now have space for more boats. Let's hope that they bring in lots and lots of fish!";
				case 24:
					return "I love hotdogs! I can eat them all day!";
				case 25:
					return "We will have plenty of fish for a while :)";
				case 26:
					return "It really feels good looking down at the ocean from the observatory. I'm really looking at the ocean, while it may seem like I am looking at the ladies on the beach...";
				case 27:
					return "Mayor. I suggest that we build a canned fish factory... wait a second! It's already done! Who's idea was it?";
				case 28:
					return "Now the city is much lighter with more streetlights. People in town are happy that they can walk around at nights safely";
				case 29:
					return "Great! I will introduce you a really good chef!";
				case 30:
					return "Are you saying Terry is just a doll? No way! He is my friend. Try changing the battery? Hurray, he is allive again :)";
				case 31:
					return "It's the best day of Luci's life! I love the shrimp burger";
				case 32:
					return "Love the icy-cold fresh water!";
				case 33:
					return "Welcome, neighbor!";
				case 34:
					return "A whale statue will show people that our town is a great place to watch whales";
				case 35:
					return "Oh, was it Catherine who came up with this idea? She's always full of great ideas!";
				case 36:
					return "Die Out? Sounds fun! Do you want to go now and watch the movie?";
				case 37:
					return "The inn is filled with tourists! Party at the terrace is a great place to hang around with new faces and make friends";
				case 38:
					return "Beach umbrella protects my skin from too much sun. Can't wait to brag my beautiful skin to all the people in town!";
				case 39:
					return "Oh, here's the monkey captain talked about. Wait a second, it's Luci eating a banana. No no! it's just a joke";
				case 40:
					return "Hi dolphin. No wait, Eee~ Eeeeeee~ Eee~";
				case 41:
					return "Catherine took care of the problem really well. I'm sure those bald-headed creatures are afraid of her now";
				case 42:
					return "Oh, I feel like I'm under the water with my ocean friends! Hi, I'm Luci!";
				case 43:
					return "Yum! Love the crispy katsu with savory sauce";
				case 44:
					return "Bigger port and more ships. I keep getting busier and busier!";
				case 45:
					return "Catherine, are you trying to get sun-burn again?";
				case 46:
					return "I made new friends thanks to you!";
				case 47:
					return "Thanks to your decision, we don't have to worry about water despite many people moving into town nowadays. Who's idea was it in the first place?";
				case 48:
					return "It's great that we can now supply water and gas on our own! Too bad that it's not enough for us to sell to other town though...";
				case 49:
					return "Thank you Mayor! When I win US Open one day, I'll say thank you to my mom and to you :)";
				case 50:
					return "Thank you so much for such a great research lab! It sure will attract talented people and they will provide many brilliant ideas for our town. I personally like working in different places though...";
				case 51:
					return "Come sit next to me Mayor! My legs say thank you";
				case 52:
					return "Fertilizer from our town has become famous and is selling well. And Luci also became friends with the captain again";
				case 53:
					return "Luci wants a cell phone!";
				case 54:
					return "Thanks to you, I made many new friends! They are good servants of princess Luci";
				case 55:
					return "The factory has been successfully built. Although things between me and Catherine have gone pretty cold...";
				case 56:
					return "We no longer have to rely on the foreign technology! Is this Phillip's idea?";
				case 57:
					return "That's a lot of fish. Hope our island doesn't sink";
				case 58:
					return "This is better! I'll save lots of money and one day buy my daughter a fishing boat!";
				case 59:
					return "Ever heard of omega3 and DHA?";
				case 60:
					return "Help! I'm hungry! Catherine, did you bring me some food? Who are these gentlemen with red cap?";
				case 61:
					return "Pills from the factory have been really helpful. Now people are healthy again";
				case 62:
					return "Hurray! Our town was named the number one ocean town of the country!";
				default:
					return "default : successM이 default를 반환 했습니다. 번호를 확인 하십시오.";
			}
		}
		if (MyCountry == "JPN")
		{
			switch (questNumber)
			{
				case 1:
					return "よくやった！これで今年初の収穫に出る準備が整ったぞ！";
				case 2:
					return "キャプテン！ただいま漁を終えて戻りました！";
				case 3:
					return "良かった！倉庫が作られたおかげでやっと家に帰れそう。\nキャプテン！収穫物の保管が終わりました！";
				case 4:
					return "やっとこの都市にも生産施設が出来ましたね！\nこの生産施設が止まらないようにあたしはこれからどんどん魚を獲ってきますよ！任せてください！";
				case 5:
					return "この都市はいつも天気が良いですから魚を乾燥させるにはうってつけですよ。\nでも、生産施設を回し続けないと獲ってきた魚が腐敗してしまいますから気を付けてくださいね？笑";
				case 6:
					return "住宅が出来て人々が移住してきています！\nこれでまたも一歩、都市開発の道に進みましたね！";
				case 7:
					return "ほほー！町が広くなった！\nさすが市長！ありがと！\nルーシーはもう遊びに行くから！じゃねー。";
				case 8:
					return "市長は偉い人だからあんな大きいおもちゃで遊べるの？";
				case 9:
					return "ほおー！ブランコだ！ありがと！\nねね、ちょっと押してよ、\nはーやーく！";
				case 10:
					return "あー良い香りー。まるで春が来てるような気持になります。\nまだあたしの春は来てませんけどね・・・\nえ？あ、いや！なーんでもありません！気にしないでください！";
				case 11:
					return "よくやった！あんたが心強くなった分、他の市長たちも同じ気持ちのはずだぞ！";
				case 12:
					return "今年の海老はかなりの上物らしくて市場で大人気って評判ですよ！";
				case 13:
					return "わーはは！やっぱ最高の魚で作るカマボコは格が違うな！";
				case 14:
					return "これで漁師たちも安心して夜中にも仕事が出来ますね。\n漁師たちは海の守護者とかで呼んでいるみたいです。\n海の物語はきっとそういう風に作られてきたものでしょうね。";
				case 15:
					return "これでゆっくり休みながら働けると船員たちが市長に感謝の言葉を伝えてほしいと言ってました！\nありがとうございます、市長！";
				case 16:
					return "これで少しはマシになったかな！こうやって禁煙区域を増やしていけば人々がタバコの煙を吸うこともなくなるだろ。";
				case 17:
					return "わーははッ！タイみたいな高級魚で作ったフィッシュカツはこの町にしかないにきまっとる！";
				case 18:
					return "ゴミ箱が出来たからこれからポイ捨てする人たちも少なくなるよね！";
				case 19:
					return "キャサリンさん、本当に親切な方だな。\n後でお茶にでも誘ってみようかな。";
				case 20:
					return "これで夜中にも安心して家に帰れるな。";
				case 21:
					return "魚の鱗で作った工芸品が観光商品として大人気みたいです！\nさすが市長！";
				case 22:
					return "ルーシーにこの町にも海上公園が出来たと教えましょう！\nきっと喜びます！";
				case 23:
					return "ワーハハ！これでもっと繁盛するな！早速船の増大にかかろう！";
				case 24:
					return "モグモグ。ヘヘーホットドッグおいひいー。";
				case 25:
					return "この量だったら当分は食糧で困ることはないな。";
				case 26:
					return "八角亭で潮風に当たりながら水平線を眺めるのはとても気持ち良いことです。\nこれで彼女さえいれば最高ですけど・・・。";
				case 27:
					return "市長。倉庫に魚がたまりつつありますから缶詰などで生産システムを・・・ほお、もうやっていますね。\n誰の考えですか？まさか僕より早く提案をした人がいるとは・・・。";
				case 28:
					return "都市の様々なところが夜も昼間のように明るくなりましたね。\nこれで夜中にも安心して出かけると思います。\nもちろん、僕ではなく、他の市民の話です。";
				case 29:
					return "よっし！シェフはワシが紹介してやるぞ！心配するな！";
				case 30:
					return "人形は埋めちゃダメ？テリーはただの人形じゃないの！ルーシーの友達なの！\n電池を変える？これを入れればいいの？\nああっ！テリーが生き返った！テリー！";
				case 31:
					return "ルーシーは幸せだよー。この海老バーガー美味しすぎ！";
				case 32:
					return "地下水は夏でも冷えてて助かるな！";
				case 33:
					return "隣に誰か引っ越してきたみたいだな。";
				case 34:
					return "わークジラだクジラ！イルカも出てきたら良いなー";
				case 35:
					return "なるほど、キャサリンさんのアイディアでしたか。\n見直しました。";
				case 36:
					return "「Die out」？面白そうですね。自給自足映画を一人で観に行くのは少しあれですから、いかがですか？市長、一緒に観に行きますか？";
				case 37:
					return "夜中の海が見えるテラスでワインを呷る！本当にロマンチックですよね？\n彼氏はいませんけど・・・。";
				case 38:
					return "ふう・・・。仕事に夢中で紫外線にやられている肌に気づかなかったな・・・。\nこのパラソルの下で少し休もうっと。";
				case 39:
					return "船長が言ってた通りにサルが来ていますね。バナナを食べつくすルーシーサル。\nイテッ！ルーシーサルは暴力的と・・・\nイタッ！";
				case 40:
					return "こんにちは、イルカちゃん！あ、そっか。イルカの言葉で・・・。ピーウン！ピユーん？";
				case 41:
					return "キャサリンさんがすぐタコを処理してくれると思いますから、来年からはアサリが沢山獲れると思います。\nアサリのすっきりした味はたまりませんよね。";
				case 42:
					return "海の中ってすごい！こんにちは、海の友達！ルーシーだよ！";
				case 43:
					return "うむ。やっぱりフィッシュカツにはソースが必要だ。それこそ本当の味と言える。\nあんたも食ってみるか？美味いぞ？";
				case 44:
					return "ワーハハッ！港が大きくなってくれたおかげでわしの仕事もどんどん増えるな！良いことだ！";
				case 45:
					return "肌真っ黒の人たちが海にいっぱいいるよ！";
				case 46:
					return "市長のおかげで新しい友達がいっぱい出来たよ！ありがと！";
				case 47:
					return "市長の迅速な処理のおかげで増えた人口にも対応できるほど水が手に入りました。\n流石ですね。アドバイスした甲斐がありました。";
				case 48:
					return "水と燃料を全て自給自足できるなんてこれ以上の都市はないと思います。\nほかの都市に売れるほどの量ではないのが唯一の惜しいところですが。";
				case 49:
					return "ありがと、市長！ルーシー絶対すごい選手になって見せるよ！";
				case 50:
					return "市長・・・まさかこんな素晴らしい研究所を建ててくださるとは・・・。\n感動しました。早速、ここで働く研究員を選抜して新しい研究に取り掛かります。\n本当にありがとうございます。";
				case 51:
					return "わーい！これでお母さんに怒られなくて良いんだよね？ほら、市長もルーシーの隣に座ってみてよ！";
				case 52:
					return "魚は腐りましたが、良質の肥料となって他のところで人気を得ています。\nベストチョイスでしたね。";
				case 53:
					return "ルーシーも携帯欲しいなー。";
				case 54:
					return "ルーシー、新しい友達いっぱいできたの！ありがと、市長！";
				case 55:
					return "大成功ですね。これならどこまでも送れると思います。";
				case 56:
					return "これで完全に自給自足できるようになりましたね！";
				case 57:
					return "魚が多いのは良いけど・・・ちょっと多すぎかな？";
				case 58:
					return "この貯金はな？後で娘に船を買ってあげるためのものなんだ。";
				case 59:
					return "魚は海の幸と呼ばれる資格がある存在です。";
				case 60:
					return "たまにこういう風に海の上で浮かんでいるととっても気持ち良いんだよね。\nうん？キャサリンお姉さん？どしたの？後ろの水泳帽かぶってる人たちは誰？";
				case 61:
					return "製薬工場のおかげで市民たちのインフルエンザ感染率が著しく下がりました。\nとは言いましても、帰宅時は必ず手を洗ってください。";
				case 62:
					return "ワーハハッ！あんた聞いたか？この都市が世界最高の港湾都市に選ばれたようだ！";
				default:
					return "default : successM이 default를 반환 했습니다. 번호를 확인 하십시오.";
			}
		}
		if (MyCountry == "CHN")
		{
			switch (questNumber)
			{
				case 1:
					return "很好！现在我们已经准备好去捕鱼了。";
				case 2:
					return "船长，我们回来了。";
				case 3:
					return "太好了！我们现在有了一个仓库。船长！把我们今天捕到的虾都储存起来。";
				case 4:
					return "我们的城里已经有一个工厂了。我会尽我所能捕获大量的鱼，保证工厂可以不停地生产。";
				case 5:
					return "我们的城市在好天气时是一个制作鱼干的好地方。你要努力工作确保赶上我的速度。";
				case 6:
					return "人们开始移民了！也许他们听说过我是多么漂亮。";
				case 7:
					return "哇！现在这个城大多了。非常感谢你。";
				case 8:
					return "你只会玩这个巨大的纸风车吗？";
				case 9:
					return "哇，这是一个秋千！你会从后面推我..对吗？";
				case 10:
					return "那些美丽的花让我感觉好极了。什么时候我可以收到来自我男朋友送来的花？";
				case 11:
					return "其他城市的市长也很乐意与你做朋友。";
				case 12:
					return "虾是今年最流行的产品。它们肥而鲜美。";
				case 13:
					return "味道好极了！最好的鱼一定会制作出最好的鱼饼！";
				case 14:
					return "现在，渔民可以在夜晚工作而不需要担心安全。你引导我们不断向前。";
				case 15:
					return "谢谢市长！渔民们很高兴，因为他们可以得到一些工间休息。";
				case 16:
					return "太好了！随着越来越多的禁止吸烟标志，在公共场所吸烟的人变少了。";
				case 17:
					return "我确定，其他城市没有像我们提供这样的鱼排。";
				case 18:
					return "现在，我们有一个垃圾桶，游客将不乱丢垃圾了";
				case 19:
					return "凯瑟琳是善良的，当然也很漂亮。";
				case 20:
					return "现在，我可以安全的回家了。";
				case 21:
					return "游客们喜爱美丽的鱼鳞制作出的工艺品。为市长加分，再来一次吧。";
				case 22:
					return "让我们来告诉露西，我们的城市也有一个海洋公园。她一定会喜欢它：）";
				case 23:
					return "扩建后的港口，现在将能停靠更多的船只。我们希望他们带来很多很多的鱼。";
				case 24:
					return "我喜欢热狗！我可以一整天都在吃。";
				case 25:
					return "我们将在一段时间内拥有大量的鱼。";
				case 26:
					return "低头看着海洋观测站，这真的感觉很好。我是真的在看大海，虽然看起来像是在注视着沙滩上的女士们…";
				case 27:
					return "市长，我建议我们建造一个鱼罐头工厂…稍等一下！它已经完成了！是谁的点子？";
				case 28:
					return "城里的人是幸福的，他们可以在夜晚任意行走。";
				case 29:
					return "太好了！我将给你介绍一名很好的厨师。";
				case 30:
					return "你说特里只是一个玩偶吗？没门！他是我的朋友。给他换电池试试？别紧张，他又会活过来的。";
				case 31:
					return "这是露西生命中最好的一天！我爱虾汉堡。";
				case 32:
					return "地下淡水真好！";
				case 33:
					return "欢迎，邻居！";
				case 34:
					return "鲸鱼雕像将向大家展示，我们的城是一个观看鲸鱼的最佳选择。";
				case 35:
					return "喔，这是凯瑟琳想出的主意？她总是充满了伟大的想法。";
				case 36:
					return "死亡吗？听起来很有趣！你想现在去看电影吗？";
				case 37:
					return "旅馆住满了游客！阳台是一个伟大的地方，在那里可以看到一些新的面孔并且交到一些新的朋友。";
				case 38:
					return "遮阳伞保护我的皮肤免受过多的阳光。我等不及向城里的所有人吹嘘我那美丽的皮肤了。";
				case 39:
					return "哦，这里的猴子船长正在谈论。稍等一下，这是露西在吃一根香蕉。不不！这只是一个玩笑。";
				case 40:
					return "哦，海豚，噢不，等等。呃.呃.呃..";
				case 41:
					return "凯瑟琳对这个问题很认真。我敢肯定，这些光秃秃的生物现在很惧怕她。";
				case 42:
					return "噢，我觉得我也像海洋中的朋友一样。你好，我叫露西。";
				case 43:
					return "味道好极了！美味香脆的酱猪排。";
				case 44:
					return "更大的港口就有更多的船只。我会越来越忙碌。";
				case 45:
					return "凯瑟琳，你想再次让太阳灼伤吗？";
				case 46:
					return "我交了新朋友，谢谢您！";
				case 47:
					return "感谢您的决定，尽管现在很多人进城，但是我们也不必担心饮水需求问题了。这是谁的点子呢？";
				case 48:
					return "太好了，我们在供水和天然气方面可以自给自足！太糟糕了，这是不够的，我们还可以出售给其他的城市，但…";
				case 49:
					return "谢谢市长！当我赢得美国公开赛之后，我会说，谢谢你还有我的妈妈。";
				case 50:
					return "谢谢你建了这么多这么大的研究实验室！它肯定会吸引优秀的人才，并为我们的城市服务，他们将提供很多很好的意见。虽然我个人很喜欢在不同的地方工作，但…";
				case 51:
					return "过来坐在我旁边。我代表我的腿感谢你。";
				case 52:
					return "从我们出产的著名化肥已经卖的很好。露西和船长也再次成为了好朋友。";
				case 53:
					return "露西想要一部手机！";
				case 54:
					return "谢谢你，我结交了许多新朋友！它们是露西公主的好仆人。";
				case 55:
					return "工厂已经成功建造。虽然我和凯瑟琳之间的关系已经非常不愉快…";
				case 56:
					return "我们不再需要依靠国外的技术，这是菲利普的主意吗？";
				case 57:
					return "这里有很多鱼，希望我们的岛不会沉。";
				case 58:
					return "这当然很好，我可以节省下很多钱，有一天为我的女儿买一艘渔船。";
				case 59:
					return "听说过欧米咖3和DHA吗？";
				case 60:
					return "求助！我饿了！凯瑟琳，你能给我一些食物吗？这些戴着红色帽子的先生们是谁？";
				case 61:
					return "工厂不断的在生产药物，现在人们都恢复了健康。";
				case 62:
					return "万岁！我们的国度被命名为海洋之星。";
				default:
					return "default : successM이 default를 반환 했습니다. 번호를 확인 하십시오.";
			}
		}
		// Reached only when MyCountry matches none of the four codes, including null.
		return "language error";
	}

	/// <summary>
	/// Resets the progress counters, viewCount and the flags. Called at the start of every scan and
	/// just before every GetReward call from the scanner.
	/// </summary>
	public void QuestCountClear()
	{
		viewCount = 0;
		questCount_1 = 0;
		questCount_2 = 0;
		questCount_3 = 0;
		questCount_4 = 0;
		questCount_5 = 0;
		questBool_1 = false;
		questBool_2 = false;
		questBool_3 = false;
		questBool_4 = false;
		questBool_5 = false;
	}

	/// <summary>
	/// Maps a quest number to the speaker code 0 to 3 used to show one character sprite and name
	/// label. isReward true gives the speaker of the reward window, false the speaker of the
	/// progress window; quest 2 gives 3 and 1 respectively, quest 7 gives 0 for both.
	/// </summary>
	public int GetQuestCharacter(int Quest_Number, bool isReward)
	{
		switch (Quest_Number)
		{
			case 1:
				return 1;
			case 2:
				if (isReward)
				{
					return 3;
				}
				return 1;
			case 3:
				return 3;
			case 4:
				return 3;
			case 5:
				return 3;
			case 6:
				return 3;
			case 7:
				return 0;
			case 8:
				if (isReward)
				{
					return 0;
				}
				return 2;
			case 9:
				return 0;
			case 10:
				if (isReward)
				{
					return 3;
				}
				return 1;
			case 11:
				return 1;
			case 12:
				return 3;
			case 13:
				if (isReward)
				{
					return 1;
				}
				return 0;
			case 14:
				if (isReward)
				{
					return 2;
				}
				return 1;
			case 15:
				return 3;
			case 16:
				return 1;
			case 17:
				return 1;
			case 18:
				if (isReward)
				{
					return 1;
				}
				return 0;
			case 19:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 20:
				return 2;
			case 21:
				if (isReward)
				{
					return 3;
				}
				return 1;
			case 22:
				return 3;
			case 23:
				return 1;
			case 24:
				return 0;
			case 25:
				if (isReward)
				{
					return 1;
				}
				return 3;
			case 26:
				return 2;
			case 27:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 28:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 29:
				return 1;
			case 30:
				if (isReward)
				{
					return 0;
				}
				return 2;
			case 31:
				return 0;
			case 32:
				if (isReward)
				{
					return 1;
				}
				return 2;
			case 33:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 34:
				if (isReward)
				{
					return 0;
				}
				return 1;
			case 35:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 36:
				if (isReward)
				{
					return 3;
				}
				return 3;
			case 37:
				if (isReward)
				{
					return 3;
				}
				return 2;
			case 38:
				if (isReward)
				{
					return 3;
				}
				return 2;
			case 39:
				if (isReward)
				{
					return 2;
				}
				return 0;
			case 40:
				return 0;
			case 41:
				if (isReward)
				{
					return 2;
				}
				return 1;
			case 42:
				if (isReward)
				{
					return 0;
				}
				return 3;
			case 43:
				if (isReward)
				{
					return 1;
				}
				return 3;
			case 44:
				if (isReward)
				{
					return 1;
				}
				return 3;
			case 45:
				if (isReward)
				{
					return 0;
				}
				return 3;
			case 46:
				if (isReward)
				{
					return 0;
				}
				return 2;
			case 47:
				if (isReward)
				{
					return 2;
				}
				return 1;
			case 48:
				if (isReward)
				{
					return 2;
				}
				return 2;
			case 49:
				if (isReward)
				{
					return 0;
				}
				return 0;
			case 50:
				if (isReward)
				{
					return 2;
				}
				return 3;
			case 51:
				if (isReward)
				{
					return 0;
				}
				return 3;
			case 52:
				if (isReward)
				{
					return 2;
				}
				return 2;
			case 53:
				if (isReward)
				{
					return 0;
				}
				return 2;
			case 54:
				if (isReward)
				{
					return 0;
				}
				return 1;
			case 55:
				if (isReward)
				{
					return 2;
				}
				return 2;
			case 56:
				if (isReward)
				{
					return 3;
				}
				return 2;
			case 57:
				if (isReward)
				{
					return 0;
				}
				return 1;
			case 58:
				if (isReward)
				{
					return 1;
				}
				return 1;
			case 59:
				if (isReward)
				{
					return 2;
				}
				return 2;
			case 60:
				if (isReward)
				{
					return 0;
				}
				return 3;
			case 61:
				if (isReward)
				{
					return 2;
				}
				return 2;
			case 62:
				if (isReward)
				{
					return 1;
				}
				return 1;
			// Numbers outside 1 to 62 give 4, which matches no sprite; ProceedWindow then hides
			// all four characters, and GetReward hides cha_luci and cha_duff.
			default:
				return 4;
		}
	}

	/// <summary>
	/// Builds a new progress window for questNumber, starts the quest on the server through
	/// QuestStart, and fills the reward, goal, progress and hint texts and the speaker art. Amounts
	/// and texts follow the questNumber argument, while the progress suffix and the MQ_003 label
	/// switch follow currentQuestId.
	/// </summary>
	public void ProceedWindow(int questNumber)
	{
		GameObject mainObject = Instantiate(MAIN_QUEST_PROCEED_WINDOW) as GameObject;
		SpriteText[] sts = mainObject.GetComponentsInChildren<SpriteText>(true);
		// Each call sends another start request; the window's texts do not wait for it.
		QuestStart();
		SpriteText[] array = sts;
		foreach (SpriteText st in array)
		{
			if (st.name == "exp_message")
			{
				// isClear is false, so the amounts are only shown, never granted.
				st.Text = SuccessE(questNumber, false) + string.Empty;
			}
			if (st.name == "coin_message")
			{
				st.Text = SuccessC(questNumber, false) + string.Empty;
			}
			if (st.name == "purpose_message")
			{
				// Quests that need several objects get a "(count / target)" suffix. The count is
				// questCount_1 as left by the last scan, that is, the number of matching objects
				// present then: with three Deco_11 placed during MQ_010 the scan counts 0 to 3
				// without paying, and this shows "(3 / 4)".
				if (currentQuestId == "MQ_010")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 4)";
				}
				else if (currentQuestId == "MQ_015")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_018")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 4)";
				}
				else if (currentQuestId == "MQ_019")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_020")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 3)";
				}
				else if (currentQuestId == "MQ_022")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_024")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 3)";
				}
				else if (currentQuestId == "MQ_025")
				{
					// MQ_025 shows fish held against 70 percent of warehouse capacity as a double;
					// with hasWarehouse 1000 and hasFish 650 it reads "(650 / 700)", the same
					// threshold the scanner uses.
					st.Text = QuestM(questNumber) + "\n(" + playerManager.hasFish + " / " + (double)playerManager.hasWarehouse * 0.7 + ")";
				}
				else if (currentQuestId == "MQ_026")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_028")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 5)";
				}
				else if (currentQuestId == "MQ_029")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_030")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_032")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_033")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 3)";
				}
				else if (currentQuestId == "MQ_034")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_036")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_038")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 3)";
				}
				else if (currentQuestId == "MQ_039")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 5)";
				}
				else if (currentQuestId == "MQ_040")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_045")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 5)";
				}
				else if (currentQuestId == "MQ_046")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 5)";
				}
				else if (currentQuestId == "MQ_047")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_048")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_051")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 5)";
				}
				else if (currentQuestId == "MQ_053")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 2)";
				}
				else if (currentQuestId == "MQ_054")
				{
					st.Text = QuestM(questNumber) + "\n(" + questCount_1 + " / 3)";
				}
				else if (currentQuestId == "MQ_057")
				{
					// MQ_057 shows current warehouse capacity against the 20000 the scanner
					// requires.
					st.Text = QuestM(questNumber) + "\n(" + playerManager.hasWarehouse + " / 20000)";
				}
				else
				{
					// Every other quest shows only the goal title.
					st.Text = QuestM(questNumber);
				}
			}
			if (st.name == "quest_message")
			{
				// QuestT supplies the longer hint line for the same quest number.
				st.Text = QuestT(questNumber);
			}
		}
		// Exactly the sprite whose code matches GetQuestCharacter(questNumber, false) is made
		// active and the other three are hidden.
		Sprite[] array2 = mainObject.GetComponentsInChildren<Sprite>(true);
		Sprite[] array3 = array2;
		foreach (Sprite sp in array3)
		{
			if (sp.name == "cha_luci")
			{
				if (GetQuestCharacter(questNumber, false) == 0)
				{
					sp.gameObject.active = true;
				}
				else
				{
					sp.gameObject.active = false;
				}
			}
			if (sp.name == "cha_duff")
			{
				if (GetQuestCharacter(questNumber, false) == 1)
				{
					sp.gameObject.active = true;
				}
				else
				{
					sp.gameObject.active = false;
				}
			}
			if (sp.name == "cha_peter")
			{
				if (GetQuestCharacter(questNumber, false) == 2)
				{
					sp.gameObject.active = true;
				}
				else
				{
					sp.gameObject.active = false;
				}
			}
			if (sp.name == "cha_tracy")
			{
				if (GetQuestCharacter(questNumber, false) == 3)
				{
					sp.gameObject.active = true;
				}
				else
				{
					sp.gameObject.active = false;
				}
			}
		}
		// Name labels follow the same code; for "ENG" and "CHN" the label text is replaced with a
		// Latin name, other countries keep the prefab's text. "UID" is looked up again here rather
		// than read from MyCountry.
		SpriteText[] array4 = mainObject.GetComponentsInChildren<SpriteText>(true);
		SpriteText[] array5 = array4;
		foreach (SpriteText cha in array5)
		{
			if (cha.name == "Name_Luci")
			{
				if (GetQuestCharacter(questNumber, false) == 0)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG" || GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						cha.Text = "Luci";
					}
					cha.gameObject.active = true;
				}
				else
				{
					cha.gameObject.active = false;
				}
			}
			if (cha.name == "Name_Duff")
			{
				if (GetQuestCharacter(questNumber, false) == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG" || GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						cha.Text = "Duff";
					}
					cha.gameObject.active = true;
				}
				else
				{
					cha.gameObject.active = false;
				}
			}
			if (cha.name == "Name_Philip")
			{
				if (GetQuestCharacter(questNumber, false) == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG" || GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						cha.Text = "Philip";
					}
					cha.gameObject.active = true;
				}
				else
				{
					cha.gameObject.active = false;
				}
			}
			if (cha.name == "Name_Catherine")
			{
				if (GetQuestCharacter(questNumber, false) == 3)
				{
					// During MQ_003 the speaker's usual name label is hidden and Name_Hidden is
					// shown in its place.
					if (currentQuestId == "MQ_003")
					{
						cha.gameObject.active = false;
					}
					else
					{
						cha.gameObject.active = true;
						if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG" || GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
						{
							cha.Text = "Catherine";
						}
					}
				}
				else
				{
					cha.gameObject.active = false;
				}
			}
			// Name_Hidden is shown for MQ_003 regardless of the speaker code and hidden for every
			// other quest.
			if (cha.name == "Name_Hidden")
			{
				if (currentQuestId == "MQ_003")
				{
					cha.gameObject.active = true;
				}
				else
				{
					cha.gameObject.active = false;
				}
			}
		}
	}


	/// <summary>
	/// Converts a quest id string to its number: "MQ_001" to "MQ_067" give 1 to 67, and any other
	/// value, including null, gives 0. Every reward and text table treats 0 as its default case.
	/// </summary>
	public int QuestLevelReturn(string QuestNumber)
	{
		switch (QuestNumber)
		{
			case "MQ_001":
				return 1;
			case "MQ_002":
				return 2;
			case "MQ_003":
				return 3;
			case "MQ_004":
				return 4;
			case "MQ_005":
				return 5;
			case "MQ_006":
				return 6;
			case "MQ_007":
				return 7;
			case "MQ_008":
				return 8;
			case "MQ_009":
				return 9;
			case "MQ_010":
				return 10;
			case "MQ_011":
				return 11;
			case "MQ_012":
				return 12;
			case "MQ_013":
				return 13;
			case "MQ_014":
				return 14;
			case "MQ_015":
				return 15;
			case "MQ_016":
				return 16;
			case "MQ_017":
				return 17;
			case "MQ_018":
				return 18;
			case "MQ_019":
				return 19;
			case "MQ_020":
				return 20;
			case "MQ_021":
				return 21;
			case "MQ_022":
				return 22;
			case "MQ_023":
				return 23;
			case "MQ_024":
				return 24;
			case "MQ_025":
				return 25;
			case "MQ_026":
				return 26;
			case "MQ_027":
				return 27;
			case "MQ_028":
				return 28;
			case "MQ_029":
				return 29;
			case "MQ_030":
				return 30;
			case "MQ_031":
				return 31;
			case "MQ_032":
				return 32;
			case "MQ_033":
				return 33;
			case "MQ_034":
				return 34;
			case "MQ_035":
				return 35;
			case "MQ_036":
				return 36;
			case "MQ_037":
				return 37;
			case "MQ_038":
				return 38;
			case "MQ_039":
				return 39;
			case "MQ_040":
				return 40;
			case "MQ_041":
				return 41;
			case "MQ_042":
				return 42;
			case "MQ_043":
				return 43;
			case "MQ_044":
				return 44;
			case "MQ_045":
				return 45;
			case "MQ_046":
				return 46;
			case "MQ_047":
				return 47;
			case "MQ_048":
				return 48;
			case "MQ_049":
				return 49;
			case "MQ_050":
				return 50;
			case "MQ_051":
				return 51;
			case "MQ_052":
				return 52;
			case "MQ_053":
				return 53;
			case "MQ_054":
				return 54;
			case "MQ_055":
				return 55;
			case "MQ_056":
				return 56;
			case "MQ_057":
				return 57;
			case "MQ_058":
				return 58;
			case "MQ_059":
				return 59;
			case "MQ_060":
				return 60;
			case "MQ_061":
				return 61;
			case "MQ_062":
				return 62;
			case "MQ_063":
				return 63;
			case "MQ_064":
				return 64;
			case "MQ_065":
				return 65;
			case "MQ_066":
				return 66;
			case "MQ_067":
				return 67;
			default:
				return 0;
		}
	}

	/// <summary>
	/// Checks once per LateUpdate whether the current goal is met. Each block selects quests by id,
	/// searches one tag with FindGameObjectsWithTag and switches on the clone name, then stats
	/// decide the rest. Single-object quests pay when one matching object exists. Count quests add
	/// one to questCount_1 per matching object and pay when another one is found with the count
	/// already at N-1, so N objects are needed: for MQ_019 the first House_02 raises the count to 1
	/// and the second pays. Tutorial steps spawn a Tutorial_reward prefab instead of calling
	/// GetReward.
	/// </summary>
	private void QuestScanner()
	{
		// The friend quest also completes through the PlayerManagerC check near the end; this path
		// needs isFriendAdd and the friend search window to be closed.
		if (currentQuestId == "MQ_011" && isFriendAdd && GameObject.Find("FriendSearchInput(Clone)") == null)
		{
			QuestCountClear();
			GetReward(1, 11);
		}
		if (currentQuestId == "MQ_023" || currentQuestId == "MQ_044" || currentQuestId == "MQ_062")
		{
			// Port upgrade quests complete as soon as a harbor of the required level exists:
			// Harbor_02 for MQ_023, Harbor_03 for MQ_044, Harbor_04 for MQ_062. Harbor_01 and
			// Harbor_05 do nothing.
			GameObject[] harbors = GameObject.FindGameObjectsWithTag("Harbor");
			GameObject[] array = harbors;
			foreach (GameObject harbor in array)
			{
				switch (harbor.name)
				{
					case "Harbor_01(Clone)":
						break;
					case "Harbor_02(Clone)":
						if (currentQuestId == "MQ_023")
						{
							QuestCountClear();
							GetReward(1, 23);
						}
						break;
					case "Harbor_03(Clone)":
						if (currentQuestId == "MQ_044")
						{
							QuestCountClear();
							GetReward(1, 44);
						}
						break;
					case "Harbor_04(Clone)":
						if (currentQuestId == "MQ_062")
						{
							QuestCountClear();
							GetReward(1, 62);
						}
						break;
					case "Harbor_05(Clone)":
						break;
				}
			}
		}
		// Entered for MQ_001, MQ_002, TQ_001 and TQ_014, but only the tutorial ids lead to an
		// action inside this block.
		if (currentQuestId == "MQ_001" || currentQuestId == "MQ_002" || tm.currentTutorialId == "TQ_001" || tm.currentTutorialId == "TQ_014")
		{
			GameObject[] ships = GameObject.FindGameObjectsWithTag("Ship");
			GameObject[] CashShips = GameObject.FindGameObjectsWithTag("Ship_cash");
			GameObject[] array2 = ships;
			foreach (GameObject ship in array2)
			{
				switch (ship.name)
				{
					case "Ship_01(Clone)":
						// TQ_001 finishes once a Ship_01 exists: the highlight is turned off and
						// the tutorial reward prefab is created from Resources.
						if (tm.currentTutorialId == "TQ_001")
						{
							tm.CircleOff();
							GameObject rewardComponent = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts = rewardComponent.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								// Setting receives a code, a localized line and three numbers; the
								// line uses English for "ENG", Chinese for "CHN" and Korean
								// otherwise.
								ts.Setting(0, "Great! Seems like we're all ready to catch some fish this year", 10, 3L, 1);
							}
							else if (MyCountry == "CHN")
							{
								ts.Setting(0, "很好！现在我们已经准备好去捕鱼了。", 10, 3L, 1);
							}
							else
							{
								ts.Setting(0, "멋지군! 이제 올해의 수확을 시작할 준비가 끝난 것 같네.", 10, 3L, 1);
							}
							// Triggers the PanelButtonHidden button on the "UICenter_tr" object
							// after the tutorial reward appears.
							PanelButtonHidden var = GameObject.Find("UICenter_tr").GetComponent<PanelButtonHidden>();
							var.ClickButton();
						}
						break;
					case "Ship_02(Clone)":
						break;
					case "Ship_03(Clone)":
						break;
					case "Ship_04(Clone)":
						break;
					case "Ship_05(Clone)":
						break;
					case "Ship_06(Clone)":
						break;
					case "Ship_07(Clone)":
						break;
					case "Ship_08(Clone)":
						break;
				}
			}
			GameObject[] array3 = CashShips;
			foreach (GameObject CashShip in array3)
			{
				switch (CashShip.name)
				{
					case "Ship_cash_01(Clone)":
						// TQ_014 is closed by a Ship_cash_01 found under the "Ship_cash" tag, the
						// same way TQ_001 is closed by a regular ship.
						if (tm.currentTutorialId == "TQ_014")
						{
							tm.CircleOff();
							GameObject rewardComponent2 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts2 = rewardComponent2.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								ts2.Setting(0, "Awesome. You can buy more boats later.", 1800, 48L, 5);
							}
							else if (MyCountry == "CHN")
							{
								ts2.Setting(0, "极好!今后常常买吧.", 1800, 48L, 5);
							}
							else
							{
								ts2.Setting(0, "멋지군. 앞으로도 많이 구입해 보게나.", 1800, 48L, 5);
							}
							PanelButtonHidden var2 = GameObject.Find("UICenter_tr").GetComponent<PanelButtonHidden>();
							var2.ClickButton();
						}
						break;
					case "Ship_cash_02(Clone)":
						break;
					case "Ship_cash_03(Clone)":
						break;
					case "Ship_cash_04(Clone)":
						break;
				}
			}
		}
		// Block for quests finished by objects tagged "Factory"; every house and facility case
		// below is reached only if that object carries this tag. The condition uses
		// TutorialReturn() while the cases inside compare tm.currentTutorialId.
		if (currentQuestId == "MQ_004" || currentQuestId == "MQ_005" || currentQuestId == "MQ_006" || currentQuestId == "MQ_008" || currentQuestId == "MQ_012" || currentQuestId == "MQ_013" || currentQuestId == "MQ_015" || currentQuestId == "MQ_017" || currentQuestId == "MQ_019" || currentQuestId == "MQ_022" || currentQuestId == "MQ_027" || currentQuestId == "MQ_029" || currentQuestId == "MQ_062" || currentQuestId == "MQ_050" || currentQuestId == "MQ_035" || currentQuestId == "MQ_033" || currentQuestId == "MQ_037" || currentQuestId == "MQ_042" || currentQuestId == "MQ_043" || currentQuestId == "MQ_046" || currentQuestId == "MQ_047" || currentQuestId == "MQ_048" || currentQuestId == "MQ_049" || currentQuestId == "MQ_050" || currentQuestId == "MQ_052" || currentQuestId == "MQ_054" || currentQuestId == "MQ_055" || currentQuestId == "MQ_056" || currentQuestId == "MQ_058" || currentQuestId == "MQ_059" || currentQuestId == "MQ_060" || currentQuestId == "MQ_061" || currentQuestId == "MQ_031" || currentQuestId == "MQ_040" || currentQuestId == "MQ_041" || currentQuestId == "MQ_021" || tm.TutorialReturn() == "TQ_003" || tm.TutorialReturn() == "TQ_005" || tm.TutorialReturn() == "TQ_011" || tm.TutorialReturn() == "TQ_013")
		{
			GameObject[] factories = GameObject.FindGameObjectsWithTag("Factory");
			// For TQ_005 the first factory's state is read when isQuesting is true, but nothing
			// follows from the check.
			if (tm.TutorialReturn() == "TQ_005" && GameObject.Find("Factory_01(Clone)") != null && isQuesting)
			{
				GameObject fs = GameObject.Find("Factory_01(Clone)");
				FSMLoader fsmLoader = fs.GetComponent<FSMLoader>();
				if (fsmLoader.curruntStateString == "FactoryWorkingState")
				{
				}
			}
			GameObject[] array4 = factories;
			foreach (GameObject factory in array4)
			{
				switch (factory.name)
				{
					case "Factory_01(Clone)":
						if (tm.currentTutorialId == "TQ_003")
						{
							tm.CircleOff();
							GameObject rewardComponent3 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts3 = rewardComponent3.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								ts3.Setting(0, "Now we can make great products with the fish!", 1550, 5L, 1);
							}
							else if (MyCountry == "CHN")
							{
								ts3.Setting(0, "现在只有鱼，可以制作优秀产品", 1550, 5L, 1);
							}
							else
							{
								ts3.Setting(0, "이제 물고기만 있으면 좋은 상품을 만들어 팔 수 있겠구만!", 1550, 5L, 1);
							}
							// This return ends the whole scan for the frame, so the deco,
							// warehouse and stat checks below are skipped while TQ_003 is closed.
							return;
						}
						break;
					case "Factory_02(Clone)":
						break;
					case "Factory_03(Clone)":
						// MQ_013 needs one Factory_03; the same single-object pattern holds for
						// the other factory cases in this block.
						if (currentQuestId == "MQ_013")
						{
							QuestCountClear();
							GetReward(1, 13);
						}
						break;
					case "Factory_04(Clone)":
						if (currentQuestId == "MQ_017")
						{
							QuestCountClear();
							GetReward(3, 17);
						}
						break;
					case "Factory_05(Clone)":
						if (currentQuestId == "MQ_021")
						{
							QuestCountClear();
							GetReward(2, 21);
						}
						break;
					case "Factory_06(Clone)":
						if (currentQuestId == "MQ_027")
						{
							QuestCountClear();
							GetReward(2, 27);
						}
						break;
					case "Factory_07(Clone)":
						if (currentQuestId == "MQ_031")
						{
							QuestCountClear();
							GetReward(2, 31);
						}
						break;
					case "Factory_08(Clone)":
						if (currentQuestId == "MQ_035")
						{
							QuestCountClear();
							GetReward(0, 35);
						}
						break;
					case "Factory_09(Clone)":
						if (currentQuestId == "MQ_041")
						{
							QuestCountClear();
							GetReward(3, 41);
						}
						break;
					case "Factory_10(Clone)":
						if (currentQuestId == "MQ_043")
						{
							QuestCountClear();
							GetReward(3, 43);
						}
						break;
					case "House_01(Clone)":
						// TQ_011 is closed by the first House_01; only the inner loop case ends
						// here, so the scan goes on.
						if (tm.currentTutorialId == "TQ_011")
						{
							tm.CircleOff();
							GameObject rewardComponent4 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts4 = rewardComponent4.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								ts4.Setting(3, "People are starting to move in!", 1750, 25L, 2);
							}
							else if (MyCountry == "CHN")
							{
								ts4.Setting(3, "人们开始移民了！也许他们听说过我是多么漂亮。", 1750, 25L, 2);
							}
							else
							{
								ts4.Setting(3, "집이 생기니 사람들이 이주해오기 시작했어요! \n날씨 좋고 공기 좋고, 제 미모가 빛이나니 사람들이 우리 도시로 안 올 수 없죠.", 1750, 25L, 2);
							}
							break;
						}
						break;
					case "House_02(Clone)":
						// MQ_019 needs two House_02; threshold 1 means the second matching object
						// pays. MQ_033 below uses 2 for three, MQ_046 uses 4 for five and MQ_054
						// uses 2 for three.
						if (currentQuestId == "MQ_019" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(3, 19);
						}
						else if (currentQuestId == "MQ_019")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "House_03(Clone)":
						if (currentQuestId == "MQ_033" && questCount_1 >= 2)
						{
							QuestCountClear();
							GetReward(0, 33);
						}
						else if (currentQuestId == "MQ_033")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "House_04(Clone)":
						if (currentQuestId == "MQ_046" && questCount_1 >= 4)
						{
							QuestCountClear();
							GetReward(3, 46);
						}
						else if (currentQuestId == "MQ_046")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "House_05(Clone)":
						if (currentQuestId == "MQ_054" && questCount_1 >= 2)
						{
							QuestCountClear();
							GetReward(3, 54);
						}
						else if (currentQuestId == "MQ_054")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "House_06(Clone)":
						break;
					case "Facilities_sea_02(Clone)":
						// MQ_015 needs two Facilities_sea_02, matching the "/ 2" shown by
						// ProceedWindow.
						if (currentQuestId == "MQ_015" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(3, 15);
						}
						else if (currentQuestId == "MQ_015")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Facilities_sea_01(Clone)":
						// TQ_013 is closed by a Facilities_sea_01.
						if (tm.currentTutorialId == "TQ_013")
						{
							tm.CircleOff();
							GameObject rewardComponent5 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts5 = rewardComponent5.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								ts5.Setting(1, "Why do you only get to play with the enormous pinwheel?", 1800, 40L, 3);
							}
							else if (MyCountry == "CHN")
							{
								ts5.Setting(1, "只你会玩这个巨大的纸风车吗？", 1800, 40L, 3);
							}
							else
							{
								ts5.Setting(1, "시장님은 시장님이라서 이런 큰 바람개비 갖고 노는 거야?", 1800, 40L, 3);
							}
							break;
						}
						break;
					case "Facilities_sea_04(Clone)":
						// MQ_040 is counted here and under Factory_sea_02 below, both adding to
						// questCount_1, so any two objects of either kind complete it.
						if (currentQuestId == "MQ_040" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(3, 40);
						}
						else if (currentQuestId == "MQ_040")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Facilities_sea_05(Clone)":
						if (currentQuestId == "MQ_048" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(0, 48);
						}
						else if (currentQuestId == "MQ_048")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Facilities_sea_06(Clone)":
						if (currentQuestId == "MQ_056")
						{
							QuestCountClear();
							GetReward(0, 56);
						}
						break;
					case "Facilities_sea_07(Clone)":
						if (currentQuestId == "MQ_060")
						{
							QuestCountClear();
							GetReward(3, 60);
						}
						break;
					case "Facilities_01(Clone)":
						if (currentQuestId == "MQ_012")
						{
							QuestCountClear();
							GetReward(2, 12);
						}
						break;
					case "Facilities_02(Clone)":
						// MQ_029 needs two Facilities_02.
						if (currentQuestId == "MQ_029" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(1, 29);
						}
						else if (currentQuestId == "MQ_029")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Facilities_03(Clone)":
						if (currentQuestId == "MQ_037")
						{
							QuestCountClear();
							GetReward(3, 37);
						}
						break;
					case "Facilities_04(Clone)":
						if (currentQuestId == "MQ_042")
						{
							QuestCountClear();
							GetReward(3, 42);
						}
						break;
					case "Facilities_05(Clone)":
						if (currentQuestId == "MQ_050")
						{
							QuestCountClear();
							GetReward(3, 50);
						}
						break;
					case "Facilities_06(Clone)":
						if (currentQuestId == "MQ_058")
						{
							QuestCountClear();
							GetReward(1, 58);
						}
						break;
					case "Facilities_sea_03(Clone)":
						// MQ_022 needs two Facilities_sea_03.
						if (currentQuestId == "MQ_022" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(0, 22);
						}
						else if (currentQuestId == "MQ_022")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Factory_sea_02(Clone)":
						if (currentQuestId == "MQ_040" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(0, 40);
						}
						else if (currentQuestId == "MQ_040")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Factory_11(Clone)":
						if (currentQuestId == "MQ_052")
						{
							QuestCountClear();
							GetReward(3, 52);
						}
						break;
					case "Factory_13(Clone)":
						if (currentQuestId == "MQ_055")
						{
							QuestCountClear();
							GetReward(3, 55);
						}
						break;
					case "Factory_14(Clone)":
						if (currentQuestId == "MQ_059")
						{
							QuestCountClear();
							GetReward(3, 59);
						}
						break;
					case "Factory_15(Clone)":
						if (currentQuestId == "MQ_061")
						{
							QuestCountClear();
							GetReward(3, 61);
						}
						break;
				}
			}
		}
		// Block for decoration quests, found under the "Deco" tag. MQ_047, MQ_049 and MQ_058 also
		// appear in the factory block; MQ_058 completes through either Facilities_06 there or
		// Deco_Monument_01 here.
		if (currentQuestId == "MQ_009" || currentQuestId == "MQ_010" || currentQuestId == "MQ_016" || currentQuestId == "MQ_014" || currentQuestId == "MQ_018" || currentQuestId == "MQ_020" || currentQuestId == "MQ_024" || currentQuestId == "MQ_026" || currentQuestId == "MQ_028" || currentQuestId == "MQ_032" || currentQuestId == "MQ_034" || currentQuestId == "MQ_039" || currentQuestId == "MQ_047" || currentQuestId == "MQ_049" || currentQuestId == "MQ_058" || currentQuestId == "MQ_030" || currentQuestId == "MQ_036" || currentQuestId == "MQ_038" || currentQuestId == "MQ_045" || currentQuestId == "MQ_047" || currentQuestId == "MQ_049" || currentQuestId == "MQ_051" || currentQuestId == "MQ_053")
		{
			GameObject[] decos = GameObject.FindGameObjectsWithTag("Deco");
			GameObject[] array5 = decos;
			foreach (GameObject deco in array5)
			{
				switch (deco.name)
				{
					case "Deco_31(Clone)":
						// MQ_038 needs three Deco_31; the threshold is always one less than the
						// count shown in the progress window.
						if (currentQuestId == "MQ_038" && questCount_1 >= 2)
						{
							QuestCountClear();
							GetReward(2, 38);
						}
						else if (currentQuestId == "MQ_038")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_36(Clone)":
						// MQ_045 needs five Deco_36.
						if (currentQuestId == "MQ_045" && questCount_1 >= 4)
						{
							QuestCountClear();
							GetReward(2, 45);
						}
						else if (currentQuestId == "MQ_045")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_30_sea(Clone)":
						if (currentQuestId == "MQ_036" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(3, 36);
						}
						else if (currentQuestId == "MQ_036")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_27(Clone)":
						if (currentQuestId == "MQ_030" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 30);
						}
						else if (currentQuestId == "MQ_030")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_Monument_01(Clone)":
						if (currentQuestId == "MQ_058")
						{
							QuestCountClear();
							GetReward(2, 58);
						}
						break;
					case "Deco_38(Clone)":
						if (currentQuestId == "MQ_049")
						{
							QuestCountClear();
							GetReward(2, 49);
						}
						break;
					case "Deco_37(Clone)":
						// MQ_047 needs two Deco_37 here, while in the factory block it matches no
						// case.
						if (currentQuestId == "MQ_047" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 47);
						}
						else if (currentQuestId == "MQ_047")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_32(Clone)":
						// MQ_039 needs five Deco_32.
						if (currentQuestId == "MQ_039" && questCount_1 >= 4)
						{
							QuestCountClear();
							GetReward(2, 39);
						}
						else if (currentQuestId == "MQ_039")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_29(Clone)":
						if (currentQuestId == "MQ_034" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 34);
						}
						else if (currentQuestId == "MQ_034")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_28(Clone)":
						if (currentQuestId == "MQ_032" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 32);
						}
						else if (currentQuestId == "MQ_032")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_24(Clone)":
						if (currentQuestId == "MQ_026" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 26);
						}
						else if (currentQuestId == "MQ_026")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_22(Clone)":
						if (currentQuestId == "MQ_024" && questCount_1 >= 2)
						{
							QuestCountClear();
							GetReward(0, 24);
						}
						else if (currentQuestId == "MQ_024")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_11(Clone)":
						// MQ_010 needs four Deco_11; the first three only raise questCount_1, and
						// the fourth pays.
						if (currentQuestId == "MQ_010" && questCount_1 >= 3)
						{
							QuestCountClear();
							GetReward(3, 10);
						}
						else if (currentQuestId == "MQ_010")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_10(Clone)":
						// MQ_009 completes with a single Deco_10.
						if (currentQuestId == "MQ_009")
						{
							QuestCountClear();
							GetReward(0, 9);
						}
						break;
					case "Deco_18(Clone)":
						if (currentQuestId == "MQ_020" && questCount_1 >= 2)
						{
							QuestCountClear();
							GetReward(2, 20);
						}
						else if (currentQuestId == "MQ_020")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_15(Clone)":
						if (currentQuestId == "MQ_016")
						{
							QuestCountClear();
							GetReward(1, 16);
						}
						break;
					case "Deco_16(Clone)":
						if (currentQuestId == "MQ_018" && questCount_1 >= 3)
						{
							QuestCountClear();
							GetReward(1, 18);
						}
						else if (currentQuestId == "MQ_018")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_13_sea(Clone)":
						if (currentQuestId == "MQ_014")
						{
							QuestCountClear();
							GetReward(1, 14);
						}
						break;
					case "Deco_26(Clone)":
						// MQ_028 needs five Deco_26.
						if (currentQuestId == "MQ_028" && questCount_1 >= 4)
						{
							QuestCountClear();
							GetReward(2, 28);
						}
						else if (currentQuestId == "MQ_028")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_39(Clone)":
						// MQ_051 needs five Deco_39.
						if (currentQuestId == "MQ_051" && questCount_1 >= 4)
						{
							QuestCountClear();
							GetReward(1, 51);
						}
						else if (currentQuestId == "MQ_051")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
					case "Deco_40_sea(Clone)":
						// MQ_053 needs two Deco_40_sea.
						if (currentQuestId == "MQ_053" && questCount_1 >= 1)
						{
							QuestCountClear();
							GetReward(2, 53);
						}
						else if (currentQuestId == "MQ_053")
						{
							if (viewCount <= questCount_1)
							{
								viewCount = questCount_1;
							}
							questCount_1++;
						}
						break;
				}
			}
		}
		// Entered for MQ_003 or tutorial TQ_008, but only TQ_008 leads to an action, when a
		// Warehouse_01 exists.
		if (currentQuestId == "MQ_003" || tm.TutorialReturn() == "TQ_008")
		{
			GameObject[] Warehouses = GameObject.FindGameObjectsWithTag("Warehouse");
			GameObject[] array6 = Warehouses;
			foreach (GameObject warehouse in array6)
			{
				switch (warehouse.name)
				{
					case "Warehouse_01(Clone)":
						if (tm.currentTutorialId == "TQ_008")
						{
							tm.CircleOff();
							GameObject rewardComponent6 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
							Tutorial_Reward ts6 = rewardComponent6.GetComponent<Tutorial_Reward>();
							if (MyCountry == "ENG")
							{
								ts6.Setting(3, "Thanks Mayor. Captain! All the shrimps are now safely stored", 1650, 16L, 1);
							}
							else if (MyCountry == "CHN")
							{
								ts6.Setting(3, "太好了！我们现在有了一个仓库。船长！把我们今天捕到的虾都储存起来。", 1650, 16L, 1);
							}
							else
							{
								ts6.Setting(3, "창고가 빨리 생겨서 정말 다행이야! \n선장님! 오늘 수확한 새우들을 모두 창고에 넣어두었습니다.", 1650, 16L, 1);
							}
							break;
						}
						break;
					case "Warehouse_2x2_01(Clone)":
						break;
					case "Warehouse_cash_01(Clone)":
						break;
				}
			}
		}
		// Second path for the friend quest: the component is fetched again each frame and the
		// quest pays once its q_add_friend flag is true.
		if (currentQuestId == "MQ_011" && GameObject.FindGameObjectWithTag("PlayerManagerC"))
		{
			GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManagerC");
			pmc = playerManagerObject.GetComponent<PlayerManagerC>();
			if (pmc.q_add_friend)
			{
				QuestCountClear();
				GetReward(3, 11);
			}
		}
		// MQ_025 pays when fish held reach 70 percent of warehouse capacity; with hasWarehouse
		// 1000, 700 fish is enough because 700 <= 700.
		if (currentQuestId == "MQ_025" && (double)playerManager.hasWarehouse * 0.7 <= (double)playerManager.hasFish)
		{
			QuestCountClear();
			GetReward(1, 25);
		}
		// MQ_057 pays once warehouse capacity reaches 20000 or more.
		if (currentQuestId == "MQ_057" && playerManager.hasWarehouse >= 20000)
		{
			QuestCountClear();
			GetReward(1, 57);
		}
		// MQ_007 pays only when expandGround equals exactly 1; any other value, higher ones
		// included, does not trigger it.
		if (currentQuestId == "MQ_007" && playerManager.expandGround == 1)
		{
			QuestCountClear();
			GetReward(3, 7);
		}
	}

	/// <summary>
	/// Longer hint line for the progress window's quest_message label, in Korean, English or
	/// Chinese by MyCountry. Numbers without a case, and every number for other country codes, come
	/// back as the number's text.
	/// </summary>
	public string QuestT(int questNumber)
	{
		if (MyCountry == "KOR")
		{
			switch (questNumber)
			{
				case 1:
					return "레벨 10 까지는 5대의 선박을 보유할 수 있다네\n선박 확인은 항구에서 확인 해보게";
				case 2:
					return "선박 어획량이 많아지면 다음 레벨의 선박으로 '업그레이드'가 가능 하다네";
				case 3:
					return "창고가 많이 건설될수록 더 많은 물고기를 저장\n할 수 있어요.";
				case 4:
					return "명심 하세요~ 모든 생산시설과 부대시설은 '길' 주변에만 설치할 수 있어요, 모든 공장과 해상 건물은 Factory 메뉴에서 건설 가능합니다.";
				case 5:
					return "생산시설은 수확한 물고기를 소모하여 코인을 획득 할 수 있어요.\n물고기를 모두 소모하면 공장을 가동 시킬 수 없는거 주의하세요!";
				case 6:
					return "주택/부대시설은 물고기 소모 없이 코인을 획득할 수 있어요. 하지만 생산시설보다 효율이 낮습니다.";
				case 7:
					return "육상 타일을 확장해~ 너무 좁아!";
				case 8:
					return "해상구역은 선박이 어업을 하는 영역인 동시에 해상공원, 풍력발전소 등 생산시설을 건설할 수 있습니다.";
				case 9:
					return "길/장식에서 '나무그네'를 설치해줘 아님 놀이터를 만들어 주던가!";
				case 10:
					return "길/ 장식에서 분홍 화단을 찾아 도시를 한번 꾸며보게, 우리 아가씨들이 꽃을 좋아 하잖나?";
				case 11:
					return "Friends 버튼을 눌러 친구 신청을 하고 오게나";
				case 12:
					return "생산시설 '시장'은 물고기 소모 없이 코인을 얻을 수 있습니다.";
				case 13:
					return "따끈따끈 어묵을 만들어내는 '어묵공장'을 생산시설에서 찾아 설치해줘!";
				case 14:
					return "선원들은 어종에 따라 야간작업을 해야 한다네 길/장식에서 '해상등대'를 세워서 선원들을 안심하게 일할 수 있도록 해주게";
				case 15:
					return "주택/부대시설 ‘간이선착장’을 찾아 설치해주세요 선원들이 쉴 곳이 필요하단 말이에요";
				case 16:
					return "길/장식에서 '금연팻말'을 사와서 여기저기 다 세워 놓는 걸세!";
				case 17:
					return "생산시설 '생선까스 공장'은 물고기를 소모하여 코인을 얻을 수 있다네! 오늘은 무슨 재료로 만들어볼까?";
				case 18:
					return "길/장식에서 '쓰레기통'을 찾아 설치해봐 이대로 두다간 도시 전체가 쓰레기통이 될 것 같아";
				case 19:
					return "주택/부대시설에서 예쁜 '주택2'를 찾아 빨리 지어주세요!";
				case 20:
					return "길/장식에서 음... '피피 가로등'이 좋겠네요 그걸로 설치 해주세요";
				case 21:
					return "생산시설 '생선비늘공장'만 지어 준다면, 색색깔의 아름다운 공예품을 만들 수 있다니까?";
				case 22:
					return "주택/부대시설 ‘소형바다 공원’을 설치해봐요 아름다운 바다 위의 공원 생각만해도 근사하지 않나요?";
				case 23:
					return "항구를 터치하고 '업그레이드' 버튼을 누르면 증축된 항구와 허용 어선 수를 확인 할 수 있을걸세";
				case 24:
					return "길/장식에서 '핫도그 카트' 설치해서 루시에게 만들어 줘, 어서!";
				case 25:
					return "조경 수역이 형성된 좋은 기회입니다. 창고를 가득 채워 보세요";
				case 26:
					return "주택/부대시설에서 '팔각정'을 선택하여 건설하십시오. '팔각정'에는 '침엽수'가 잘 어울릴텐데...";
				case 27:
					return "생산시설에서 '통조림 공장'을 건설해 보세요";
				case 28:
					return "길/장식에서 '현대식 가로등'을 5개 이상 설치해서 우리도시를 밝게 비춰주세요";
				case 29:
					return "생산시설 '레스토랑'을 지어보게";
				case 30:
					return "길/장식에서 '묘비'를 설치하세요. 루시 괜찮니? '테리'는 천국에 갈거야. 그런데, '테리'는 강아지? 고양이?";
				case 31:
					return "특제 새우버거? 맛있겠는걸? 생산시설 '새우버거 공장'을 루시를 위해 건설해줘 지금 당장!";
				case 32:
					return "길/장식에서 '소형우물'을 선택하여 설치 해보세요";
				case 33:
					return "주택/부대시설에서 '주택3'을 지어 주세요 필립과 커플집 같이 파란 지붕으로요!";
				case 34:
					return "길/장식에서 '고래동상'을 세워 보세";
				case 35:
					return "생산시설 '젓갈공장'을 건설해 보세요. 명란젓 좋아하세요?";
				case 36:
					return "길/장식에서 '해상관고판'을 설치하신다면 광고료가 쏠쏠할 거에요";
				case 37:
					return "주택/부대시설에서 '호텔'을 건설하세요. 관광도시의 기본이죠!";
				case 38:
					return "길/장식에서 '파라솔' 3개를 설치 하세요.\n태닝할 때는 파라솔이 필수죠. 캐서린 씨";
				case 39:
					return "길/장식에서 바나나 나무를 심어줘~ 원숭이가 바나나를 좋아해";
				case 40:
					return "생산시설 '돌고래공원'을 지어줘 돌고래랑 물속에서 얘기해볼 거야. 삐~융!";
				case 41:
					return "생산시설에서 '문어 통조림 공장'을 설치해보게 문어가 식감이 좋아서 인기가 좋을걸?";
				case 42:
					return "시장님 루시에게 주택/부대시설의 '수족관'을 지어 주세요";
				case 43:
					return "생산시설 '생선 소스 공장'을 건설하세요. 굴소스 요리를 이제 먹을 수 있겠는걸요?";
				case 44:
					return "항구를 레벨 3으로 업그레이드를 하면 가용선박이 늘어나게 되요~ 함께 일할 동료가 늘어나는 것은 언제나 환영이에요!";
				case 45:
					return "파라솔에 비치의자가 잘 어울려요 길/장식에서 '비치의자'를 설치 해주세요";
				case 46:
					return "주택 및 부대시설에 있는 '주택 4'를 건설 해보시기 바랍니다.\n주택 보급은 도시 정착민들에게 큰 도움이 될 겁니다.";
				case 47:
					return "시장 우물은 길/장식에 있다네 어서 우물을 건설해 주시게나";
				case 48:
					return "주택 및 부대시설에서 '유정탑'을 찾아 건설하세요";
				case 49:
					return "시장님 길/장식에 테니스장이 있어!!";
				case 50:
					return "주택/부대시설에서 연구소 1채를 건설하세요";
				case 51:
					return "길/장식에서 사각벤치를 설치해 마을을 꾸며주세요";
				case 52:
					return "생산시설에서 비료공장을 지어 주십시오";
				case 53:
					return "길/장식에서 U+ 광고판 2개를 해상에 설치하세요";
				case 54:
					return "루시 친구들이 많아져서 좋아하겠군! 주택5는 주택/부대시설에 있다네";
				case 55:
					return "생산시설에서 냉동식품공장을 찾아 건설하십시오";
				case 56:
					return "주택/부대시설에서 찾아 정제소를 건설하십시오, 우리마을에 큰 도움이 될 겁니다.";
				case 57:
					return "확장 메뉴에 있는 창고를 지어 창고용량을 20,000까지 올리게나 어서!";
				case 58:
					return "주택/부대시설에서 '은행'을 찾아 건설하게나";
				case 59:
					return "생산시설에서 생선 기름 공장을 찾아 지어주세요";
				case 60:
					return "물에 빠진 루시를 위해 해상 경비소를 짓고 해상 경비 요원들을 투입해 주세요! 어서요! 루시 괜찮니?!";
				case 61:
					return "제약공장을 세워 시민들의 독감 유행을 막아야 합니다. 제약 공장을 지어주세요";
				case 62:
					return "항구는 우리 도시의 상징물이나 다름없네 항구 규모를 확장해 보세!";
				case 63:
					return "미구현";
				case 64:
					return string.Empty;
				case 65:
					return string.Empty;
				// Numbers outside 1 to 65 return their decimal text, for example "70".
				default:
					return questNumber + string.Empty;
			}
		}
		if (MyCountry == "ENG")
		{
			switch (questNumber)
			{
				case 1:
					return "You can keep 5 ships until level 10. Check your ship at the port!";
				case 2:
					return "When your ship catches more fish, you can 'upgrade' it to the next level ship.";
				case 3:
					return "The more storage you build, the more fish you can\nstore.";
				case 4:
					return "Remember~ All production facilities and amenities can only be placed next to a 'road'. All factories and ocean buildings can be built from the Factory menu.";
				case 5:
					return "Production facilities consume the fish you caught to earn coins.\nCareful: factories can't run once all your fish are used up!";
				case 6:
					return "Houses/facilities earn coins without consuming fish, but they are less efficient than production facilities.";
				case 7:
					return "Expand the land tiles~ It's too cramped!";
				case 8:
					return "In the ocean zone, ships go fishing, and you can also build production facilities such as ocean parks and wind turbines.";
				case 9:
					return "Please build a 'wooden swing' for me! Or make me a playground!";
				case 10:
					return "Find pink flowerbeds from road/decoration and decorate the city with them! Girls love flowers, don't they?";
				case 11:
					return "Send friend request by clicking 'Friends' button.";
				case 12:
					return "We can gain coins through 'Market' without consuming fish!";
				case 13:
					return "Yum yum. I want some nice warm fish cakes! Please find 'Fish Cake Factory' and build one!";
				case 14:
					return "Some crews need to work at night. Let's light their ways with a 'sea light house'. Safety always comes first!";
				case 15:
					return "Our crews do need to take a rest. Let's build them a nice 'Small Wharf'.";
				case 16:
					return "No smoking please! Select 'no-smoking' signs from road/decoration menu and let's place them all over the place!";
				case 17:
					return "Did you know that we can gain coins from 'fish cutlet factory' because the factory needs fish to make cutlets? Which ingredients should we use today?";
				case 18:
					return "I don't want our town to turn into a big trash. Let's place 'Trash Can' and clean up a bit.";
				case 19:
					return "Find 'Blue House' from house/facility menu and build one ! Quick!";
				case 20:
					return "Hmmm. 'Pipi Street light' seems perfect. Let's install it from road/decoration menu.";
				case 21:
					return "I told you!  We can make beautiful crafts if we build 'Fish scale Factory'!";
				case 22:
					return "Try building 'Small Ocaen Park' from house/facility menu. A beautiful park on the ocean. Doesn't it sound so nice?";
				case 23:
					return "Touch 'Port' and select 'upgrade' button. You will find the expanded port and increased fishboats.";
				case 24:
					return "Let's make a hotdog for Luci. Install 'hotdog cart' from road/decoration menu.";
				case 25:
					return "Let's fill up the storage. It is a good sea landscape!";
				case 26:
					return "Let's build a nice pavilion from house/facility menu. I heard pavilion goes well with pine trees.. Hmm.";
				case 27:
					return "Please build a 'Canned Food Factory' from Production facility";
				case 28:
					return "Let's illuminate our city by installing more than 5 'modern street lights' of road/decoration menu.";
				case 29:
					return "Try building a 'restaurant' from production facility";
				case 30:
					return "Build a 'tomb stone' from road/decoration. Luci, are you OK? 'Terry' will go to heaven. But.. Is 'Terry' a cat? Or a dog?";
				case 31:
					return "Doesn't Special Shrimp Burger sound good? Let's build a 'Shrimp Burger Factory' for Luci! ";
				case 32:
					return "Select 'small well' from road/decoration menu and install it";
				case 33:
					return "Please build 'House 3' from House/Facility menu. Let's make a blue house just like Philip! He would like it.";
				case 34:
					return "Let's build a 'Whale Statue' from Road/Decoration menu.";
				case 35:
					return "Do you like Salted fish? Try building a Salted fish Factory.";
				case 36:
					return "Let's earn some advertising fees through 'Die out ocean billboard' from road/decoration menu";
				case 37:
					return "Please construct a 'hotel' from house/facility menu. Hotels are the basics of a tourist city.";
				case 38:
					return "Katherine! Don't forget your parasols when you tan! Place three 'Beach Umbrella' from road/decoration menu.";
				case 39:
					return "Monkeys love to have bananas. Would you plant banana trees for them from road/decoration menu?";
				case 40:
					return "I want to talk to dolphins underwater. Can you build 'dolphin park'?";
				case 41:
					return "Try building 'Canned Octopus Factory'. I bet people will love it.";
				case 42:
					return "Mayor, can you build an 'aquarium' for Luci? You can find it in the house/facility menu.";
				case 43:
					return "I've been craving for oyster sauce food. Please build 'fish sauce factory' so that I can have a nice oyster sauce dish.";
				case 44:
					return "If you upgrade your port to level 3, you can have more available ships. We always welcome to have more crews!";
				case 45:
					return "Parasol goes well with Beach Chair. Please install Beach Chair from road/decoration menu. ";
				case 46:
					return "I suggest you build 'House 4' from house/facility menu. More houses would help people to settle down in your city!";
				case 47:
					return "Medium well is in the road/decoration menu. Construct a well for the city!";
				case 48:
					return "Find Refinery Tower from the House/facility menu and construct one";
				case 49:
					return "Mayor, there is a tennis court in the road/decoration menu!";
				case 50:
					return "Let's build a Research lab from house/facility menu.";
				case 51:
					return "Let's decorate the village with 'square bench'. You can select it from road/decoration menu";
				case 52:
					return "Please build Fertilizer factory from production facility";
				case 53:
					return "Place two Teleco Ocean Billboard billboards in the ocean from road/decoration menu.";
				case 54:
					return "Luci will be so happy to have more friends! You can find 'House 5' from house/facility menu.";
				case 55:
					return "Find Frozen Food Factory from production facility and build one.";
				case 56:
					return "Build a refinery from house/facility menu. It would be a big help to our village.";
				case 57:
					return "Extend storage capacity to 20,000 by building a storage from the expansion menu! Quick!";
				case 58:
					return "Build a bank from housing/facility menu";
				case 59:
					return "Please build Fish Oil Factory of production facility menu.";
				case 60:
					return "Luci is drowning! We have to build a 'Ocean Guard Post' and we need to have cost guards to save Luci. Quick! Are you ok Luci?";
				case 61:
					return "Oh no, we have to stop the flu from spreading! Let's quickly build a pharmaceutical factory to save our people.";
				case 62:
					return "Ports are the main symbol of our town. Let's expand our ports!";
				case 63:
					return string.Empty;
				case 64:
					return string.Empty;
				case 65:
					return string.Empty;
				default:
					return questNumber + string.Empty;
			}
		}
		if (MyCountry == "CHN")
		{
			switch (questNumber)
			{
				case 1:
					return "到10级可以拥有5艘船\n在港口可以确认船舶";
				case 2:
					return "钓鱼量增加可以升级船舶";
				case 3:
					return "越多建设仓库越多贮存鱼";
				case 4:
					return "太过分了~所有生产设备和辅助设备只能建设在‘道路’周围。所有工厂和海上建筑在‘工厂’菜单可以选择。";
				case 5:
					return "生产设备可以消耗库存的鱼后获取硬币\n如果卖掉所有的鱼，生产设备将不能运行。";
				case 6:
					return "住宅/辅助设备没有消耗鱼也能获取硬币。可是比生产设备效率低。";
				case 7:
					return "要扩展土地上的瓷砖~太窄！";
				case 8:
					return "海上地区既能钓鱼又可以建设海上公园，风力发电所等生产设备";
				case 9:
					return "设置在道路/装饰的‘木秋千' 否则给我建个更大的";
				case 10:
					return "设置在道路/装饰的‘粉红花园’，女孩子喜欢花园";
				case 11:
					return "点击‘好友’按钮，邀请朋友";
				case 12:
					return "生产设备‘市场’获取硬币时，不用消耗鱼";
				case 13:
					return "在生产设备找‘鱼丸加工厂’建设一下";
				case 14:
					return "船员捕鱼作业可能需要夜工 建设在道路/装饰上的‘海上灯台‘让船员放心";
				case 15:
					return "设置在住宅/辅助设备上的‘临时码头’。提供船员一处休息的地方。";
				case 16:
					return "各处设置些在道路/装饰上的‘禁止抽烟’";
				case 17:
					return "在生产设备的‘炸鱼排加工厂’消耗鱼后可以获取硬币！今天加工什么鱼好呢？";
				case 18:
					return "设置些在道路/装饰上的‘垃圾桶’，否则的话全城市都变成垃圾桶。";
				case 19:
					return "建设在住宅/辅助设备上的‘住宅2’";
				case 20:
					return "道路/装饰上的 嗯。。。‘pipi路灯’最搭配。设置那个吧";
				case 21:
					return "建设生产设备上的‘鱼鳞厂’，可以制作形形色色的工艺品";
				case 22:
					return "建设在住宅/辅助设备上的‘小海洋公园’，一想起就超美丽！";
				case 23:
					return "点击港口后按‘升级’按钮，可以确认建设的港口和最大船舶拥有量";
				case 24:
					return "配置在道路/装饰上的‘热购车’后给露西做热狗，赶快！";
				case 25:
					return "造景水城的好机会。加满仓库一下";
				case 26:
					return "建设在住宅/辅助设备上的‘八角亭’。‘八角亭’肯定搭配‘针叶树 ’";
				case 27:
					return "建设在生产设备上的‘罐头食品厂’";
				case 28:
					return "为了使我们城市变亮，配置在道路/装饰上的5个以上‘现代风路灯’";
				case 29:
					return "建设在生产设备上的‘饭店’";
				case 30:
					return "修建在道路/装饰上的‘墓碑’。露西，你还好吗？‘特瑞’肯定去天堂。不过‘特瑞’是狗还是猫？";
				case 31:
					return "特质虾汉堡？好像很好吃！为了露西建设在生产设备的‘虾汉堡厂’";
				case 32:
					return "设置在道路/装饰上的‘小井’";
				case 33:
					return "建设在住宅/辅助设备上的‘住宅3’与菲利普像情侣般感觉的蓝屋顶房！";
				case 34:
					return "设置在道路/装饰的‘鲸鱼雕像’";
				case 35:
					return "建设在生产设备的‘鱼酱加工厂’。你喜欢明太鱼子酱吗？";
				case 36:
					return "设置在道路/装饰上的‘海上广告版’的话，广告收益会不错";
				case 37:
					return "建设在住宅/辅助设备上的‘酒店’，旅游城市的最主要部分";
				case 38:
					return "配置在道路/装饰上的3个‘遮阳伞’\n晒太阳的最主要东西。凯瑟琳";
				case 39:
					return "配置在道路/装饰上的‘香蕉树’~ 猴子喜欢香蕉";
				case 40:
					return "建设在生产设备上的‘海豚公园’，我想跟海豚聊天.呃~";
				case 41:
					return "建设在生产设备上的‘章鱼罐头厂’ 因为章鱼口感不错会受人欢迎";
				case 42:
					return "市长！给露西建设在住宅/辅助设备上的‘水族馆’";
				case 43:
					return "建设在生产设备上的‘鱼酱油厂’ 现在才能吃耗油！";
				case 44:
					return "如果港口升级到3级可以增加可用船舶~同时越多越好！";
				case 45:
					return "遮阳伞搭配沙滩椅子 配置在道路/装饰上的‘沙滩椅子’";
				case 46:
					return "请你建设在住宅/辅助设备上的‘住宅4’\n提供给市民住房让市民安居乐业";
				case 47:
					return "市场井在道路/装饰 赶快挖几口井";
				case 48:
					return "建设在住宅/辅助设备上的‘油井架’";
				case 49:
					return "市长!在道路/装饰上有‘网球场’！";
				case 50:
					return "建设1栋在住宅/辅助设备上的‘研究所’";
				case 51:
					return "配置在道路/装饰上的‘四角长凳’";
				case 52:
					return "建设在生产设备上的‘肥料厂’";
				case 53:
					return "在海上配置在道路/装饰上的‘U+广告版’2个以上";
				case 54:
					return "因为朋友增加露西肯定会喜欢 ‘住宅5’在住宅/辅助设备内";
				case 55:
					return "建设在生产设备上的‘冷冻食品厂’";
				case 56:
					return "建设在住宅/辅助设备上的‘炼油厂’，肯定给城市巨大的帮助";
				case 57:
					return "建设在扩展菜单上的仓库，仓库存贮量提高到20,000 ，赶快！";
				case 58:
					return "建设在住宅/辅助设备上的‘银行’";
				case 59:
					return "建设在生产设备上的‘鱼油厂’";
				case 60:
					return "为了落水的露西建设海上岗哨投入救生员！赶快！露西你没事吗？";
				case 61:
					return "建设制药工厂避免流感流行。请你建设制药工厂";
				case 62:
					return "港口是我们城市的象征 扩展港口一下！";
				// The Chinese list has no cases for 63 to 65, so those numbers come back as their
				// text too.
				default:
					return questNumber + string.Empty;
			}
		}
		// Codes without their own list, such as "JPN", get only the quest number here, even though
		// SuccessM has a Japanese list.
		return questNumber + string.Empty;
	}
}
