// The merchant ship's windows (Trade/...): the harbor's trade panel (TradeButtonWindow: rates, the running trade's
// countdown "Remain_Trade_Time", the buttons to open a trade or finish it for cash), the trade window (amounts of
// coin or fish to export, "Button_Trade"), its question, the finish-now window and the notices, the ship leaving and
// coming back, and the background timer that collects a trade when the panel is closed.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		static void RegisterTrade()
		{
			TradeButtonWindow();
			TradeWindow();
			TradeQuestion();
			TradeJustFinish();
			// The notices' OK buttons carry CloseButton, each with the exit that tidies the trade windows after it.
			TradeNotice("Trade/Warning_NotReady", "Choose an amount of coin or fish first.", "WarningErrorExit");
			TradeNotice("Trade/Warning_TradeOK", "The merchant ship has sailed.", "SucceccExit");
			TradeNotice("Trade/Warning_Congratration", "The merchant ship is back with its cargo!", "ClickButton");
			TradeNotice("Trade/Warning_EnoughCoin", "You do not have that much to export.", "ClickButton");
			TradeNotice("Trade/Warning_NoCash", "Not enough cash.", "CashExit");
			TradeNotice("Trade/Warning_Error", "The merchant ship could not be reached.", "WarningErrorExit");
			Warning("Trade/Mission_Error_Server", "The server could not be reached.");
			TradeShip("Trade/TradeShipOut", true);
			TradeShip("Trade/TradeShipIn", false);
			GameObject timer = Registered("Trade/TradeBackgroundTimer");
			timer.AddComponent<TimeCalc>();
		}

		// HarborController opens it: TradeCondition (named "TradeButtonWindow(Clone)") asks the rates and the running
		// trade; either the button that opens the trade window or the one that finishes the trade now shows.
		static void TradeButtonWindow()
		{
			GameObject root = Window("Trade/TradeButtonWindow");
			TradeCondition condition = root.AddComponent<TradeCondition>();
			condition.Coin_Text = Label("Text_CoinRate", root.transform);
			condition.Fish_Text = Label("Text_FishRate", root.transform);
			condition.Coin_Count = Label("Text_CoinCount", root.transform);
			condition.Fish_Count = Label("Text_FishCount", root.transform);
			condition.OpenTradeWindow = Button<CallTradeWindow>("Trade_Start_Button", root.transform, "CallWindow", -80f, -80f).gameObject;
			// SetTrade.JustFinish opens the finish-now question (the button needs none of SetTrade's fields).
			condition.TradeFinishNow = Button<SetTrade>("Trade_Finish_Button", root.transform, "JustFinish", 80f, -80f).gameObject;
			// The running trade's countdown: TradeCondition writes "Calc.." on it, then TimeCalc the time left.
			GameObject remain = Part("Remain_Trade_Time", root.transform);
			condition.RemainingTime = remain.AddComponent<TimeCalc>().TimeText = Label("Text_RemainingTime", remain.transform);
			SceneKit.SetLayer(root, "GUI");
		}

		// The trade window (named "TradeWindow(Clone)"): each amount button adds to the coin or fish to export (the
		// labels its TradeButtonClick, the window's TradeCondition and Button_Trade's SetTrade share); the window's
		// TradeCondition counts the amounts (Coin_Count, Fish_Count) and words the question with the prices.
		static void TradeWindow()
		{
			GameObject root = Window("Trade/TradeWindow");
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -5f);
			TradeCondition condition = root.AddComponent<TradeCondition>();
			SpriteText coin = Label("Text_ExportCoin", root.transform, "0");
			SpriteText fish = Label("Text_ExportFish", root.transform, "0");
			SpriteText coinPrice = Label("Text_CoinPrice", root.transform, "0");
			SpriteText fishPrice = Label("Text_FishPrice", root.transform, "0");
			condition.Coin_Text = coinPrice;
			condition.Fish_Text = fishPrice;
			condition.Coin_Count = coin;
			condition.Fish_Count = fish;
			condition.RemainingTime = Label("Text_RemainingTime", root.transform);
			condition.OpenTradeWindow = Visual("OpenTradeWindow", root.transform);
			condition.TradeFinishNow = Visual("TradeFinishNow", root.transform);
			Sprite arrow = Visual("Arrow", root.transform).AddComponent<Sprite>();
			string[] amounts = { "Coin:100", "Coin:1000", "Coin:10000", "Fish:100", "Fish:1000", "Fish:10000" };
			for (int i = 0; i < amounts.Length; i++)
			{
				string[] a = amounts[i].Split(':');
				TradeButtonClick add = Button<TradeButtonClick>(a[0].Substring(0, 1) + "_" + a[1] + "Button", root.transform,
					"Add" + a[1] + a[0], -250f + 100f * i, -40f);
				add.Coin_Text = coin;
				add.Fish_Text = fish;
				add.Coin_Price = coinPrice;
				add.Fish_Price = fishPrice;
				add.ArrowHere = arrow;
			}
			SetTrade trade = Button<SetTrade>("Button_Trade", root.transform, "TradeReady", 0f, -120f);
			trade.InCoin = coin;
			trade.InFish = fish;
			trade.CoinPrice = coinPrice;
			trade.FishPrice = fishPrice;
			Button<CloseButton>("Button_CloseTrade", root.transform, "WarningErrorExit", 250f, 120f);
			SceneKit.SetLayer(root, "GUI");
		}

		// "Send the merchant ship with N coins for M fish?": its Button_OK (Trade_Question) starts the trade through
		// Button_Trade.
		static void TradeQuestion()
		{
			SpriteText question;
			Trade_Question ok = TradeAsk<Trade_Question>("Trade/Warning_question", "Button_OK", "StartTrade", out question);
			ok.w_message = question;
		}

		// "Bring the merchant ship back now for N cash?": Button_immediately (Trade_immediately) pays and collects.
		static void TradeJustFinish()
		{
			SpriteText question;
			Trade_immediately now = TradeAsk<Trade_immediately>("Trade/Warning_JustFinish", "Button_immediately", "ConditionCheck", out question);
			now.warning_msg = question;
		}

		// A trade question over the trade windows: the yes button (T invoking method), the question's text
		// ("Text_Question") and Button_Cancel.
		static T TradeAsk<T>(string path, string yes, string method, out SpriteText question) where T : MonoBehaviour
		{
			GameObject root = Window(path);
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -10f);
			T ok = Button<T>(yes, root.transform, method, -60f, -60f);
			question = Label("Text_Question", root.transform);
			Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 60f, -60f);
			SceneKit.SetLayer(root, "GUI");
			return ok;
		}

		// A trade notice: its text and the OK button (CloseButton: SucceccExit closes the trade window and refreshes the
		// harbor's trade panel, CashExit and WarningErrorExit close the trade windows, ClickButton only the notice).
		static void TradeNotice(string path, string text, string exit)
		{
			GameObject root = Window(path);
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -15f);
			TextAndOk<CloseButton>(root, text, exit);
		}

		// The merchant ship sailing out (east, past x 4019) or coming in (west, to x 1579), then gone.
		static void TradeShip(string path, bool outward)
		{
			GameObject root = Registered(path);
			root.transform.position = new Vector3(outward ? 1600f : 4000f, 20f, 1500f);
			root.AddComponent<MeshRenderer>();
			root.AddComponent<MoveTradeShip>().MoveType = outward;
		}
	}
}
