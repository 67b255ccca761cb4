// The daily missions' windows (Mission/Prefab/...) and the level warnings of the side panel's locked buttons
// (Error/...), the gift box's result (BoxEventResult), the reload windows of a lost connection (ReloadScene/...) and
// the e-mail event's input and its half-price offer (Event/...).
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		static void RegisterMissions()
		{
			MissionWindow();
			GameObject starter = Registered("Mission/Prefab/MissionStarter");
			starter.tag = "MissionStarter";
			starter.AddComponent<MissionStarter>();
			MissionMessage("Mission/Prefab/Mission_JustFinish", true);
			MissionMessage("Mission/Prefab/Mission_Success", false);
			Warning("Mission/Prefab/Mission_Error_EnoughSuccessCount", "The mission is not done yet.");
			MissionMessage("Mission/Prefab/Mission_Error_EnoughCash", false);
			Warning("Mission/Prefab/Mission_Error_Server", "The server could not be reached.");
			Warning("Mission/Prefab/Mission_Error_NoMission", "There is no mission now.");
			Warning("Mission/Prefab/Mission_New_Message", "New missions come tomorrow.");
			Warning("Error/Mission_error_level", "Missions open at level 7.");
			Warning("Error/Quest_error_level", "Quests are not open yet.");
			Warning("Error/Request_error_level", "Friend requests are not open yet.");
			BoxEventResult();
			ReloadWindow("ReloadScene/Reload_Level_Window");
			ReloadWindow("ReloadScene/Reload_LevelFriend_Window");
			EventInput();
			HalfPriceWindow();
		}

		// The two missions of the day (tag "Mission"): two tabs, the giver's picture and name, the goal and reward, and
		// the buttons that collect the reward or finish the mission for cash.
		static void MissionWindow()
		{
			GameObject root = Window("Mission/Prefab/MissionWindow");
			root.tag = "Mission";
			MissionWindowScript window = root.AddComponent<MissionWindowScript>();
			window.GetButton = SceneKit.PlainButton("GetButton", root.transform, new Vector3(0f, -120f, 0f));
			FillChildren(window, root.transform);
			foreach (GameObject name in new[] { window.Name_DUFF, window.Name_LUCI, window.Name_PELIP, window.Name_CATHERINE })
				name.AddComponent<SpriteText>();
			Button("Button_Mission1", root.transform, window, "CallMission1", -150f, 150f);
			Button("Button_Mission2", root.transform, window, "CallMission2", -50f, 150f);
			Button<MissionButtonClick>("Button_GetReward", root.transform, "GetRewardButtonClick", -60f, -160f).mw = window;
			Button<MissionButtonClick>("Button_GetRewardCash", root.transform, "GetRewardforCashClick", 60f, -160f).mw = window;
			Button<Warning_Confirm>("Button_Close", root.transform, "ExitWarning", 250f, 170f);
			SceneKit.SetLayer(root, "GUI");
		}

		// A mission's message: MissionJustFinish on the window sets its text; the finish-now question's OK button has its
		// own MissionJustFinish, which pays and closes its parent, the window.
		static void MissionMessage(string path, bool question)
		{
			GameObject root = Window(path);
			MissionJustFinish message = root.AddComponent<MissionJustFinish>();
			message.ment = Label("Text_Message", root.transform);
			if (question)
			{
				Button<MissionJustFinish>("Button_OK", root.transform, "ClickButton", -60f, -60f);
				Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 60f, -60f);
			}
			else
			{
				Button<Warning_Confirm>("Button_OK", root.transform, "ExitWarning", 0f, -60f);
			}
			SceneKit.SetLayer(root, "GUI");
		}

		// The gift box's prize: the coin or the cash picture and the amount.
		static void BoxEventResult()
		{
			GameObject root = Window("BoxEventResult");
			EventResultController result = root.AddComponent<EventResultController>();
			result.Coin_icon = Visual("Coin_icon", root.transform);
			result.Cash_icon = Visual("Cash_icon", root.transform);
			result.Count_Text = Label("Count_Text", root.transform, "0");
			Button<Warning_Confirm>("Button_OK", root.transform, "ExitWarning", 0f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// Panel_Loading, when the island does not load: its button loads the scene again.
		static void ReloadWindow(string path)
		{
			GameObject root = Window(path);
			Label("Text_Reload", root.transform, "The connection was lost. Try again.");
			Button<Reload_Scene>("Button_Reload", root.transform, "ClickButton", 0f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// The e-mail event's input: the e-mail to enter, the entry button, and the two ways to close it.
		static void EventInput()
		{
			GameObject root = Window("Event/Normetec_input");
			CloseInput input = root.AddComponent<CloseInput>();
			UITextField field = SceneKit.Field("TextField_EventEMail", root.transform);
			input.email = Label("Text_EventEMail", field.transform);
			Button("Button_Enter", root.transform, input, "Reg_email", 0f, -60f);
			Button("Button_Close", root.transform, input, "CloseNormetec", 200f, 120f);
			Button("Button_NoAsk", root.transform, input, "CloseNormetecNoAskMe", 100f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// CloseInput, after an entry: cash for half price, once. Each of the five event products asks the store that
		// CashManager chose, as the cash shop's buttons do (PurchaseButtonClick, by the button's name).
		static void HalfPriceWindow()
		{
			GameObject root = Warning("Event/Warning_Panel_Purchase_forSale", "Cash for half price, once.");
			string[] amounts = { "32", "57", "115", "235", "600" };
			for (int i = 0; i < amounts.Length; i++)
				Button<PurchaseButtonClick>("Purchase_" + amounts[i], root.transform, "ButtonClick", -200f + 100f * i, 60f);
			SceneKit.SetLayer(root, "GUI");
		}
	}
}
