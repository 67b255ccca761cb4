// The "Level" scene's interface: the HUD texts, the bottom toolbar (UI_Down), the left-side panel and its buttons,
// the build panel's host (GUIManager), the settings and the cash shop; the friend list is LevelSocial's. Every control
// invokes its script's handler as the game's EZ GUI buttons were set; all of it sits on the GUI layer, before the GUI
// camera.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelGui
	{
		public static void Build(PlayerManager pm)
		{
			Hud(pm);
			Shop();
			GameObject friendList = Friends();
			UIBistateInteractivePanel leftSide = LeftSide(pm, friendList);
			GameObject center = Center(leftSide);
			Toolbar(pm, leftSide, center);
			Settings();
		}

		// The top bar: coin, cash, fish (with the warehouse size) and experience with the level.
		static void Hud(PlayerManager pm)
		{
			GameObject top = Gui("UI_Top", null, -1200f, 440f);

			UI_Exp exp = Gui("UI_Exp", top.transform, -1450f, 440f).AddComponent<UI_Exp>();
			exp.ProgressBar = Obj("ProgressBar", exp.transform).AddComponent<Sprite>();
			exp.Text_Exp = Text("Text_Exp", exp.transform, "00.0%");
			exp.Text_Level = Text("Text_Level", exp.transform, "1");
			pm.UIExp = exp;

			UI_Coin coin = Gui("UI_Coin", top.transform, -1300f, 440f).AddComponent<UI_Coin>();
			coin.Text_Coin = Text("Text_Coin", coin.transform, "0");
			pm.UICoin = coin;

			// Both fish labels must hold numbers before either setter runs.
			UI_Fish fish = Gui("UI_Fish", top.transform, -1150f, 440f).AddComponent<UI_Fish>();
			fish.ProgressBar = Obj("ProgressBar", fish.transform).AddComponent<Sprite>();
			fish.Text_CurrentFish = Text("Text_CurrentFish", fish.transform, "0");
			fish.Text_MaxiumFish = Text("Text_MaxiumFish", fish.transform, "0");
			pm.UIFish = fish;

			UI_Cash cash = Gui("UI_Cash", top.transform, -1000f, 440f).AddComponent<UI_Cash>();
			cash.Text_Cash = Text("Text_Cash", cash.transform, "0");
			pm.UICash = cash;

			// The HUD texts PlayerManager names (its initUI would have made them; the host's show reads them).
			pm.coinText = coin.Text_Coin;
			pm.cashText = cash.Text_Cash;
			pm.fishText = fish.Text_CurrentFish;
			pm.warehouseText = fish.Text_MaxiumFish;
			pm.expText = exp.Text_Exp;
			pm.levelText = exp.Text_Level;

			CashButton cashButton = Button<CashButton>("Button_Cash", top.transform);
			Place(cashButton.gameObject, -900f, 440f);
			cashButton.Purchase_Prefab = LevelPrefabs.CashWindow();
			LevelPrefabs.GuiLayer(top);
		}

		// The store the cash shop's buttons use: CashManager (tag "CashManager") picks Google Play and switches the
		// other stores' objects off.
		static void Shop()
		{
			GameObject managerObject = Obj("CashManager", null, "CashManager");
			CashManager manager = managerObject.AddComponent<CashManager>();
			manager.type = CashManager.PurchaseType.Google_Play;
			manager.t_cm = Store<T_Store_Cash>("TStore");
			manager.lg_cm = Store<U_plus_Cash>("Uplus");
			manager.kt_cm = Store<KT_Cash>("Olleh");
			manager.google_cm = Obj("GooglePlay");
			manager.google_cm.AddComponent<GooglePlay_Cash>();
			manager.iOS_cm = Store<iOS_Cash>("iOS");
		}

		static GameObject Store<T>(string name) where T : MonoBehaviour
		{
			GameObject go = Obj(name);
			go.AddComponent<T>();
			go.SetActive(false);
			return go;
		}

		// The left-side panel (UI_LeftSide): main quest, missions, friend requests, like ranking and friends. Each
		// on/off pair swaps places; the one at the larger x is the one shown.
		static UIBistateInteractivePanel LeftSide(PlayerManager pm, GameObject friendList)
		{
			GameObject sideObject = Gui("UI_LeftSide", null, -1420f, 100f);
			UIBistateInteractivePanel panel = sideObject.AddComponent<UIBistateInteractivePanel>();
			UI_LeftSide side = sideObject.AddComponent<UI_LeftSide>();
			pm.UILeftSide = side;

			ButtonQuest quest = Button<ButtonQuest>("Button_Quest_On", sideObject.transform, "ButtonClick");
			quest.UILeftSide = sideObject;
			side.Button_MainQuest_On = Place(quest.gameObject, -1450f, 250f);
			side.Button_MainQuest_Off = Place(NoMissionButton("Button_Quest_Off", sideObject, "QuestClickButton"), -1400f, 250f);
			side.Button_SubQuest_On = Place(NoMissionButton("Button_Mission_On", sideObject, "MissionOnClick"), -1450f, 190f);
			side.Button_SubQuest_Off = Place(NoMissionButton("Button_Mission_Off", sideObject, "ClickButton"), -1400f, 190f);

			ButtonFriendRequest request = Button<ButtonFriendRequest>("Button_FriendRequest", sideObject.transform);
			request.UILeftSide = sideObject;
			request.FR = LevelPrefabs.FriendRequestPanel();
			request.friendCell = LevelPrefabs.FriendRequestCell();
			side.Button_Mail_On = Place(request.gameObject, -1450f, 130f);
			side.Button_Mail_Off = Place(NoMissionButton("Button_Mail_Off", sideObject, "RequestMailClick"), -1400f, 130f);

			LikeFriend rank = Button<LikeFriend>("Button_Rank", sideObject.transform, "LevelClickButton");
			rank.UILeftSide = sideObject;
			side.Button_Rank = Place(rank.gameObject, -1450f, 70f);

			ButtonFriend friends = Button<ButtonFriend>("Button_Friends", sideObject.transform);
			friends.UILeftSide = sideObject;
			friends.UIFriendList = friendList;
			friends.loading_icon = LevelSocial.LoadingIcon();
			friends.panel = LevelSocial.LoadingPanel();
			side.Button_Friends = Place(friends.gameObject, -1450f, 10f);
			panel.Hide();

			// The arrow that brings the panel in or out.
			Button_Arrow arrow = Button<Button_Arrow>("Button_Arrow", null);
			Place(arrow.gameObject, -1520f, -150f);
			arrow.UILeftSide = sideObject;
			arrow.ButtonFriendRequest = request;
			arrow.ButtonMission = side.Button_SubQuest_On;
			LevelPrefabs.GuiLayer(sideObject);
			LevelPrefabs.GuiLayer(arrow.gameObject);
			return panel;
		}

		static GameObject NoMissionButton(string name, GameObject leftSide, string method)
		{
			NoMission button = Button<NoMission>(name, leftSide.transform, method);
			button.UILeftSide = leftSide;
			return button.gameObject;
		}

		// "UICenter_tr" (tag "center"): closes the build panel and the lists; the build button brings it to y -82.
		static GameObject Center(UIBistateInteractivePanel leftSide)
		{
			PanelButtonHidden hidden = Button<PanelButtonHidden>("UICenter_tr", null, "ClickButton");
			hidden.gameObject.tag = "center";
			hidden.panelButton2 = leftSide;
			Place(hidden.gameObject, -400f, 1000f);
			LevelPrefabs.GuiLayer(hidden.gameObject);
			return hidden.gameObject;
		}

		// The bottom toolbar (UI_Down): build, edit (with move and sell in its tool panel) and back, and the mode
		// panels that mirror move and sell into PlayerManager. GUIManager adds the build panel (UILeft(Clone)).
		static void Toolbar(PlayerManager pm, UIBistateInteractivePanel leftSide, GameObject center)
		{
			GameObject downObject = Gui("UI_Down", null, -1370f, -600f);
			UI_Down down = downObject.AddComponent<UI_Down>();
			down.PlayerManager = pm;

			Button_Tool_Build build = Button<Button_Tool_Build>("Button_Build", downObject.transform);
			build.UILeftSide = leftSide;
			build.panelButton1 = center;
			down.Button_Build = Place(build.gameObject, -1450f, -600f);

			Button_Tool_Edit edit = Button<Button_Tool_Edit>("Button_Tool_Edit", downObject.transform);
			edit.UIDown = down;
			down.Button_Tool_Edit = Place(edit.gameObject, -1370f, -600f);

			Button_Tool_Back back = Button<Button_Tool_Back>("Button_Back", downObject.transform);
			back.UIDown = down;
			down.Button_Back = Place(back.gameObject, -1290f, -600f);

			GameObject toolObject = Gui("Panel_Tool", downObject.transform, -1370f, -530f);
			down.Panel_Tool = toolObject.AddComponent<UIBistateInteractivePanel>();
			down.Panel_Tool.Hide();
			Button_Tool_Move move = Button<Button_Tool_Move>("Button_Move", toolObject.transform);
			move.UIDown = down;
			down.Button_Move = Place(move.gameObject, -1370f, -530f);
			Button_Tool_Sell sell = Button<Button_Tool_Sell>("Button_Sell", toolObject.transform);
			sell.UIDown = down;
			down.Button_Sell = Place(sell.gameObject, -1290f, -530f);

			down.Panel_Mode_Move = Gui("Panel_Mode_Move", downObject.transform, -1100f, -600f);
			down.Panel_Mode_Move.AddComponent<ModeMove>().playerManager = pm;
			Text("Text_Mode", down.Panel_Mode_Move.transform, "Move");
			down.Panel_Mode_Move_a = Gui("Panel_Mode_Move_a", downObject.transform, -1100f, -600f);
			down.Panel_Mode_Move_a.tag = "Mode_Move_a";
			down.Panel_Mode_Move_a.AddComponent<ModeMoveA>().playerManager = pm;
			Text("Text_Mode", down.Panel_Mode_Move_a.transform, "Move");
			down.Panel_Mode_Remove = Gui("Panel_Mode_Remove", downObject.transform, -1100f, -600f);
			down.Panel_Mode_Remove.AddComponent<ModeRemove>();
			Text("Text_Mode", down.Panel_Mode_Remove.transform, "Sell");
			// Off until a mode is chosen (UI_Down.Start also switches them off).
			down.Panel_Mode_Move.SetActive(false);
			down.Panel_Mode_Move_a.SetActive(false);
			down.Panel_Mode_Remove.SetActive(false);
			LevelPrefabs.GuiLayer(downObject);

			// Builds the build panel and five category panels one frame after the start.
			GameObject guiManagerObject = Obj("GUIManager");
			GUIManager guiManager = guiManagerObject.AddComponent<GUIManager>();
			guiManager.uiLeft = LevelMenus.BuildPanel();
			guiManager.uiRight01 = LevelMenus.EmptyRightPanel("UIRight01");
			guiManager.uiRight02 = LevelMenus.EmptyRightPanel("UIRight02");
			guiManager.uiRight03 = LevelMenus.EmptyRightPanel("UIRight03");
			guiManager.uiRight04 = LevelMenus.EmptyRightPanel("UIRight04");
			guiManager.uiRight05 = LevelMenus.EmptyRightPanel("UIRight05");
			guiManagerObject.layer = LayerMask.NameToLayer("GUI");
		}

		// The settings button (tag "Setting") slides in the sound and alarm buttons it makes from its prefabs.
		static void Settings()
		{
			ButtonSetting setting = Button<ButtonSetting>("ButtonSetting", null);
			setting.gameObject.tag = "Setting";
			Place(setting.gameObject, 370f, 440f);
			setting.ButtonSoundOn = SettingButton<ButtonSoundOn>("Button_Sound_On", 500f, 380f);
			setting.ButtonSoundOff = SettingButton<ButtonSoundOff>("Button_Sound_Off", 500f, 380f);
			setting.ButtonAlarmOn = SettingButton<ButtonAlarmOn>("Button_Alarm_On", 550f, 320f);
			setting.ButtonAlarmOff = SettingButton<ButtonAlarmOff>("Button_Alarm_Off", 550f, 320f);
			LevelPrefabs.GuiLayer(setting.gameObject);

			// Leaves the game.
			Exit_Button exit = Button<Exit_Button>("Button_Exit", null);
			Place(exit.gameObject, 370f, 260f);
			LevelPrefabs.GuiLayer(exit.gameObject);
		}

		static GameObject SettingButton<T>(string name, float x, float y) where T : MonoBehaviour
		{
			GameObject root = Runtime.NewPrefab(name);
			UIButton button = root.AddComponent<UIButton>();
			button.scriptWithMethodToInvoke = root.AddComponent<T>();
			button.methodToInvoke = "ClickButton";
			Box(root, new Vector3(40f, 40f, 1f));
			root.transform.position = new Vector3(x, y, 0f);
			LevelPrefabs.GuiLayer(root);
			return root;
		}

		// The friend list (LevelSocial's, on the GUI layer) and the toolbar's friends button that opens it; the
		// social prefabs loaded by path are registered by LevelSocial.
		static GameObject Friends()
		{
			GameObject root = Obj("UI_Level");
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 900f);
			LevelSocial.Build(root.transform);
			UI_Friend_List list = LevelSocial.FriendList(root.transform, LevelSocial.GuiLayer);

			ButtonGoFriend go = Button<ButtonGoFriend>("ButtonGoFriend", null);
			Place(go.gameObject, -1210f, -600f);
			go.UIFriendListPanel = list.gameObject;
			go.loading_icon = LevelSocial.LoadingIcon();
			go.panel = LevelSocial.LoadingPanel();
			LevelPrefabs.GuiLayer(go.gameObject);
			return list.gameObject;
		}

		// An interface object at (x, y) on the interface plane.
		static GameObject Gui(string name, Transform parent, float x, float y, float z = 0f)
		{
			GameObject go = Obj(name, parent);
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		static GameObject Place(GameObject go, float x, float y)
		{
			go.transform.position = new Vector3(x, y, go.transform.position.z);
			return go;
		}
	}
}
