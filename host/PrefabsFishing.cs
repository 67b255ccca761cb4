// The yacht fishing (FishGame/...): the yacht on the island (MiniGameBoat) whose tap opens the fishing panel
// (FishGame/UI_FishGame_MainBuy, named "UI_FishGame_Main" as the code finds its clone). The panel's three tab buttons
// bring in their tabs as the build menu's category buttons do (UIRightScrollList), so the tabs are clones
// "Tab_Fish(Clone)", "Tab_Title(Clone)" and "Tab_Rank(Clone)": the yacht, its floats and the fishing minigame; the
// titles; the ranking. Also the float and upgrade windows, the ranking card, the title card and the title boast.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		static void RegisterFishing()
		{
			Yacht();
			FishingPanel();
			FloatWindow();
			UpgradeWindow();
			RankCard();
			TitleBoast();
			Warning("FishGame/Warning_FishGame_TitleSetError", "The title could not be set.");
			GameObject loading = Registered("FishGame/Icon_Loading");
			loading.transform.position = GuiSpot + new Vector3(0f, 0f, -30f);
			loading.AddComponent<MeshRenderer>();
			GameObject panel = Registered("FishGame/Panel");
			panel.transform.position = GuiSpot + new Vector3(0f, 0f, -25f);
			panel.AddComponent<MeshRenderer>();
		}

		// The yacht at its mooring beside the harbor: a tap on it (or on its BuyIcon) opens the fishing panel.
		static void Yacht()
		{
			GameObject root = Registered("FishGame/MiniGameBoat");
			root.transform.position = Island + new Vector3(250f, 10f, -200f);
			root.AddComponent<MeshRenderer>();
			Box(root, new Vector3(0f, 15f, 0f), new Vector3(60f, 30f, 60f));
			root.AddComponent<MiniGameBoat>();
			GameObject icon = Visual("BuyIcon", root.transform, 0f, 60f, 0f);
			Box(icon, Vector3.zero, new Vector3(20f, 20f, 20f));
		}

		static void FishingPanel()
		{
			GameObject root = Window("FishGame/UI_FishGame_MainBuy", "UI_FishGame_Main");
			UIBistateInteractivePanel panel = root.AddComponent<UIBistateInteractivePanel>();
			root.AddComponent<FishGameButtonController>();
			GameObject[] tabs = { FishTab(), TitleTab(), RankTab() };
			string[] names = { "Button_TabFish", "Button_TabTitle", "Button_TabRank" };
			for (int i = 0; i < tabs.Length; i++)
			{
				UIRightScrollList tab = Button<UIRightScrollList>(names[i], root.transform, "ClickButton", -200f + 120f * i, 200f);
				tab.uiRightPanel = panel;
				tab.uiRightScroll = tabs[i];
				GameObject background = Asset(tabs[i].name + "_BG");
				background.tag = "UIScroll";
				background.transform.position = GuiSpot + new Vector3(0f, 0f, 12f);
				background.AddComponent<MeshRenderer>();
				tab.uiRightBG = background;
			}
			Button<Warning_Confirm>("Button_Close", root.transform, "ClickCancel", 300f, 200f);
			SceneKit.SetLayer(root, "GUI");
		}

		// A tab's content, in front of the panel (tag "UIScroll": the other tabs and menus switch it off).
		static GameObject Tab(string name)
		{
			GameObject root = Asset(name);
			root.tag = "UIScroll";
			root.transform.position = GuiSpot + new Vector3(0f, -20f, -2f);
			return root;
		}

		// Tab_Fish: the yacht's level and last catch, the floats left, and the start and upgrade buttons (Tap_Fish
		// listens to them); the minigame sits below the screen until a float is used.
		static GameObject FishTab()
		{
			GameObject root = Tab("Tab_Fish");
			Tap_Fish fish = root.AddComponent<Tap_Fish>();
			fish.ButtonFishingStart = SceneKit.PlainButton("Button_FishingStart", root.transform, new Vector3(0f, -150f, 0f));
			fish.ButtonYachtUpgrade = SceneKit.PlainButton("Button_YachtUpgrade", root.transform, new Vector3(150f, -150f, 0f));
			fish.FloatSlot = Visual("FloatSlot", root.transform);
			fish.FloatList = new GameObject[10];
			for (int i = 0; i < fish.FloatList.Length; i++)
				fish.FloatList[i] = Visual("Float" + (i + 1), fish.FloatSlot.transform, -90f + 20f * i, 0f, 0f);
			fish.Fished = Visual("Fished", root.transform);
			fish.MaxYachtLevel = 5;
			fish.FishingMiniGame = MiniGame(root.transform, fish);
			FillChildren(fish, root.transform);
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		// The fishing minigame: hold the reel button to pull, let go to slack; its pictures are sprites the manager
		// animates and hides. The pull brings the line in between 30% and 70%; above 70% the line strains (the warning)
		// and from 90% it snaps, a failure that counts down while the pull stays there (SnappedMinGaugePercent is the
		// strain's upper end in updateGaugeState and updateDistancePointer).
		static GameObject MiniGame(Transform parent, Tap_Fish fish)
		{
			GameObject root = Part("FishingMiniGame", parent, 0f, -500f, -5f);
			FishingMiniGameManager game = root.AddComponent<FishingMiniGameManager>();
			game.TapFish = fish;
			game.GaugePower = Gauge("GaugePower", root.transform);
			game.GaugeDistance = Gauge("GaugeDistance", root.transform);
			game.MinValidGaugePercent = 30f;
			game.MaxValidGaugePercent = 70f;
			game.SnappedMinGaugePercent = 90f;
			// Low enough that the parked game (Tap_Fish.disableMinigame) has it below the screen too.
			game.CloseButton = SceneKit.PlainButton("Button_GameClose", root.transform, new Vector3(250f, -100f, 0f));
			game.ReelButton = SceneKit.PlainButton("Button_Reel", root.transform, new Vector3(200f, -120f, 0f));
			game.ReelInAcceleration = 0.5f;
			game.ReelOutAcceleration = 0.3f;
			game.DistanceMinX = -150f;
			game.DistanceMaxX = 150f;
			game.FishingMaxDistance = 100f;
			foreach (string name in new[] { "Blind", "Lucy", "FishingRod", "Slosh", "Warning", "SuccessCountDown", "FaildCountDown",
				"ReadyAnimation", "SuccessAnimation", "PanelSuccess", "PanelFailed" })
			{
				Sprite sprite = Visual(name, root.transform).AddComponent<Sprite>();
				sprite.pixelDimensions = new Vector2(64f, 64f);
				SetField(game, name, sprite);
			}
			game.EffectReelIn = Part("EffectReelIn", root.transform).AddComponent<AudioSource>();
			game.EffectReelOut = Part("EffectReelOut", root.transform).AddComponent<AudioSource>();
			FillChildren(game, root.transform);
			return root;
		}

		// A gauge reads its picture's size when it starts, so its material holds a (blank) texture.
		static GaugeProcess Gauge(string name, Transform parent)
		{
			GameObject go = Part(name, parent);
			go.AddComponent<MeshRenderer>().sharedMaterials = new Material[] { new Material { mainTexture = new Texture2D() } };
			GaugeProcess gauge = go.AddComponent<GaugeProcess>();
			gauge.InitialPercent = 50f;
			gauge.AccelerationValue = 0.5f;
			return gauge;
		}

		// Tab_Title: the titles a player earned; its load button asks achievement.php, each card's check button
		// shows or hides a title (TitleSetButtonClick).
		static GameObject TitleTab()
		{
			GameObject root = Tab("Tab_Title");
			Tap_Title title = root.AddComponent<Tap_Title>();
			title.ScrollList = Part("ScrollList", root.transform).AddComponent<UIScrollList>();
			title.Delete1 = Visual("Delete1", root.transform);
			title.Delete2 = Visual("Delete2", root.transform);
			Button("Button_LoadTitles", root.transform, title, "ReloadTitle", 0f, 180f);

			GameObject item = Asset("ItemContainer_Title");
			item.AddComponent<UIListItemContainer>();
			GameObject card = Part("TitleCard", item.transform);
			FishTitleCard_Init init = card.AddComponent<FishTitleCard_Init>();
			init.TitleType = Label("TitleType", card.transform);
			init.TitleName = Label("TitleName", card.transform);
			init.TitleDescription = Label("TitleDescription", card.transform);
			init.TitleImg = Visual("TitleImg", card.transform);
			init.CheckButton = Button<TitleSetButtonClick>("CheckButton", card.transform, "ClickButton", 100f, 0f).gameObject;
			SceneKit.SetLayer(item, "GUI");
			title.ItemContainer = item;
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		// Tab_Rank: the player's best catch and the ranking; its load button asks yacht_ranking.php.
		static GameObject RankTab()
		{
			GameObject root = Tab("Tab_Rank");
			Tap_Rank rank = root.AddComponent<Tap_Rank>();
			rank.ScrollList = Part("ScrollList", root.transform).AddComponent<UIScrollList>();
			rank.MyRank = Label("MyRank", root.transform);
			rank.MyFishType = Label("MyFishType", root.transform);
			rank.MyFishSize = Label("MyFishSize", root.transform);
			rank.Message1 = Visual("Message1", root.transform);
			rank.Message2 = Visual("Message2", root.transform);
			Button("Button_LoadRank", root.transform, rank, "StartGetRank", 0f, 180f);
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		// A ranking row: FishRankCard_Init on its "TitleCard" child fills the name, fish, length, rank and picture.
		static void RankCard()
		{
			GameObject root = Registered("FishGame/ItemContainer_Rank");
			root.AddComponent<UIListItemContainer>();
			GameObject card = Part("TitleCard", root.transform);
			FishRankCard_Init init = card.AddComponent<FishRankCard_Init>();
			init.firstBG = Visual("FirstBG", card.transform).AddComponent<Sprite>();
			init.secondBG = Visual("SecondBG", card.transform).AddComponent<Sprite>();
			init.thirdBG = Visual("ThirdBG", card.transform).AddComponent<Sprite>();
			init.id = Label("Text_Name", card.transform);
			init.fishType = Label("Text_Fish", card.transform);
			init.fishSize = Label("Text_Length", card.transform);
			init.rank = Label("Text_Rank", card.transform);
			init.PicObject = Visual("Picture", card.transform);
			SceneKit.SetLayer(root, "GUI");
		}

		// The title shown over the yacht after it is set.
		static void TitleBoast()
		{
			GameObject root = Registered("FishGame/TitleBoast");
			root.transform.position = Island + new Vector3(250f, 90f, -200f);
			TitleController title = root.AddComponent<TitleController>();
			title.TitleImg = Visual("TitleImg", root.transform);
			title.TitleName = Label("TitleName", root.transform);
		}

		// Out of floats: buy a full charge for cash (Warning_FishGame_BuyFloat listens to its cash button).
		static void FloatWindow()
		{
			GameObject root = Window("FishGame/Warning_FishGame_BuyFloat");
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -20f);
			Warning_FishGame_BuyFloat buy = root.AddComponent<Warning_FishGame_BuyFloat>();
			buy.CashButton = SceneKit.PlainButton("Button_BuyFloat", root.transform, new Vector3(-60f, -60f, 0f));
			buy.Label_Msg = Label("Label_Msg", root.transform);
			Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 60f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// The yacht's upgrade for coins or cash (Warning_FishGame_BoatUpgrade listens to both buttons).
		static void UpgradeWindow()
		{
			GameObject root = Window("FishGame/Warning_FishGame_BoatUpgrade");
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -20f);
			Warning_FishGame_BoatUpgrade upgrade = root.AddComponent<Warning_FishGame_BoatUpgrade>();
			upgrade.CoinButton = SceneKit.PlainButton("Button_UpgradeYachtCoin", root.transform, new Vector3(-60f, -60f, 0f));
			upgrade.CashButton = SceneKit.PlainButton("Button_UpgradeYachtCash", root.transform, new Vector3(60f, -60f, 0f));
			upgrade.Coin = Label("Text_Coin", root.transform);
			upgrade.Cash = Label("Text_Cash", root.transform);
			upgrade.Message = Label("Text_Message", root.transform);
			Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 0f, -120f);
			SceneKit.SetLayer(root, "GUI");
		}
	}
}
