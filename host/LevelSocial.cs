// The friends, guestbook and likes jobs' part of both islands: the friend list panel with its search popup, and the
// prefabs the code loads with Resources.Load for these jobs (guestbook board and window, friend-delete warnings, like
// notices, the ranking window and its popups). LevelGui calls Build and FriendList; LevelFriendScene uses them too.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelSocial
	{
		// Interface layers: the own island's controls are on "GUI", a friend's island's on "FriendGUI".
		public const string GuiLayer = "GUI";
		public const string FriendGuiLayer = "FriendGUI";

		// Where the guestbook's board stands on the island (TownMessage), beside the starting harbor.
		public static readonly Vector3 TownMessagePosition = Prefabs.Island + new Vector3(-60f, 0f, 60f);

		// The own island's part beside its interface (guiRoot; LevelGui makes the left side and the requests): the
		// prefabs loaded by path.
		public static void Build(Transform guiRoot)
		{
			RegisterPrefabs();
		}

		// ---- Friend list (both islands) ----

		// The friend list panel (UI_Friend_List): five rows of FriendListItem, page arrows, the add-friend button
		// (hidden on a friend's island) and the search popup it opens. Starts hidden.
		public static UI_Friend_List FriendList(Transform guiRoot, string layer)
		{
			UIBistateInteractivePanel panel = Panel("UI_Friend_List", guiRoot, false);
			panel.transform.localPosition = new Vector3(0f, 0f, -5f);
			UI_Friend_List list = panel.gameObject.AddComponent<UI_Friend_List>();
			list.ButtonAddFriend = ListControl("Button_AddFriend", panel.transform, new Vector3(250f, 250f, 0f));
			list.ButtonLeftArrow = ListControl("Button_FriendLeft", panel.transform, new Vector3(-300f, 0f, 0f));
			list.ButtonRightArrow = ListControl("Button_FriendRight", panel.transform, new Vector3(300f, 0f, 0f));
			list.LabelCurrentPage = Text("Label_CurrentPage", panel.transform);
			list.LabelMaxPage = Text("Label_MaxPage", panel.transform);
			list.BlinkPicture = new Texture2D();
			list.LoadingIcon = LoadingIcon();
			list.LoadingPanel = LoadingPanel();
			list.FriendSearchInput = FriendSearchInput(layer);

			// Rows are numbered from 1; their buttons carry the row number so each can be named on its own.
			list.FriendItemList = new FriendListItem[5];
			for (int i = 0; i < list.FriendItemList.Length; i++)
				list.FriendItemList[i] = FriendRow(list, i + 1);
			SetLayer(panel.gameObject, layer);
			return list;
		}

		static FriendListItem FriendRow(UI_Friend_List list, int n)
		{
			GameObject row = Obj("FriendItem_" + n, list.transform);
			row.transform.localPosition = new Vector3(-240f + 120f * (n - 1), 80f, 0f);
			FriendListItem item = row.AddComponent<FriendListItem>();
			item.UIFriendList = list;
			item.Button = row.AddComponent<UIButton>();
			item.LabelName = Text("LabelName", row.transform);
			item.LabelLevel = Text("LabelLevel", row.transform);
			item.Picture = Picture("Picture", row.transform);
			item.PanelEnableLike = Obj("PanelEnableLike", row.transform);
			item.PanelEnableFishing = Obj("PanelEnableFishing", row.transform);
			item.PanelEnableHelp = Obj("PanelEnableHelp", row.transform);
			// Tapping the row brings in its menu: visit or delete.
			item.PopupMenu = Panel("PopupMenu", row.transform, false);
			item.PopupMenu.transform.localPosition = new Vector3(0f, -110f, -1f);
			item.ButtonVisit = ListControl("ButtonVisit_" + n, item.PopupMenu.transform, new Vector3(0f, 0f, 0f));
			item.ButtonDelete = ListControl("ButtonDelete_" + n, item.PopupMenu.transform, new Vector3(0f, -45f, 0f));
			return item;
		}

		// A control of the list. The kit hides a panel by moving it off the screen, but a hidden panel of the
		// stand-in stays where it is: the list's controls get no colliders, which would catch the taps meant for
		// the island behind it (the host's click presses a control without one).
		static UIButton ListControl(string name, Transform parent, Vector3 localPosition)
		{
			GameObject go = Obj(name, parent);
			go.transform.localPosition = localPosition;
			return go.AddComponent<UIButton>();
		}

		// The search popup UI_Friend_List instantiates: a keyword field, SearchFriends (on "ButtonFriendSearch",
		// which the list calls at once), the search button (SearchFriendsOpen), "no friend" text and close.
		static GameObject FriendSearchInput(string layer)
		{
			GameObject root = Runtime.NewPrefab("FriendSearchInput");
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 990f);

			// The field shows what is typed in its label, which SearchFriends reads.
			UITextField field = Field("TextField_FriendSearch", root.transform);
			field.transform.localPosition = new Vector3(0f, 150f, 0f);
			SpriteText keyword = Text("Text_FriendSearch", field.transform);

			GameObject searchObject = Obj("ButtonFriendSearch", root.transform);
			SearchFriends search = Serialized(searchObject.AddComponent<SearchFriends>());
			search.sFriendID = keyword;
			search.noFriendText = Text("NoFriendText", root.transform, "No friend found.").gameObject;
			search.uiScrollList = Runtime.NewPrefab("ScrollFriend").AddComponent<UIScrollList>();
			search.uiScrollList.transform.position = root.transform.position;
			search.uiLC = Runtime.NewPrefab("FriendLIC").AddComponent<UIListItemContainer>();
			search.friendCellText = FriendCellText();

			SearchFriendsOpen open = Button<SearchFriendsOpen>("Button_Search", root.transform, "ClickButton");
			open.transform.localPosition = new Vector3(200f, 150f, 0f);
			open.SearchFriendsInput = root;
			open.searchFriends = searchObject;

			Button<ButtonClose>("Button_SearchClose", root.transform, "CloseButton").transform.localPosition = new Vector3(300f, 250f, 0f);
			SetLayer(root, layer);
			return root;
		}

		// One search result: the name (SpriteText) with FriendCell, its picture and the add-friend button.
		static SpriteText FriendCellText()
		{
			GameObject cell = Runtime.NewPrefab("FriendCellText");
			cell.tag = "cellPic";
			SpriteText name = cell.AddComponent<SpriteText>();
			FriendCell friendCell = Serialized(cell.AddComponent<FriendCell>());
			FriendPic pic = Serialized(Obj("FriendPic", cell.transform).AddComponent<FriendPic>());
			pic.gtexture = Picture("Texture", pic.transform);

			AddFriend add = Serialized(Button<AddFriend>("AddFriend", cell.transform, "ClickButton"));
			add.transform.localPosition = new Vector3(250f, 0f, 0f);
			add.friendAddPrefab = Notice<Button_OK_FA>("Warning_FriendAdd", "A friend request was sent.", "Button_OK_FA", "ClickButton");
			friendCell.addFriend = add.gameObject;
			Obj("Warning_FriendAdd", cell.transform).AddComponent<Sprite>();
			return name;
		}

		// ---- Prefabs loaded by path ----

		// Registers the social prefabs the code loads with Resources.Load, unless a registration is already there.
		public static void RegisterPrefabs()
		{
			RegisterOnce("Prefab/Tiles/TownMessage", TownMessage);
			RegisterOnce("Prefab/GUI/An/Message", Guestbook);
			RegisterOnce("Main_UI/Prefab/Warning_FriendDelete", () => FriendDeleteWarning("Warning_FriendDelete", GuiLayer));
			RegisterOnce("Main_UI/Prefab/Warning_FriendDeleteFriend", () => FriendDeleteWarning("Warning_FriendDeleteFriend", FriendGuiLayer));
			RegisterOnce("LikeMessage/Like_success", () => LikeNotice("Like_success", "You liked this island!"));
			RegisterOnce("LikeMessage/Like_error", () => LikeNotice("Like_error", "You already liked this island today."));
			RegisterOnce("Trade/Warning_Error", () => Notice<Warning_Confirm>("Warning_Error", "Something went wrong. Please try again.", "Button_ErrorOK", "ClickCancel"));
			RegisterOnce("Ranking/Prefab/Ranking_Window", RankingWindow);
			RegisterOnce("Ranking/Prefab/ItemContainer", RankCard);
			RegisterOnce("Ranking/Prefab/Ranking_SearchFail", () => Notice<Warning_Confirm>("Ranking_SearchFail", "No friends to rank yet.", "Button_RankingOK", "ClickCancel"));
			RegisterOnce("Ranking/Prefab/Ranking_ConnError", () => Notice<Warning_Confirm>("Ranking_ConnError", "The ranking could not be loaded.", "Button_RankingOK", "ClickCancel"));
			RegisterOnce("Ranking/Prefab/Ranking_ChangeQuestion", ChangeQuestion);
			RegisterOnce("Ranking/Prefab/Ranking_Msg_ChangeSuccess", () => Notice<Warning_Confirm>("Ranking_Msg_ChangeSuccess", "Your likes were exchanged for cash.", "Button_RankingOK", "ClickCancel"));
			RegisterOnce("Ranking/Prefab/Ranking_Msg_ChangeError", () => Notice<Warning_Confirm>("Ranking_Msg_ChangeError", "The exchange failed.", "Button_RankingOK", "ClickCancel"));
			RegisterOnce("Ranking/Prefab/Ranking_Msg_LikeError", () => Notice<Warning_Confirm>("Ranking_Msg_LikeError", "You do not have enough likes.", "Button_RankingOK", "ClickCancel"));
		}

		// Registers what make builds under path unless a prefab with content is registered there (an unregistered
		// path loads a blank placeholder: no components but its transform, no children).
		static void RegisterOnce(string path, System.Func<GameObject> make)
		{
			GameObject current = Resources.Load(path) as GameObject;
			if (current != null && (current.transform.childCount > 0 || current.GetComponents<Component>().Length > 1))
				return;
			GameObject prefab = make();
			prefab.name = path.Substring(path.LastIndexOf('/') + 1);
			Resources.Register(path, prefab);
		}

		// A popup with a text and one button whose script closes it, in front of the ranking window it may come over.
		static GameObject Notice<T>(string name, string text, string buttonName, string method) where T : MonoBehaviour
		{
			GameObject root = Runtime.NewPrefab(name);
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 960f);
			Text("Text_Notice", root.transform, text);
			Button<T>(buttonName, root.transform, method);
			SetLayer(root, GuiLayer);
			return root;
		}

		// Like_success / Like_error: closed by Button_LikeOK (CloseButton destroys its parent).
		static GameObject LikeNotice(string name, string text)
		{
			return Notice<CloseButton>(name, text, "Button_LikeOK", "ClickButton");
		}

		// Warning_FriendDelete: the friend's name and OK (friend_add.php mode=del) / Cancel.
		static GameObject FriendDeleteWarning(string name, string layer)
		{
			GameObject root = Runtime.NewPrefab(name);
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 980f);
			Warning_FriendDelete warning = root.AddComponent<Warning_FriendDelete>();
			warning.LabelFriendName = Text("LabelFriendName", root.transform);
			warning.ButtonOK = PlainButton("Button_FriendDeleteOK", root.transform, new Vector3(-60f, -80f, 0f));
			warning.ButtonCancel = PlainButton("Button_FriendDeleteCancel", root.transform, new Vector3(60f, -80f, 0f));
			SetLayer(root, layer);
			return root;
		}

		// ---- Guestbook ----

		// The guestbook's board on the island (PlayerManager and FriendMapManager place it): MessageButton opens
		// the guestbook when the board or its new-message badge is tapped. Placed after user.php, it also carries the
		// e-mail event's check, Reg_Normetec, which reads the loaded date (PlayerManager.today) on "Level" only.
		static GameObject TownMessage()
		{
			GameObject board = Runtime.NewPrefab("TownMessage");
			board.transform.position = TownMessagePosition;
			board.AddComponent<Reg_Normetec>();
			MessageButton button = board.AddComponent<MessageButton>();
			Box(board, new Vector3(30, 30, 30));
			GameObject badge = Text("NewMsg", board.transform, "New message!").gameObject;
			badge.transform.localPosition = new Vector3(0f, 30f, 0f);
			Box(badge, new Vector3(15, 15, 15));
			button.newMsg = badge;
			return board;
		}

		// The guestbook window (Message): the list (a scroll list the window instantiates, filled with copies of
		// one list item), "no message", the text field with its post button, and close.
		static GameObject Guestbook()
		{
			GameObject root = Runtime.NewPrefab("Message");
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 980f);
			MessageInquire inquire = Serialized(root.AddComponent<MessageInquire>());

			// The field shows what is typed in its label, which messagePost reads.
			inquire.uiTextField = Field("TextField_Message", root.transform);
			inquire.uiTextField.transform.localPosition = new Vector3(0f, -200f, 0f);
			inquire.msgText = Text("Text_Message", inquire.uiTextField.transform);
			inquire.noMessage = Text("NoMessage", root.transform, "No messages yet.").gameObject;

			UIButton post = Button("Button_MessagePost", root.transform, inquire, "messagePost");
			post.transform.localPosition = new Vector3(250f, -200f, 0f);
			Button<MessageButtonClose>("Button_MessageClose", root.transform, "ClickButton").transform.localPosition = new Vector3(300f, 250f, 0f);

			GameObject scroll = Runtime.NewPrefab("MessageScroll");
			scroll.transform.position = root.transform.position + new Vector3(0f, 0f, -1f);
			inquire.uiScrollList = scroll.AddComponent<UIScrollList>();
			inquire.uiLC = MessageItem();
			SetLayer(root, GuiLayer);
			return root;
		}

		// One guestbook entry (tag "MessageLIC"): MessageBox (Message) with the texts, the writer's picture and
		// the delete and visit buttons (MessageButtons calls Message's handler); add-friend is never shown.
		static UIListItemContainer MessageItem()
		{
			GameObject item = Runtime.NewPrefab("MessageLIC");
			item.tag = "MessageLIC";
			UIListItemContainer container = item.AddComponent<UIListItemContainer>();
			GameObject box = Obj("MessageBox", item.transform);
			Message message = Serialized(box.AddComponent<Message>());
			message.messageText = Text("MessageText", box.transform);
			message.nameText = Text("NameText", box.transform);
			message.dateText = Text("DateText", box.transform);
			FriendPic pic = Serialized(Obj("FriendPic", box.transform).AddComponent<FriendPic>());
			pic.gtexture = Picture("Texture", pic.transform);
			message.buttonDelMsg = Button<MessageButtons>("ButtonDelMsg", box.transform, "ButtonDel").gameObject;
			message.buttonDelMsg.transform.localPosition = new Vector3(200f, 0f, 0f);
			message.buttonVisit = Button<MessageButtons>("ButtonVisitMsg", box.transform, "ButtonVisit").gameObject;
			message.buttonVisit.transform.localPosition = new Vector3(250f, 0f, 0f);
			message.buttonAddFri = Obj("ButtonAddFri", box.transform);
			message.loading_icon = LoadingIcon();
			message.panel = LoadingPanel();
			SetLayer(item, GuiLayer);
			return container;
		}

		// ---- Likes and ranking ----

		// The ranking window: the all / friends / likes-for-cash tabs (each a Ranking_Check; the all tab loads
		// at start), month and year buttons (Date_Rank), my card (My_Info) and the three exchange offers.
		static GameObject RankingWindow()
		{
			GameObject root = Runtime.NewPrefab("Ranking_Window");
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 970f);

			UIScrollList scroll = Obj("RankScroll", root.transform).AddComponent<UIScrollList>();
			GameObject allRank = Obj("AllRank", root.transform);
			GameObject friendRank = Obj("FriendRank", root.transform);
			GameObject cashTrade = Obj("Cash_Trade", root.transform);
			GameObject allRankBtn = Obj("AllRankOn", root.transform);
			GameObject friendRankBtn = Obj("FriendRankOn", root.transform);
			GameObject cashTradeBtn = Obj("CashTradeOn", root.transform);

			// My card: my nickname, level, rank and likes.
			GameObject myInfo = Obj("My_Info", root.transform);
			myInfo.transform.localPosition = new Vector3(-250f, 200f, 0f);
			Myinfo_Load my = Serialized(myInfo.AddComponent<Myinfo_Load>());
			my.id = Text("MyId", myInfo.transform);
			my.level = Text("MyLevel", myInfo.transform);
			my.rank = Text("MyRank", myInfo.transform);
			my.favcount = Text("MyLikeCount", myInfo.transform);
			my.gtexture = Picture("MyPicture", myInfo.transform);

			string[] tabs = { "All_Ranking_Button", "Friend_Ranking_Button", "CashTrade_Button" };
			string[] handlers = { "AllRankingCheck", "FriendRankingCheck", "CashTrade" };
			for (int i = 0; i < tabs.Length; i++)
			{
				Ranking_Check check = Button<Ranking_Check>(tabs[i], root.transform, handlers[i]);
				check.transform.localPosition = new Vector3(-150f + 150f * i, 280f, 0f);
				check.ScrollList = scroll;
				check.AllRank = allRank;
				check.FriendRank = friendRank;
				check.Cash_Trade = cashTrade;
				check.AllRankBtn = allRankBtn;
				check.FriendRankBtn = friendRankBtn;
				check.CashTradeBtn = cashTradeBtn;
				check.AYearly = Obj("AYearly", allRank.transform);
				check.FYearly = Obj("FYearly", friendRank.transform);
				check.id = my.id;
				check.level = my.level;
				check.rank = my.rank;
				check.favcount = my.favcount;
				check.gtexture = my.gtexture;
			}

			DateButtons(allRank.transform, "MonthButton", "AllMonth", "YearButton", "AllYear");
			DateButtons(friendRank.transform, "FriendMonthButton", "FriendMonth", "FriendYearButton", "FriendYear");

			// The offers: 30 likes for 2 cash, 60 for 5, 120 for 12 (the first is found by name, C300Btn).
			string[] offers = { "C300Btn", "C500Btn", "C1000Btn" };
			string[] checks = { "Check_300", "Check_500", "Check_1000" };
			for (int i = 0; i < offers.Length; i++)
				Button<CashTrade>(offers[i], cashTrade.transform, checks[i]).transform.localPosition = new Vector3(-150f + 150f * i, 0f, 0f);

			Button<Warning_Confirm>("Button_RankingClose", root.transform, "ClickCancel").transform.localPosition = new Vector3(300f, 280f, 0f);
			SetLayer(root, GuiLayer);
			return root;
		}

		// A tab's month and year buttons and the two marks they switch.
		static void DateButtons(Transform tab, string month, string monthHandler, string year, string yearHandler)
		{
			GameObject monthly = Obj(month + "_On", tab);
			GameObject yearly = Obj(year + "_On", tab);
			Date_Rank m = Button<Date_Rank>(month, tab, monthHandler);
			m.transform.localPosition = new Vector3(200f, 220f, 0f);
			Date_Rank y = Button<Date_Rank>(year, tab, yearHandler);
			y.transform.localPosition = new Vector3(260f, 220f, 0f);
			m.Monthly = y.Monthly = monthly;
			m.Yearly = y.Yearly = yearly;
		}

		// One ranking entry (ItemContainer with its RankCard): medals for the first three, texts and picture.
		static GameObject RankCard()
		{
			GameObject item = Runtime.NewPrefab("ItemContainer");
			item.AddComponent<UIListItemContainer>();
			GameObject card = Obj("RankCard", item.transform);
			RankCard_Init init = Serialized(card.AddComponent<RankCard_Init>());
			init.firstBG = Obj("FirstBG", card.transform).AddComponent<Sprite>();
			init.secondBG = Obj("SecondBG", card.transform).AddComponent<Sprite>();
			init.thirdBG = Obj("ThirdBG", card.transform).AddComponent<Sprite>();
			init.favCount = Text("FavCount", card.transform);
			init.id = Text("Id", card.transform);
			init.lv = Text("Lv", card.transform);
			init.rank = Text("Rank", card.transform);
			init.PicObject = Picture("Picture", card.transform);
			SetLayer(item, GuiLayer);
			return item;
		}

		// The likes-for-cash question: the message on the window's Ranking_CashTrade_JustFinish; its OK button's
		// own one reads the offer from it and exchanges.
		static GameObject ChangeQuestion()
		{
			GameObject root = Runtime.NewPrefab("Ranking_ChangeQuestion");
			root.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 960f);
			Ranking_CashTrade_JustFinish question = root.AddComponent<Ranking_CashTrade_JustFinish>();
			question.msgText = Text("Text_Question", root.transform);
			Button<Ranking_CashTrade_JustFinish>("Button_ChangeOK", root.transform, "ClickButton");
			Button<Warning_Confirm>("Button_ChangeCancel", root.transform, "ClickCancel").transform.localPosition = new Vector3(80f, 0f, 0f);
			SetLayer(root, GuiLayer);
			return root;
		}

		// ---- Shared small prefabs ----

		// The loading icon and the input-blocking panel the social controls put up while they wait.
		public static GameObject LoadingIcon()
		{
			GameObject icon = Runtime.NewPrefab("Icon_Loading");
			icon.AddComponent<Sprite>();
			return icon;
		}

		public static GameObject LoadingPanel()
		{
			GameObject panel = Runtime.NewPrefab("Panel");
			Picture("Cube", panel.transform);
			return panel;
		}
	}
}
