// Windows the code loads by path and then fills or asks for a script: the "not enough" warnings, the cash ship's
// question, the daily board, the fishing reward, the trade check at the island's start, and the tutorial's message
// and reward windows. Each sits where the GUI camera sees it, on the GUI layer, with the buttons its scripts invoke.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		static void RegisterPopups()
		{
			// CostBehaviour.IsPossibleBuy: shown for five seconds when the price or the level is out of reach.
			Warning("Prefab/Warning/Warning_Panel_Coin", "Not enough coins.");
			Warning("Prefab/Warning/Warning_Panel_Cash", "Not enough cash.");
			Warning("Prefab/Warning/Warning_Panel_Fish", "Not enough fish.");
			Warning("Prefab/Warning/Warning_Panel_Level", "Your level is too low.");
			CashShipQuestion();
			DailyBoard();
			TradeStartCheck();
			FishingReward();
			TutorialMessage();
			TutorialReward();
		}

		// A window with a text and a button that closes it (Warning_Confirm.ExitWarning destroys the button's parent).
		static GameObject Warning(string path, string text)
		{
			return TextAndOk<Warning_Confirm>(Window(path), text, "ExitWarning");
		}

		// The same as a prefab another prefab holds.
		static GameObject Notice(string name, string text)
		{
			GameObject root = Asset(name);
			root.transform.position = GuiSpot;
			return TextAndOk<Warning_Confirm>(root, text, "ExitWarning");
		}

		// A notice's text ("Text_Warning") and its OK button (T invoking method), then the whole on the GUI layer.
		static GameObject TextAndOk<T>(GameObject root, string text, string method) where T : MonoBehaviour
		{
			Label("Text_Warning", root.transform, text);
			Button<T>("Button_OK", root.transform, method, 0f, -60f);
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		// BuildButton (a cash ship): "produce NAME for N cash?"; its Button_OK child carries the question's script,
		// which closes the window and buys the ship through the menu button.
		static void CashShipQuestion()
		{
			GameObject root = Window("Warning_Question_CashShip");
			Warning_Question_CashShip ok = Button<Warning_Question_CashShip>("Button_OK", root.transform, "ClickButton", -60f, -60f);
			ok.cashText = Label("Text_Cash", root.transform);
			ok.warnMsg = Label("Text_Question", root.transform);
			Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 60f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// PlayerManager, once a day: the daily board; it closes by itself on a touch once a reward is shown, or by its
		// close button.
		static void DailyBoard()
		{
			GameObject root = Window("DailyReward/DailyBoard");
			root.AddComponent<CloseMeDailyReward>();
			Label("Text_Title", root.transform, "Daily reward");
			Button<Warning_Confirm>("Button_Close", root.transform, "ExitWarning", 200f, 150f);
			SceneKit.SetLayer(root, "GUI");
		}

		// PlayerManager, when no daily board shows: collects a finished trade (TradeStartChecker asks
		// market_exchange_end.php when it starts).
		static void TradeStartCheck()
		{
			GameObject root = Registered("Trade/TradeBackgroundStartChecker");
			root.AddComponent<TradeStartChecker>();
		}

		// PlayerManager.GetFishingReward: the yacht fishing ranking's rewards, one after another.
		static void FishingReward()
		{
			GameObject root = Window("FishGame/Warning_FishingReward");
			Warning_FishingReward reward = root.AddComponent<Warning_FishingReward>();
			reward.Text_Title = Label("Text_Title", root.transform);
			reward.Text_Guide = Label("Text_Guide", root.transform);
			reward.Text_Reward = Label("Text_Reward", root.transform);
			// Warning_FishingReward listens to the button's input events itself.
			reward.ButtonOK = SceneKit.PlainButton("ButtonOK", root.transform, new Vector3(0f, -80f, 0f));
			reward.StringTitle = reward.StringTitle_ENG = "Fishing ranking reward";
			reward.StringGuideHead = reward.StringGuideHead_ENG = "Your catch ranked ";
			reward.StringGuideTail = reward.StringGuideTail_ENG = ". Here is your reward:";
			reward.StringWarning = reward.StringWarning_ENG = "The reward could not be received.";
			SceneKit.SetLayer(root, "GUI");
		}

		// The tutorial's hint line (Tutorial_ToolTipController.ChangeText sets it).
		static void TutorialMessage()
		{
			GameObject root = Registered("Quest/UI/Prefab/Tutorial_Message");
			root.transform.position = new Vector3(-584.6423f, -167.3001f, -180.137f);
			Tutorial_ToolTipController tip = root.AddComponent<Tutorial_ToolTipController>();
			tip.msg = Label("Text_Message", root.transform);
			SceneKit.SetLayer(root, "GUI");
		}

		// A finished tutorial step's reward: Setting picks the character and fills the message and the rewards; a
		// touch after two frames pays them (map.php) and closes it.
		static void TutorialReward()
		{
			GameObject root = Window("Quest/UI/Prefab/Tutorial_reward");
			Tutorial_Reward reward = root.AddComponent<Tutorial_Reward>();
			reward.DUFF = Visual("DUFF", root.transform);
			reward.LUCI = Visual("LUCI", root.transform);
			reward.PETER = Visual("PETER", root.transform);
			reward.KIM = Visual("KIM", root.transform);
			reward.q_message = Label("q_message", root.transform);
			reward.coin = Label("coin", root.transform);
			reward.exp = Label("exp", root.transform);
			reward.cash = Label("cash", root.transform);
			SceneKit.SetLayer(root, "GUI");
		}
	}
}
