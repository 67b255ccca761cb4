/*
 * Prepares a dialogue window when its component starts. If any of several panels is active, found
 * by clone name or by the LevelUp or Event tag, the window is moved to a fixed world position and
 * waitme is scheduled for 0.3 seconds later. A ShipInfo-tagged object, when present, is hidden
 * through its ShipInfoSetter. Start then caches the PlayerManager, QuestManager, PanelButtonHidden
 * and Button_Tool_Build references in fields. Last, it reads currentQuestId and, per quest, sets
 * talk_pos, calls chaSetter and puts into talk_text a string chosen by the Country value of the
 * UID object's UID_Info.
 */
using UnityEngine;

public partial class talk_window : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// GameObject.Find only returns active objects, and the "(Clone)" suffix is the name Unity
		// gives to objects made with Instantiate from a prefab, so only live instantiated panels
		// count here. One match is enough to take the branch. FindGameObjectWithTag throws if a
		// tag is not defined in the project's tag list, so LevelUp and Event must both exist as
		// tags even when no object carries them.
		if(
			GameObject.Find("main_proceed(Clone)") != null ||
			GameObject.Find("main_reward(Clone)") != null ||
			GameObject.Find("friend_reward(Clone)") != null ||
			GameObject.Find("friend_reward(Clone)") != null ||
			GameObject.Find("PanelLevel(Clone)") != null ||
			GameObject.FindGameObjectWithTag("LevelUp") != null ||
			GameObject.FindGameObjectWithTag("Event") != null
			)
		{
			// Setting transform.position works in world space, so the parent's offset does not
			// change where the window lands. Start does not return after this branch: the manager
			// lookups and the quest text below still run, so the window's content is filled
			// whichever position it ends up in.
			gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			// Invoke looks up waitme by its string name at runtime and calls it once, 0.3 seconds
			// of scaled game time later, after Start has finished. Renaming waitme without
			// changing this string makes the call fail at runtime with only a logged error, and
			// with Time.timeScale at zero the call does not fire.
			Invoke("waitme", 0.3f);
		}
		// The bool test relies on Unity's implicit conversion, which is false for a missing or
		// destroyed object, so HideMe is reached only when an active ShipInfo-tagged object
		// exists.
		if(GameObject.FindGameObjectWithTag("ShipInfo")){
			GameObject ShipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			// The tagged object is looked up a second time above. If it has no ShipInfoSetter,
			// GetComponent returns null and the HideMe call throws, which would stop Start before
			// any of the references or text below are set.
			ShipInfoSetter sis = ShipInfo.GetComponent<ShipInfoSetter>();
			sis.HideMe();
		}
		
		// These references are kept in fields for use beyond Start. Each lookup assumes its object
		// is in the scene: if Find returns null, the chained GetComponent throws a
		// NullReferenceException, and the rest of Start, including the quest text, is skipped.
		GameObject playerManager_object = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerManager_object.GetComponent<PlayerManager>();
		// The quest manager is found by object name, not by tag. Its currentQuestId is read just
		// once, by the switch below, so a quest change after Start does not update this window.
		GameObject qm_object = GameObject.Find("QuestManager");
		qm = qm_object.GetComponent<QuestManager>();
		// The string overload of GetComponent returns a plain Component, hence the cast. A missing
		// PanelButtonHidden gives null, which casts without error and leaves pbh null rather than
		// throwing here.
		pbh = (PanelButtonHidden)GameObject.FindWithTag("center").GetComponent("PanelButtonHidden");
		// The Button_Build object is found by name; only its typed Button_Tool_Build component is
		// kept, in pb.
		pb = GameObject.Find("Button_Build").GetComponent<Button_Tool_Build>();

		// The switch matches quest ids by exact, case-sensitive string equality and has no
		// default, so an unlisted id, or a null one, leaves talk_pos, IsHiddenC and the text
		// unchanged and calls chaSetter nowhere. Most cases share one shape: set talk_pos, then
		// test Country for ENG, then CHN, else the fallback, passing the same number to chaSetter
		// in each branch. In most cases the digit after the quest id in the field name equals
		// talk_pos, so MQ_004 sets 5 and reads MQ_004_5.
		switch(qm.currentQuestId){
		case "MQ_001":
			// For MQ_001 the window gets talk_pos 3 and chaSetter(1). Each Country test finds the
			// UID object again, so an ENG player costs one lookup and every other country two; a
			// missing UID object throws on the first test.
			talk_pos = 3;
			// String == in C# compares values ordinally, so "eng", "Eng" or a null Country do not
			// match and fall through to the unsuffixed text.
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_001_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_001_3_CHN;
			}
			else
			{

				// The else branch catches every Country other than ENG and CHN, and it reads the
				// field with no language suffix.
				chaSetter(1);
				talk_text.Text = MQ_001_3;
			}
			// Each case ends in break because C# does not allow control to fall from one non-empty
			// case into the next.
			break;
			
		case "MQ_002":
			// MQ_002 uses talk_pos 2, the value that the largest number of cases in this switch
			// set.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_002_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.text = MQ_002_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_002_2;
			}
			break;
			
		case "MQ_003":
			talk_pos = 2;
			// MQ_003 and MQ_007 are the only cases that set IsHiddenC, and both set it to true; no
			// case here sets it false, so Start never clears a true value left from before.
			IsHiddenC = true;

			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				// All three language branches of MQ_003 pass 3 to chaSetter, so the language
				// changes only the text, never the number passed.
				chaSetter(3);
				talk_text.Text = MQ_003_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_003_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_003_2;
			}
			break;
			
		case "MQ_004":
			// MQ_004 sets talk_pos 5, and its three fields carry the matching _5 suffix; an ENG
			// player gets MQ_004_5_ENG with chaSetter(1).
			talk_pos = 5;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_004_5_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_004_5_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_004_5;
			}
			break;
			
		case "MQ_005":
			// MQ_005 pairs talk_pos 2 with chaSetter(3) for every language.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_005_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_005_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_005_2;	
			}
			break;
			
			
		case "MQ_006":
			// MQ_006 repeats the MQ_005 numbers, talk_pos 2 and chaSetter(3), with its own text
			// fields.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_006_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_006_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_006_2;
			}
			break;
			
			
		case "MQ_007":
			talk_pos = 4;
			// IsHiddenC is set ahead of the Country test, so for MQ_007 it becomes true for every
			// language, alongside talk_pos 4 and chaSetter(0).
			IsHiddenC = true;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_007_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_007_4_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_007_4;
			}
			break;
			
		case "MQ_008":
			// MQ_008 is the only case that passes 4 to chaSetter; every other call in this switch
			// passes a value from 0 to 3. It also uses talk_pos 6.
			talk_pos = 6;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(4);
				talk_text.Text = MQ_008_6_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(4);
				talk_text.Text = MQ_008_6_CHN;
			}
			else
			{

				chaSetter(4);
				talk_text.Text = MQ_008_6;
			}
			break;
			
		case "MQ_009":
			// For a CHN player at MQ_009, this sets talk_pos 2, calls chaSetter(0) and shows
			// MQ_009_2_CHN.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_009_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_009_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_009_2;
			}
			break;
			
		case "MQ_010":
			// MQ_010 uses talk_pos 2 and chaSetter(3); a player whose Country is neither ENG nor
			// CHN gets MQ_010_2.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_010_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_010_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_010_2;
			}
			break;
			
			
		case "MQ_011":
			// MQ_011 uses talk_pos 2 and chaSetter(1) in all branches.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_011_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_011_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_011_2;
			}
			break;
			
			
		case "MQ_012":
			// MQ_012 uses talk_pos 3 with chaSetter(2), and its fields end in _3 to match.
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_012_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_012_3_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_012_3;
			}
			break;
			
			
		case "MQ_013":
			// MQ_013 and MQ_014 share talk_pos 2 and chaSetter(1); only the quest id in the field
			// names differs.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_013_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_013_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_013_2;
			}
			break;
			
			
		case "MQ_014":
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_014_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_014_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_014_2;
			}
			break;
			
			
		case "MQ_015":
			// MQ_015 uses talk_pos 2 with chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_015_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_015_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_015_2;
			}
			break;
			
			
		case "MQ_016":
			// MQ_016 uses talk_pos 2 with chaSetter(1), the same numbers as MQ_013 and MQ_014.
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_016_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_016_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_016_2;
			}
			break;
			
			
		case "MQ_017":
			// MQ_017 uses talk_pos 5, like MQ_004, with chaSetter(1) and fields suffixed _5.
			talk_pos = 5;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_017_5_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_017_5_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_017_5;
			}
			break;
			
		case "MQ_018":
			// MQ_018 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_018_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_018_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_018_2;
			}
			break;
			
			
		case "MQ_019":
			// MQ_019 sets talk_pos 8, the largest value in this switch, and reads fields suffixed
			// _8, with chaSetter(3).
			talk_pos = 8;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_019_8_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_019_8_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_019_8;
			}
			break;
			
			
		case "MQ_020":
			// MQ_020 uses talk_pos 3 with chaSetter(2), the same pair as MQ_012.
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_020_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_020_3_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_020_3;
			}
			break;
			
		case "MQ_021":
			// MQ_021 uses talk_pos 3 with chaSetter(0).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_021_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_021_3_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_021_3;	
			}
			break;
			
			
		case "MQ_022":
			// MQ_022 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_022_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_022_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_022_2;	
			}
			break;
			
				
		case "MQ_023":
			// MQ_023 uses talk_pos 2 with chaSetter(1).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_023_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_023_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_023_2;
			}
			break;
			
			
		case "MQ_024":
			// MQ_024 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_024_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_024_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_024_2;
			}
			break;
			
			
		case "MQ_025":
			// MQ_025 sets talk_pos 4 with chaSetter(3); an ENG player sees MQ_025_4_ENG.
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_025_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_025_4_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_025_4;
			}
			break;
			
			
		case "MQ_026":
			// MQ_026 uses talk_pos 2 with chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_026_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_026_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_026_2;	
			}
			break;
			
			
		case "MQ_027":
			// MQ_027 uses talk_pos 2 with chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_027_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_027_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_027_2;
			}
			break;
			
			
		case "MQ_028":
			// MQ_028 repeats the MQ_025 numbers, talk_pos 4 and chaSetter(3).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_028_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_028_4_CHN;
			}
			else
			{
				chaSetter(3);
				talk_text.Text = MQ_028_4;
			}
			break;
			
			
		case "MQ_029":
			// MQ_029 uses talk_pos 2 with chaSetter(1).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_029_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_029_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_029_2;
			}
			break;
			
			
		case "MQ_030":
			// MQ_030 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_030_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_030_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_030_2;
			}
			break;
			
			
		case "MQ_031":
			// MQ_031 uses talk_pos 3 with chaSetter(3).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_031_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_031_3_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_031_3;

			}
			break;
			
			
		case "MQ_032":
			// MQ_032 uses talk_pos 2 with chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_032_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_032_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_032_2;
			}
			break;
			
			
		case "MQ_033":
			// MQ_033 uses talk_pos 2 with chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_033_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_033_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_033_2;
			}

			break;
			
			
		case "MQ_034":
			// MQ_034 uses talk_pos 3 with chaSetter(2).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_034_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_034_3_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_034_3;
			}
			break;
		
			
		case "MQ_035":
			// MQ_035 and MQ_036 share talk_pos 2 and chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_035_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_035_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_035_2;	
			}
			break;
			
			
		case "MQ_036":
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_036_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_036_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_036_2;
			}
			break;
			
			
		case "MQ_037":
			// MQ_037 sets talk_pos 3 and passes 2 to chaSetter in every branch.
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_037_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_037_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_037_3;
			}
			break;
			
			
		case "MQ_038":
			// MQ_038 uses talk_pos 4 with chaSetter(3).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_038_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_038_4_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_038_4;
			}
			break;
			
			
		case "MQ_039":
			// MQ_039 uses talk_pos 4 with chaSetter(2).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_039_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_039_4_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_039_4;

			}
			break;
			
			
		case "MQ_040":
			// MQ_040 uses talk_pos 3 with chaSetter(0).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_040_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_040_3_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_040_3;
			}
			break;
			
			
		case "MQ_041":
			// MQ_041 uses talk_pos 4 with chaSetter(1).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_041_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_041_4_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_041_4;
			}
			break;
			
			
		case "MQ_042":
			// MQ_042 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_042_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_042_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_042_2;
			}
			break;
			
			
		case "MQ_043":
			// MQ_043 sets talk_pos 1, the smallest value in this switch, and reads fields suffixed
			// _1, with chaSetter(1).
			talk_pos = 1;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_043_1_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_043_1_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_043_1;

			}
			break;
			
			
		case "MQ_044":
			// MQ_044 uses talk_pos 3 with chaSetter(2).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_044_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_044_3_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_044_3;
			}
			break;
			
			
			
		case "MQ_045":
			// MQ_045 uses talk_pos 2 with chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_045_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_045_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_045_2;
			}
			break;
			
			
		case "MQ_046":
			// MQ_046 and MQ_047 share talk_pos 2 and chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_046_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_046_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_046_2;

			}
			break;
			
			
		case "MQ_047":
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_047_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_047_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_047_2;
			}
			break;
			
			
		case "MQ_048":
			// MQ_048 uses talk_pos 4 with chaSetter(1).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_048_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_048_4_CHN;
			}
			else
			{

				chaSetter(1); 
				talk_text.Text = MQ_048_4;
			}
			break;
			
		case "MQ_049":
			// MQ_049 uses talk_pos 4 with chaSetter(0).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_049_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_049_4_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_049_4;
			}
			break;
			
			
		case "MQ_050":
			// MQ_050 uses talk_pos 2 with chaSetter(3).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_050_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_050_2_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_050_2;
			}
			break;
			
			
		case "MQ_051":
			// MQ_051 uses talk_pos 3 with chaSetter(0).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_051_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_051_3_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_051_3;
			}
			break;
			
			
		case "MQ_052":
			// MQ_052 uses talk_pos 5 with chaSetter(1), the same pair as MQ_004 and MQ_017.
			talk_pos = 5;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_052_5_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_052_5_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_052_5;
			}
			break;
			
			
		case "MQ_053":
			// MQ_053 uses talk_pos 2 with chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_053_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_053_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_053_2;
			}
			break;
			
			
		case "MQ_054":
			// MQ_054 uses talk_pos 2 with chaSetter(1).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_054_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_054_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_054_2;
			}
			break;
			
			
		case "MQ_055":
			// MQ_055 uses talk_pos 4 with chaSetter(3).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(3);
				talk_text.Text = MQ_055_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(3);
				talk_text.Text = MQ_055_4_CHN;
			}
			else
			{

				chaSetter(3);
				talk_text.Text = MQ_055_4;
			}
			break;
			
			
		case "MQ_056":
			// MQ_056 uses talk_pos 3 with chaSetter(2).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_056_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_056_3_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_056_3;
			}
			break;
			
			
		case "MQ_057":
			// MQ_057 uses talk_pos 3 with chaSetter(1).
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_057_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_057_3_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_057_3;
			}
			break;
			
			
		case "MQ_058":
			// MQ_058 uses talk_pos 2 with chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_058_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_058_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_058_2;
			}
			break;
			
			
		case "MQ_059":
			// MQ_059 uses talk_pos 2 with chaSetter(1).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_059_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_059_2_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_059_2;
			}
			break;
			
			
		case "MQ_060":
			// MQ_060 uses talk_pos 2 with chaSetter(0).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(0);
				talk_text.Text = MQ_060_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(0);
				talk_text.Text = MQ_060_2_CHN;
			}
			else
			{

				chaSetter(0);
				talk_text.Text = MQ_060_2;
			}
			break;
			
			
		case "MQ_061":
			// MQ_061 uses talk_pos 2 with chaSetter(2).
			talk_pos = 2;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(2);
				talk_text.Text = MQ_061_2_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(2);
				talk_text.Text = MQ_061_2_CHN;
			}
			else
			{

				chaSetter(2);
				talk_text.Text = MQ_061_2;
			}
			break;
			
			
		case "MQ_062":
			// MQ_062 uses talk_pos 4 with chaSetter(1).
			talk_pos = 4;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_062_4_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
				chaSetter(1);
				talk_text.Text = MQ_062_4_CHN;
			}
			else
			{

				chaSetter(1);
				talk_text.Text = MQ_062_4;
			}
			break;
			
		// MQ_1000 is the only id with four digits. As a string case it matches only the exact text
		// "MQ_1000", not "MQ_100" or "MQ_01000", so the numbering gap after MQ_062 has no effect
		// on matching.
		case "MQ_1000":
			// MQ_1000 sets talk_pos 3 before the Country test, so every language gets that value.
			talk_pos = 3;
			if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			{
				chaSetter(1);
				talk_text.Text = MQ_1000_3_ENG;
			}
			else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
			{
			}
			else
			{
				// In the fallback branch MQ_1000 still calls chaSetter(1), the same number as its
				// ENG branch.
				chaSetter(1);
				// The fallback text here is a string literal, not a field like the other cases
				// use, so changing it means editing this line rather than a text field.
				talk_text.Text = "이보시게 시장, 이제 기본적인 건 잘 알겠나?";
			}
			
			// Once this break is reached Start is finished; any later change to the window comes
			// from waitme, if it was scheduled above, or from code outside Start.
			break;
		}
	}
	
}
