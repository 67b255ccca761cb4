/*
 * Moves a story-quest conversation on by one line each time the primary mouse button or touch is
 * released. It picks the line from two things: the quest id in qm.currentQuestId and the countdown
 * index talk_pos. For each line it calls chaSetter with a per-line number and writes a text field
 * into talk_text or TALK_TEXT_REVERSE, then decrements talk_pos. The text comes either from a
 * field chosen by UID_Info.Country or from one shared field. Once talk_pos reaches zero, the next
 * release destroys this window, passes the quest's number to qm.ProceedWindow, stores "talk_state"
 * in PlayerPrefs and calls ShowShipButton. talk_pos, gamestart and IsHiddenC are fields shared
 * with the other parts of this partial class.
 */
using UnityEngine;

public partial class talk_window : MonoBehaviour
{
	/// <summary>
	/// Unity calls LateUpdate once per frame, after every Update has run, so a quest id changed in
	/// an Update earlier in the same frame is already visible here. Each quest's branches form an
	/// else-if chain, so one release shows at most one line. Lines are numbered from high to low: a
	/// quest whose lines run from N down to 1 expects talk_pos to equal N before the first release,
	/// and it takes N+1 releases, the last one closing the window. A talk_pos above N or below zero
	/// matches no branch, so the release only sets gamestart.
	/// </summary>
	private void LateUpdate()
	{
		// GetMouseButtonUp(0) is true only in the single frame in which the primary button is
		// released. Holding the button therefore never advances the text, and each release
		// advances it exactly one step.
		if (Input.GetMouseButtonUp(0))
		{
			// This is set on every release, before the quest switch. A release whose quest id or
			// talk_pos matches nothing still sets it, and nothing in this method ever sets it back
			// to false.
			gamestart = true;
			// The switch compares the whole id string, case-sensitively and with its zero padding,
			// so "MQ_1" or "mq_001" would not reach the MQ_001 case. There is no default label: an
			// unknown or null id does nothing beyond gamestart.
			switch (qm.currentQuestId)
			{
			// Three lines, all with chaSetter(1), each chosen by Country. Traced from talk_pos 3:
			// release 1 shows MQ_001_3 and leaves 2; release 2 shows MQ_001_2 and leaves 1;
			// release 3 shows MQ_001_1 and leaves 0; release 4 closes the window. That makes four
			// releases in all.
			case "MQ_001":
				// Every MQ_001 line calls chaSetter(1), which hides all name labels and the
				// reverse bar, then shows the cha_duff sprite with NAME_DUFF on TALK_BAR and
				// TALK_TEXT. NAME_DUFF is rewritten to Duff only for ENG and CHN, so other players
				// see whatever text that label already carries.
				if (talk_pos == 3)
				{
					// GameObject.Find searches the scene by name every time it is called. A branch
					// can therefore search twice, once for "ENG" and again for "CHN", and the
					// default path always costs both searches. If no active object named "UID"
					// exists, Find returns null and the GetComponent call throws. Because the
					// throw happens before talk_pos--, the same line is tried again on the next
					// release.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter is always called before the text is assigned, and the same
						// number is passed in the English, Chinese and default branches. Only the
						// text differs between languages.
						chaSetter(1);
						// The ENG field is read only when Country is exactly ENG. MQ_001_3_ENG,
						// MQ_001_3_CHN and MQ_001_3 must all be set, because which one is shown
						// depends only on the Country string at the moment of the release.
						talk_text.Text = MQ_001_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_001_3_CHN;
					}
					else
					{
						// Any Country value other than exactly "ENG" or "CHN" lands here,
						// including null and lower-case spellings, and gets the unsuffixed field.
						chaSetter(1);
						talk_text.Text = MQ_001_3;
					}
					// The decrement runs once, after whichever language branch ran, so the next
					// release reaches the talk_pos == 2 branch.
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_001_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_001_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_001_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// This is the last line of MQ_001. After it runs, talk_pos is 0 and the window
					// stays open until one more release.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_001_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_001_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_001_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// Unity's Object.Destroy only marks the object for removal at the end of the
					// current frame, so the calls below still run on this instance. Once it is
					// gone no further LateUpdate runs, which is why this branch neither decrements
					// talk_pos nor guards against running twice.
					Object.Destroy(base.gameObject);
					// The number passed to ProceedWindow is the numeric part of the quest id, here
					// 1 for "MQ_001". Every closing branch follows the same pattern, up to 62 for
					// "MQ_062".
					qm.ProceedWindow(1);
					// MQ_001 calls pb.ClickButton after qm.ProceedWindow. MQ_003, MQ_004, MQ_006
					// and MQ_007 call it before. The other quests do not call it at all, so keep
					// this order per case when editing.
					pb.ClickButton();
					// The flag is stored as the string "true", not as an int or bool, so any
					// reader must compare strings. PlayerPrefs keeps the value in memory until it
					// is saved, which happens on application quit or on an explicit
					// PlayerPrefs.Save.
					PlayerPrefs.SetString("talk_state", "true");
					// ShowShipButton is the last call in every closing branch of the switch,
					// including the MQ_1000 case.
					ShowShipButton();
				}
				// C# does not let control fall from one case into the next, so each case in this
				// switch ends with a break. Once a branch has run, the rest of LateUpdate is
				// skipped and the next step waits for another release.
				break;
			// Two lines, both using chaSetter(1), read from single fields with no Country test, so
			// every player sees MQ_002_2 and then MQ_002_1. Three releases close it, and the
			// closing skips pb.ClickButton.
			case "MQ_002":
				// chaSetter(1) runs on both lines even though the speaker stays the same, because
				// every call rebuilds the labels and bars from a fully hidden state. Each line
				// therefore sets up its own screen, at the cost of one child scan per release.
				if (talk_pos == 2)
				{
					chaSetter(1);
					// MQ_002 reads nothing from UID_Info. Unlike MQ_001, its releases still work
					// when no active object named UID exists, and ENG or CHN players see the same
					// MQ_002 text as everyone else.
					talk_text.Text = MQ_002_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					chaSetter(1);
					talk_text.Text = MQ_002_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// Closing MQ_002 calls only ProceedWindow(2), the PlayerPrefs write and
					// ShowShipButton.
					Object.Destroy(base.gameObject);
					// Traced from talk_pos 2: release one shows MQ_002_2 and leaves 1, release two
					// shows MQ_002_1 and leaves 0, and this third release passes 2 to
					// ProceedWindow.
					qm.ProceedWindow(2);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines. The first sets IsHiddenC and uses chaSetter(3) with the shared field
			// MQ_003_2. The second uses chaSetter(4) with a fixed literal. From talk_pos 2 it
			// takes three releases.
			case "MQ_003":
				if (talk_pos == 2)
				{
					// IsHiddenC is set before chaSetter runs in this same step. Nothing in this
					// method resets it, so it stays true for the rest of this window's
					// conversation.
					IsHiddenC = true;
					// IsHiddenC was just set, so chaSetter(3) shows the cha_catherine sprite under
					// NAME_HIDDEN instead of NAME_TRACY. chaSetter sets IsHiddenC back to false
					// once it has used it, so the hidden name covers this one line only.
					chaSetter(3);
					talk_text.Text = MQ_003_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// chaSetter(4) matches no sprite name, so this line shows no portrait and no
					// name label. TALK_BAR and TALK_TEXT come back on only through the
					// cha_catherine_reverse child, whose branch enables them for any number other
					// than 8. Without that child, the literal is written while the plain bar is
					// hidden.
					chaSetter(4);
					// This literal is shown unchanged whatever the Country, because the MQ_003
					// case never reads UID_Info.
					talk_text.Text = ".......";
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					// Here ClickButton comes before ProceedWindow(3), the reverse of the MQ_001
					// order.
					pb.ClickButton();
					qm.ProceedWindow(3);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Five lines with shared fields and no Country test. The chaSetter numbers run 1, 3,
			// 1, 3, 3 from talk_pos 5 down to 1. Six releases in total.
			case "MQ_004":
				// Traced from talk_pos 5: cha_duff with MQ_004_5, cha_catherine with MQ_004_4,
				// cha_duff with MQ_004_3, then cha_catherine for MQ_004_2 and MQ_004_1. The
				// speaker changes on each of the first four releases and stays the same on the
				// fifth.
				if (talk_pos == 5)
				{
					chaSetter(1);
					talk_text.Text = MQ_004_5;
					talk_pos--;
				}
				else if (talk_pos == 4)
				{
					// MQ_004 never sets IsHiddenC, so its chaSetter(3) calls show NAME_TRACY. The
					// exception is a flag still true from an earlier call that found no
					// cha_catherine or cha_luci child to clear it.
					chaSetter(3);
					talk_text.Text = MQ_004_4;
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					chaSetter(1);
					talk_text.Text = MQ_004_3;
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					chaSetter(3);
					talk_text.Text = MQ_004_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					chaSetter(3);
					talk_text.Text = MQ_004_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// MQ_004 closes with ClickButton and then ProceedWindow(4), like MQ_003.
					Object.Destroy(base.gameObject);
					pb.ClickButton();
					qm.ProceedWindow(4);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3), with shared fields MQ_005_2 and MQ_005_1. Closing
			// skips ClickButton.
			case "MQ_005":
				// Both lines show the cha_catherine sprite with NAME_TRACY. chaSetter sets that
				// label's text to Catherine only when Country is ENG or CHN, reading Country
				// itself even though this case reads none.
				if (talk_pos == 2)
				{
					chaSetter(3);
					talk_text.Text = MQ_005_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					chaSetter(3);
					talk_text.Text = MQ_005_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(5);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines with chaSetter(3), but the first test is >= 2 rather than == 2.
			case "MQ_006":
				// Because of >= 2, a higher start repeats MQ_006_2. Traced from talk_pos 4: it
				// shows MQ_006_2 at 4, 3 and 2, then MQ_006_1 at 1, and closes at 0, for five
				// releases. This is the only case in which a start above the top line still shows
				// text.
				if (talk_pos >= 2)
				{
					// Each extra pass through this branch calls chaSetter(3) and writes MQ_006_2
					// again. While talk_pos is above 2, releases rebuild an identical screen and
					// only count down toward the MQ_006_1 line.
					chaSetter(3);
					talk_text.Text = MQ_006_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					chaSetter(3);
					talk_text.Text = MQ_006_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					// ClickButton runs before ProceedWindow(6), matching MQ_003 and MQ_004.
					pb.ClickButton();
					qm.ProceedWindow(6);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines counted down from 4 with chaSetter 0, 0, 4, 0. They come from shared
			// fields and one literal with no Country test, so MQ_007 needs no UID object. Five
			// releases close it, with ClickButton before ProceedWindow(7).
			case "MQ_007":
				if (talk_pos == 4)
				{
					// IsHiddenC is set to true, as in MQ_003, on the first line before
					// chaSetter(0) runs.
					IsHiddenC = true;
					// With IsHiddenC true, chaSetter(0) shows the cha_luci sprite under
					// NAME_HIDDEN instead of NAME_LUCI and then clears the flag. Only this first
					// line carries the hidden name.
					chaSetter(0);
					talk_text.Text = MQ_007_4;
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					// IsHiddenC is already false here, so this chaSetter(0) shows NAME_LUCI over
					// the same cha_luci sprite that the first line left unnamed.
					chaSetter(0);
					talk_text.Text = MQ_007_3;
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// As in MQ_003, chaSetter(4) leaves every name label hidden, so the literal
					// that follows appears with no speaker name. Whether the plain bar shows
					// depends on the cha_catherine_reverse child.
					chaSetter(4);
					// A fixed literal is used here for every language. MQ_007 never reads
					// UID_Info.
					talk_text.Text = "......?";
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// The last line returns to chaSetter(0) and NAME_LUCI. The fifth release then
					// closes the window.
					chaSetter(0);
					talk_text.Text = MQ_007_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					pb.ClickButton();
					qm.ProceedWindow(7);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Six lines counted down from 6 with chaSetter 4, 2, 2, 2, 2, 2. Only the first two
			// pick their text by Country; the last four read shared fields. Seven releases close
			// it with ProceedWindow(8). MQ_1000 also sets qm.currentQuestId to this id when it
			// closes.
			case "MQ_008":
				if (talk_pos == 6)
				{
					// All three language branches pass 4, so this opening line has no speaker name
					// in any language. Only the text field differs by Country.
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
					talk_pos--;
				}
				else if (talk_pos == 5)
				{
					// From this line to the end of MQ_008, every line calls chaSetter(2). That
					// shows the cha_philip sprite with NAME_PETER on the plain bar, and the name
					// text becomes Philip only for ENG and CHN.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_008_5_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_008_5_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_008_5;
					}
					talk_pos--;
				}
				else if (talk_pos == 4)
				{
					chaSetter(2);
					talk_text.Text = MQ_008_4;
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					chaSetter(2);
					talk_text.Text = MQ_008_3;
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					chaSetter(2);
					talk_text.Text = MQ_008_2;
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					chaSetter(2);
					talk_text.Text = MQ_008_1;
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// Closing MQ_008 passes 8 and skips ClickButton.
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(8);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(0) and both chosen by Country. From here to MQ_062, every
			// line reads the UID object, so each release in these cases depends on an active "UID"
			// object existing.
			case "MQ_009":
				// Traced from talk_pos 2: the first release shows MQ_009_2 in the player's
				// language, the second MQ_009_1, and the third closes. A start of 3 or more
				// matches no branch, so no release in this case would show a line or close the
				// window.
				if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(0) shows the cha_luci sprite with NAME_LUCI on the plain bar,
						// the same for both MQ_009 lines and every language.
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_009_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_009_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_009_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// The closing branch follows the common pattern with ProceedWindow(9).
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(9);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3), chosen by Country. Three releases.
			case "MQ_010":
				// Both lines call chaSetter(3), which shows the cha_catherine sprite with
				// NAME_TRACY. If IsHiddenC happens to be true when the first line runs, that line
				// shows NAME_HIDDEN instead.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_010_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_010_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_010_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(10);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(1), chosen by Country.
			case "MQ_011":
				// Traced from talk_pos 2: release one shows MQ_011_2, release two MQ_011_1, and
				// release three closes with ProceedWindow(11). Both lines show the cha_duff sprite
				// under NAME_DUFF.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_011_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_011_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_011_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(11);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines with chaSetter 2, 3, 3, counted down from 3. Four releases close it with
			// ProceedWindow(12).
			case "MQ_012":
				// The opening line shows the cha_philip sprite with NAME_PETER through
				// chaSetter(2). The two later lines switch to cha_catherine through chaSetter(3),
				// so the name label changes on the second release.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// The speaker changes here. chaSetter(3) first hides NAME_PETER along with
					// every other label, then shows NAME_TRACY before MQ_012_2 is written.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_012_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_012_2_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_012_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_012_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_012_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_012_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(12);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines counted down from 2: chaSetter(1) for the cha_duff sprite, then
			// chaSetter(3) for cha_catherine, each text picked by Country. Three releases close it
			// with ProceedWindow(13).
			case "MQ_013":
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// Switching from chaSetter(1) to chaSetter(3) hides NAME_DUFF and shows
					// NAME_TRACY, because every call starts from all labels hidden.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_013_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_013_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_013_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(13);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(1).
			case "MQ_014":
				// Same shape as MQ_011: two cha_duff lines and a closing release. That is three
				// releases from talk_pos 2, closing with ProceedWindow(14).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_014_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_014_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_014_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(14);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_015":
				// Both lines call chaSetter(3). A Country of KOR, INA or any other value that is
				// not exactly ENG or CHN reads the unsuffixed MQ_015 fields.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_015_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_015_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_015_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(15);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(1), closing with ProceedWindow(16).
			case "MQ_016":
				// Two cha_duff lines. talk_pos must be exactly 2 before the first release for
				// MQ_016_2 to appear, since this case has no branch for higher values.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_016_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_016_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_016_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(16);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Five lines with chaSetter 1, 0, 1, 0, 4, counted down from 5, for six releases in
			// total.
			case "MQ_017":
				// Traced from talk_pos 5: cha_duff, cha_luci, cha_duff, cha_luci, and then a line
				// with chaSetter(4) and no speaker name. The sixth release closes with
				// ProceedWindow(17).
				if (talk_pos == 5)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 4)
				{
					// chaSetter(0) hides NAME_DUFF from the previous line and shows the cha_luci
					// sprite with NAME_LUCI.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_017_4_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_017_4_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_017_4;
					}
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_017_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_017_3_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_017_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_017_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_017_2_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_017_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// This line calls chaSetter(4) in every branch, but its text differs by
					// language. ENG gets a six-dot literal, CHN reads MQ_017_1_CHN, and every
					// other Country gets a seven-dot literal.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(4);
						talk_text.Text = "......";
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(4);
						talk_text.Text = MQ_017_1_CHN;
					}
					else
					{
						chaSetter(4);
						talk_text.Text = ".......";
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(17);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines counted down from 2, both with chaSetter(0) and the cha_luci sprite. Three
			// releases close it with ProceedWindow(18).
			case "MQ_018":
				if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						// Assigning TALK_TEXT_REVERSE does not touch talk_text, so talk_text keeps
						// whatever text it held before this release.
						TALK_TEXT_REVERSE.Text = MQ_018_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						TALK_TEXT_REVERSE.Text = MQ_018_2_CHN;
					}
					else
					{
						chaSetter(0);
						TALK_TEXT_REVERSE.Text = MQ_018_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// Here the text returns to talk_text, while TALK_TEXT_REVERSE keeps the line
					// just written to it.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_018_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_018_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_018_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(18);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			case "MQ_019":
				if (talk_pos == 8)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// The first four lines all use chaSetter(3). The cha_catherine sprite and
						// NAME_TRACY stay in place across releases one to four while only the text
						// changes.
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
					talk_pos--;
				}
				else if (talk_pos == 7)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_7_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_7_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_019_7;
					}
					talk_pos--;
				}
				else if (talk_pos == 6)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_6_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_6_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_019_6;
					}
					talk_pos--;
				}
				else if (talk_pos == 5)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_5_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_5_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_019_5;
					}
					talk_pos--;
				}
				else if (talk_pos == 4)
				{
					// This is the first of the two chaSetter(7) steps in MQ_019, and its text goes
					// to TALK_TEXT_REVERSE.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(7) shows the cha_philip_reverse sprite with
						// NAME_REVERSE_PETER. It turns TALK_BAR_REVERSE and TALK_TEXT_REVERSE on
						// and TALK_BAR and TALK_TEXT off, which is why this line's text goes to
						// TALK_TEXT_REVERSE.
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_4_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_4_CHN;
					}
					else
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_4;
					}
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// Going back to chaSetter(3) hides the reverse bar and text again and
						// turns the plain ones on. The layout therefore flips on each of releases
						// five to eight as the number alternates between the two groups.
						chaSetter(3);
						talk_text.Text = MQ_019_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_3_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_019_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// The second chaSetter(7) step writes only TALK_TEXT_REVERSE in all three
					// language branches.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_2_CHN;
					}
					else
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_019_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_019_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_019_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					// Closes with ProceedWindow(19) after eight shown lines.
					qm.ProceedWindow(19);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines with chaSetter 2, 4, 2.
			case "MQ_020":
				// Three lines from 3: cha_philip, then a line with chaSetter(4) and no speaker
				// name, then cha_philip again. Unlike the literals chaSetter(4) gets in MQ_003 and
				// MQ_007, the middle line here reads a text field per language.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(4) hides NAME_PETER for this line, so MQ_020_2 appears with no
						// speaker name. chaSetter(2) on the next release shows NAME_PETER again.
						chaSetter(4);
						talk_text.Text = MQ_020_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(4);
						talk_text.Text = MQ_020_2_CHN;
					}
					else
					{
						chaSetter(4);
						talk_text.Text = MQ_020_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_020_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_020_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_020_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(20);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines counted down from 3: chaSetter(0) with talk_text, then chaSetter(7) with
			// TALK_TEXT_REVERSE, then chaSetter(1) with talk_text. Four releases close it with
			// ProceedWindow(21).
			case "MQ_021":
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// As in MQ_019, chaSetter(7) is paired with TALK_TEXT_REVERSE in every
					// language branch.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_021_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_021_2_CHN;
					}
					else
					{
						chaSetter(7);
						TALK_TEXT_REVERSE.Text = MQ_021_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(1) returns to the plain bar with the cha_duff sprite, turning
						// TALK_TEXT_REVERSE off again after the reverse line before it.
						chaSetter(1);
						talk_text.Text = MQ_021_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_021_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_021_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(21);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(0).
			case "MQ_022":
				// Two cha_luci lines under NAME_LUCI. From talk_pos 2, the third release closes
				// with ProceedWindow(22).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_022_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_022_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_022_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(22);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(1).
			case "MQ_023":
				// Two cha_duff lines, the same shape as MQ_014 and MQ_016, closing with
				// ProceedWindow(23).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_023_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_023_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_023_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(23);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines from 2: chaSetter(0) with a text field per language, then chaSetter(4)
			// with a literal. Three releases close it with ProceedWindow(24).
			case "MQ_024":
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// All three branches assign string literals here, so the Country test selects
					// between literals rather than fields.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// The Country test still searches for the UID object here, even though ENG
						// and CHN receive the same literal. This step therefore also throws when
						// that object is absent.
						chaSetter(4);
						talk_text.Text = "......";
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(4);
						talk_text.Text = "......";
					}
					else
					{
						chaSetter(4);
						talk_text.Text = ".......";
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(24);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines that alternate chaSetter(3) on talk_text with chaSetter(6) on
			// TALK_TEXT_REVERSE, starting at talk_pos 4. Five releases.
			case "MQ_025":
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(6) turns TALK_TEXT_REVERSE on and TALK_TEXT off, so this line
						// is written to TALK_TEXT_REVERSE.
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_3_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(3) switches the layout back to the plain bar before MQ_025_2
						// is written to talk_text.
						chaSetter(3);
						talk_text.Text = MQ_025_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_025_2_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_025_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_1_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_025_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(25);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(2).
			case "MQ_026":
				// Two cha_philip lines under NAME_PETER. Three releases from talk_pos 2 close it
				// with ProceedWindow(26).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_026_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_026_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_026_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(26);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_027":
				// Two cha_catherine lines. As with every chaSetter(3) call, an IsHiddenC left true
				// would show NAME_HIDDEN on the first of them and then be cleared.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_027_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_027_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_027_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(27);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines counted down from 4 with chaSetter 3, 3, 4, 0; the third line uses
			// literals instead of fields. Five releases close it with ProceedWindow(28).
			case "MQ_028":
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_028_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_028_3_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_028_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// The chaSetter(4) step uses fixed literals rather than MQ_028 fields.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(4);
						talk_text.Text = "......";
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(4);
						talk_text.Text = "......";
					}
					else
					{
						chaSetter(4);
						talk_text.Text = ".......";
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// The last line changes speaker to the cha_luci sprite through chaSetter(0),
					// after the nameless line above, and again reads its text by Country.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_028_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_028_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_028_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(28);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(1).
			case "MQ_029":
				// Two cha_duff lines under NAME_DUFF. From talk_pos 2, the third release passes 29
				// to ProceedWindow.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_029_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_029_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_029_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(29);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(0).
			case "MQ_030":
				// Both lines pass 0 to chaSetter, so the cha_luci sprite stays on the plain bar.
				// The third release closes with ProceedWindow(30).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_030_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_030_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_030_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(30);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines with chaSetter 3, 1, 3.
			case "MQ_031":
				// The speaker alternates cha_catherine, cha_duff, cha_catherine over the three
				// lines. Every release from talk_pos 3 down to 1 therefore changes the visible
				// name label.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(1) hides NAME_TRACY and shows NAME_DUFF for this middle line
						// only. The next release brings NAME_TRACY back.
						chaSetter(1);
						talk_text.Text = MQ_031_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_031_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_031_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_031_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_031_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_031_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(31);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(2).
			case "MQ_032":
				// Two cha_philip lines. Each line needs its ENG, CHN and unsuffixed field set,
				// since which of the three is read depends only on Country.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_032_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_032_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_032_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(32);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_033":
				// Two cha_catherine lines. Three releases from talk_pos 2 end with
				// ProceedWindow(33).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_033_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_033_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_033_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(33);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines with chaSetter 2, 2, 3.
			case "MQ_034":
				// Two cha_philip lines through chaSetter(2), then a cha_catherine line through
				// chaSetter(3). Four releases from talk_pos 3 close it.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_034_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_034_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_034_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					// chaSetter(3) changes the speaker for the final line, replacing NAME_PETER
					// with NAME_TRACY.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_034_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_034_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_034_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(34);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_035":
				// Two cha_catherine lines, the same shape as MQ_033 and MQ_036.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_035_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_035_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_035_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(35);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3), closing with ProceedWindow(36).
			case "MQ_036":
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_036_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_036_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_036_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(36);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines, all chaSetter(2), each chosen by Country.
			case "MQ_037":
				// All three lines show the cha_philip sprite under NAME_PETER, so only the text
				// changes between releases. Four releases from talk_pos 3 close it with
				// ProceedWindow(37).
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_037_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_037_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_037_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_037_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_037_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_037_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(37);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			case "MQ_038":
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(6) breaks out of its child scan right after turning the
						// reverse bar on. No child later in the scan can switch the plain bar back
						// on for this line.
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_3_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_038_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_038_2_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_038_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// The final line stays on the reverse bar. The next release closes the
						// window with TALK_TEXT_REVERSE still holding MQ_038_1.
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_1_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_038_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(38);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines from 4: chaSetter(2) with talk_text, chaSetter(6) with TALK_TEXT_REVERSE,
			// chaSetter(1) with talk_text, and chaSetter(6) with TALK_TEXT_REVERSE. The plain-bar
			// speaker changes from cha_philip to cha_duff while the reverse speaker stays
			// cha_luci_reverse. Five releases close it.
			case "MQ_039":
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_3_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_039_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_039_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_039_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_1_CHN;
					}
					else
					{
						chaSetter(6);
						TALK_TEXT_REVERSE.Text = MQ_039_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(39);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines counted down from 3 with chaSetter 0, 8, 0. Four releases close it with
			// ProceedWindow(40).
			case "MQ_040":
				if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						TALK_TEXT_REVERSE.Text = MQ_040_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						TALK_TEXT_REVERSE.Text = MQ_040_3_CHN;
					}
					else
					{
						chaSetter(0);
						TALK_TEXT_REVERSE.Text = MQ_040_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(8) is used only with TALK_TEXT_REVERSE, here and in MQ_041.
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_040_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_040_2_CHN;
					}
					else
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_040_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(0) returns to the plain bar and the cha_luci sprite for the
						// last line, which is written to talk_text.
						chaSetter(0);
						talk_text.Text = MQ_040_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_040_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_040_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(40);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines from 4: two chaSetter(1) lines with talk_text, then two chaSetter(8)
			// lines with TALK_TEXT_REVERSE. Five releases close it with ProceedWindow(41).
			case "MQ_041":
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_041_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_041_3_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_041_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// With 8, chaSetter shows the cha_catherine_reverse sprite with
						// NAME_REVERSE_TRACY on the reverse bar. It breaks before reaching the
						// part of that branch that re-enables the plain bar.
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_2_CHN;
					}
					else
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// The second chaSetter(8) line keeps the same layout. The next release
						// closes the window with TALK_TEXT_REVERSE still holding MQ_041_1.
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_1_CHN;
					}
					else
					{
						chaSetter(8);
						TALK_TEXT_REVERSE.Text = MQ_041_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(41);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(0).
			case "MQ_042":
				// Two cha_luci lines. Three releases from talk_pos 2 close it with
				// ProceedWindow(42).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_042_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_042_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_042_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(42);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// A single line, so talk_pos should start at 1. The first release shows MQ_043_1 and
			// the second closes with ProceedWindow(43). A start of 2 or more would match nothing
			// here.
			case "MQ_043":
				if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(1) shows the cha_duff sprite for the only MQ_043 line.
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
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(43);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines, all chaSetter(2).
			case "MQ_044":
				// Three cha_philip lines under NAME_PETER. Four releases from talk_pos 3 close it.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_044_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_044_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_044_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_044_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_044_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_044_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(44);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_045":
				// Two cha_catherine lines. From talk_pos 2, the third release passes 45 to
				// ProceedWindow.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_045_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_045_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_045_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(45);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(2).
			case "MQ_046":
				// Two cha_philip lines. Three releases from talk_pos 2 close it with
				// ProceedWindow(46).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_046_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_046_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_046_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(46);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines from 2: chaSetter(2) with the cha_philip sprite, then chaSetter(1) with
			// cha_duff, each text picked by Country. Three releases close it with
			// ProceedWindow(47).
			case "MQ_047":
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// The change to chaSetter(1) hides NAME_PETER and shows NAME_DUFF for the
						// closing line.
						chaSetter(1);
						talk_text.Text = MQ_047_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_047_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_047_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(47);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines alternating chaSetter 1, 2, 1, 2, all on talk_text. Five releases close
			// it with ProceedWindow(48).
			case "MQ_048":
				// Traced from talk_pos 4: cha_duff, cha_philip, cha_duff, cha_philip on releases
				// one to four, and the fifth release closes it. Each release rebuilds the labels
				// for the new speaker.
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_048_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_048_3_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_048_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_048_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_048_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_048_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_048_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_048_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_048_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(48);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines with chaSetter 0, 0, 2, 2.
			case "MQ_049":
				// The first two lines show cha_luci and the last two cha_philip, so the name label
				// changes only on the third release. The fifth release closes with
				// ProceedWindow(49).
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_049_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_049_3_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_049_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					// The switch to chaSetter(2) on this line replaces NAME_LUCI with NAME_PETER.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_049_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_049_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_049_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_049_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_049_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_049_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(49);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(3).
			case "MQ_050":
				// Two cha_catherine lines. Three releases from talk_pos 2 close it with
				// ProceedWindow(50).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_050_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_050_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_050_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(50);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines counted down from 3, each with a different speaker: chaSetter 0, 3 and
			// 2, that is cha_luci, cha_catherine and cha_philip. Four releases close it with
			// ProceedWindow(51).
			case "MQ_051":
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_051_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_051_2_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_051_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_051_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_051_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_051_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(51);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Five lines with chaSetter 1, 0, 2, 2, 2, counted down from 5, for six releases.
			case "MQ_052":
				// Traced from talk_pos 5: cha_duff, then cha_luci, then cha_philip for the last
				// three lines. The sixth release closes with ProceedWindow(52).
				if (talk_pos == 5)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 4)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(0);
						talk_text.Text = MQ_052_4_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_052_4_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_052_4;
					}
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// From this line on, chaSetter(2) keeps the same speaker, so only the text
						// changes on the fourth and fifth releases.
						chaSetter(2);
						talk_text.Text = MQ_052_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_052_3_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_052_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_052_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_052_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_052_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_052_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_052_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_052_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(52);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(2).
			case "MQ_053":
				// Both lines call chaSetter(2). Three releases from talk_pos 2 close it with
				// ProceedWindow(53).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_053_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_053_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_053_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(53);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines from 2: chaSetter(1) with cha_duff, then chaSetter(0) with cha_luci, each
			// text picked by Country. Three releases close it with ProceedWindow(54).
			case "MQ_054":
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(0) hides NAME_DUFF and shows NAME_LUCI for the closing line.
						// With IsHiddenC true, it would show NAME_HIDDEN instead and clear the
						// flag.
						chaSetter(0);
						talk_text.Text = MQ_054_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(0);
						talk_text.Text = MQ_054_1_CHN;
					}
					else
					{
						chaSetter(0);
						talk_text.Text = MQ_054_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(54);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines with chaSetter 3, 2, 3, 3.
			case "MQ_055":
				// Traced from talk_pos 4: cha_catherine, cha_philip, cha_catherine, cha_catherine,
				// and then the fifth release closes with ProceedWindow(55).
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_055_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_055_3_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_055_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_055_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_055_2_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_055_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_055_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_055_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_055_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(55);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines, all chaSetter(2).
			case "MQ_056":
				// Three cha_philip lines with one speaker throughout. Four releases from talk_pos
				// 3 close it.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_056_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_056_2_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_056_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_056_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_056_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_056_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(56);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines, all chaSetter(1).
			case "MQ_057":
				// Three cha_duff lines, the same shape as MQ_056 but with chaSetter(1) in place of
				// 2.
				if (talk_pos == 3)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_057_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_057_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_057_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_057_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_057_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_057_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(57);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines: chaSetter(2), then chaSetter(1).
			case "MQ_058":
				// chaSetter(2) shows cha_philip for the first line, and chaSetter(1) on the second
				// switches to cha_duff.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_058_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_058_1_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_058_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(58);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines: chaSetter(1), then chaSetter(2).
			case "MQ_059":
				// The reverse order of MQ_058: cha_duff first, then cha_philip, over three
				// releases from talk_pos 2.
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_059_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_059_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_059_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(59);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines: chaSetter(0), then chaSetter(3).
			case "MQ_060":
				// cha_luci speaks first through chaSetter(0), then cha_catherine through
				// chaSetter(3). Three releases close it with ProceedWindow(60).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(3);
						talk_text.Text = MQ_060_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_060_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_060_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(60);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Two lines, both chaSetter(2).
			case "MQ_061":
				// Two cha_philip lines. Three releases from talk_pos 2 close it with
				// ProceedWindow(61).
				if (talk_pos == 2)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(2);
						talk_text.Text = MQ_061_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(2);
						talk_text.Text = MQ_061_1_CHN;
					}
					else
					{
						chaSetter(2);
						talk_text.Text = MQ_061_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(61);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Four lines with chaSetter 1, 1, 1, 3. This is the last numbered quest, closing with
			// ProceedWindow(62).
			case "MQ_062":
				// Traced from talk_pos 4: three cha_duff lines, then a cha_catherine line, and the
				// fifth release closes with ProceedWindow(62).
				if (talk_pos == 4)
				{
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
					talk_pos--;
				}
				else if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_062_3_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_062_3_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_062_3;
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_062_2_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(1);
						talk_text.Text = MQ_062_2_CHN;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = MQ_062_2;
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(3) changes the speaker only for this last line, swapping
						// NAME_DUFF for NAME_TRACY.
						chaSetter(3);
						talk_text.Text = MQ_062_1_ENG;
					}
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					{
						chaSetter(3);
						talk_text.Text = MQ_062_1_CHN;
					}
					else
					{
						chaSetter(3);
						talk_text.Text = MQ_062_1;
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					Object.Destroy(base.gameObject);
					qm.ProceedWindow(62);
					PlayerPrefs.SetString("talk_state", "true");
					ShowShipButton();
				}
				break;
			// Three lines, all chaSetter(1), with text written as Korean string literals rather
			// than fields. There is no "CHN" test, so Chinese and default players share the else
			// branch. Its closing differs from every other case.
			case "MQ_1000":
				// Traced from talk_pos 3: three cha_duff lines on releases one to three, then the
				// fourth release runs the closing below.
				if (talk_pos == 3)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						// chaSetter(1) is called in both the ENG branch and the else branch, so
						// the cha_duff sprite and NAME_DUFF appear whichever text is written.
						chaSetter(1);
						talk_text.Text = MQ_1000_3_ENG;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = "이보시게 시장, 이제 기본적인 건 잘 알겠나?";
					}
					talk_pos--;
				}
				else if (talk_pos == 2)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_1000_2_ENG;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = "아참! 게임 중 폰을 흔들면 떨어진 경험치와 물고기, 코인을 편하게 획득할 수 있다네";
					}
					talk_pos--;
				}
				else if (talk_pos == 1)
				{
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					{
						chaSetter(1);
						talk_text.Text = MQ_1000_1_ENG;
					}
					else
					{
						chaSetter(1);
						talk_text.Text = "캐시를 사용하면 작업 중인 배나 공장의 생산 등을 즉시 끝낼 수 있다네 나처럼 성격이 급하면 끝내 버리게나";
					}
					talk_pos--;
				}
				else if (talk_pos == 0)
				{
					// This closing calls neither qm.ProceedWindow nor the PlayerPrefs write, so
					// "talk_state" is left as it was.
					Object.Destroy(base.gameObject);
					// TUTORIAL_END is instantiated at a fixed world position, using the prefab's
					// own rotation. It is not parented to this window, so it survives the pending
					// Destroy of this object at the end of the frame.
					GameObject gameObject = Object.Instantiate(TUTORIAL_END, new Vector3(-589.3617f, -82.64362f, -134.0244f), TUTORIAL_END.transform.rotation) as GameObject;
					// This writes the quest id directly. Any later talk_window that reads this qm
					// will take the MQ_008 case, whose lines count down from talk_pos 6.
					qm.currentQuestId = "MQ_008";
					// ShowShipButton is still called, as in the numbered quests, after the quest
					// id has been changed.
					ShowShipButton();
				}
				break;
			}
		}
	}
}
