/*
 * Localizes an object's labels once, at startup. Start reads the player's country code from the
 * UID_Info component on the scene object named "UID". That code picks one of two string tables,
 * ENG or CHN. Within the chosen table, this object's own name is compared against a long list of
 * prefab and scene object names, and a match writes fixed strings into some of the SpriteText
 * slots wired in the inspector. Any other country code, or a name that no test matches, leaves
 * every label as it was authored. Because the work runs only in Start, the texts are not refreshed
 * if the country value changes later.
 */
using UnityEngine;

public class WarningLocaleController : MonoBehaviour {
	/// <summary>
	/// Label slots filled by name match. Each branch writes only the slots it names; the most any
	/// block uses is six, in the CHN purchase panel. Every slot a matching block writes must be
	/// assigned on that object in the inspector, or Start throws at that assignment.
	/// </summary>
	public SpriteText Text01;
	public SpriteText Text02;
	public SpriteText Text03;
	public SpriteText Text04;
	public SpriteText Text05;
	public SpriteText Text06;
	public SpriteText Text07;
	public SpriteText Text08;
	public SpriteText Text09;
	public SpriteText Text10;

	/// <summary>
	/// Country code copied once from UID_Info; it is only read inside Start and decides which of
	/// the two string tables applies.
	/// </summary>
	string MyCountry;
	// Use this for initialization
	void Start () {
		// Requires an active object named exactly "UID" that carries a UID_Info component when
		// Start runs. GameObject.Find returns null otherwise, and the chained GetComponent call
		// then throws before any label is set.
		MyCountry = GameObject.Find ("UID").GetComponent<UID_Info>().Country;
		// String == is an ordinal, case-sensitive comparison, so only the exact codes "ENG" and
		// "CHN" select a table; "eng" or any other value skips both branches.
		if(MyCountry == "ENG")
		{
			// Each test below is a separate if, so every name is checked in turn. The tests
			// compare for exact equality, so an object's name selects its own block and no other,
			// and renaming a prefab or scene object silently stops its localization.
			if( this.gameObject.name == "Name_Catherine" )
			{
				Text01.Text = "Catherine";
			}
			if( this.gameObject.name == "Name_Duff" )
			{
				Text01.Text = "Duff";
			}
			if( this.gameObject.name == "Name_Luci" )
			{
				Text01.Text = "Luci";
			}
			if( this.gameObject.name == "Name_Philip" )
			{
				Text01.Text = "Philip";
			}
			
			
			// Unity appends "(Clone)" to instantiated copies, so names with that suffix match
			// prefabs spawned at run time. For example, a spawned "Warning_NotReady" prefab is
			// named "Warning_NotReady(Clone)" and lands here.
			if( this.gameObject.name == "Warning_NotReady(Clone)" )
			{
				Text01.Text = "Please specify the quantity of departure.";
			}
			
			
			// This dialog needs both Text01 and Text02 assigned: one slot holds the question and
			// the other holds the cost note.
			if( this.gameObject.name == "Warning_FishGame_BoatBuy(Clone)" )
			{
				Text01.Text = "With which goods\nwould you like to purchase the yacht?";
				Text02.Text = "Note: The cost will be deducted\nonce the purchase is complete.";
			}
			if( this.gameObject.name == "Warning_FishGame_BoatUpgrade(Clone)" )
			{
				Text01.Text = "When you upgrade the yacht,\nthe chances of catching larger fish will be higher.\nWould you like to upgrade the yacht?";
			}
			if( this.gameObject.name == "Warning_FishGame_BuyFloat(Clone)" )
			{
				// The concatenation builds one string with explicit newlines, so the line breaks
				// come from the string itself and not from wrapping.
				Text01.Text = "You need earthworms to go fishing.\n"
					+ "Would you like to\n"
					+ "purchase 7 earthworms for 5 cash?";
			}
			if( this.gameObject.name == "Warning_FishGame_BuyOk(Clone)" )
			{
				Text01.Text = "You have purchased a yacht.";
			}
			if( this.gameObject.name == "Warning_FishGame_EnoughLevel(Clone)" )
			{
				Text01.Text = "The yacht can be purchased at level 6 or higher.";
			}
			if( this.gameObject.name == "Warning_FishGame_EnoughMoney(Clone)" )
			{
				Text01.Text = "You have insufficient funds to purchase a yacht.";
			}
			// Heading and retry hint go to two separate slots, so this prefab must have Text01 and
			// Text02 wired.
			if( this.gameObject.name == "Warning_FishGame_TitleSetError(Clone)" )
			{
				Text01.Text = "Failed to set an achievement.";
				Text02.Text = "Please try again.";
			}
			if( this.gameObject.name == "Warning_FishGame_UpgradeOk(Clone)" )
			{
				Text01.Text = "Yacht has been upgraded.";
			}
		
			
			
			if( this.gameObject.name == "Mission_error_level(Clone)" )
			{
				Text01.Text = "You can receive missions at level 6 and higher.";
			}
			
			if( this.gameObject.name == "Quest_error_level(Clone)" )
			{
				Text01.Text = "There are currently no quests available.";
			}
			
			// Three slots are written here, so this prefab needs Text01 through Text03 assigned.
			if( this.gameObject.name == "Request_error_level(Clone)" )
			{
				Text01.Text = "There are no friend requests.";
				Text02.Text = "Do you want to try adding a new friend?";
				Text03.Text = "Pressing [OK] will open the friends window.";
			}
			
			if( this.gameObject.name == "Warning_Panel_Warehouse(Clone)" )
			{
				Text01.Text = "Build a warehouse.";
			}
			if( this.gameObject.name == "Warning_Panel_Fish(Clone)" )
			{
				Text01.Text = "Not enough fish";
			}
			if( this.gameObject.name == "Warning_Panel_Imm(Clone)" )
			{
				Text01.Text = "Are you sure you want to complete now?";
			}
			if( this.gameObject.name == "Warning_Liner_Question(Clone)" )
			{
				Text01.Text = "you will not be able to receive any achievements.\n"
					+ "You cannot proceed \n"
					+ "with the game until the next cruise ship arrives.\n"
					+ "Are you sure you want to quit?";
			}
			if( this.gameObject.name == "Warning_Expand(Clone)" )
			{
				Text01.Text = "Do you want to expand\nthe selection area?";
			}
			
			
			// Several mission and panel errors below share the same wording but are distinct
			// prefabs, so each name keeps its own test.
			if( this.gameObject.name == "Mission_Error_EnoughCash(Clone)" )
			{
				Text01.Text = "Not enough cash.";
			}
			if( this.gameObject.name == "Mission_Error_EnoughSuccessCount(Clone)" )
			{
				Text01.Text = "Not enough number of completions.\n"
					+ "Check the number of completions.";
			}
			if( this.gameObject.name == "Mission_Error_NoMission(Clone)" )
			{
				Text01.Text = "No new missions.";
			}
			if( this.gameObject.name == "Mission_Error_Server(Clone)" )
			{
				Text01.Text = "A server error has occurred. Please try again.";
			}
			if( this.gameObject.name == "Mission_New_Message(Clone)" )
			{
				Text01.Text = "You have received a new mission. \n"
					+ "Check the mission page.";
			}
			
			if( this.gameObject.name == "Warning_Panel_Cash(Clone)" || this.gameObject.name == "Warning_Panel_Cash(Clone)")
			{
				Text01.Text = "Not enough cash.";
			}
			
			// Two different prefab names share one message, so spawning either
			// "Warning_Panel_Coin" or "Warning_Coin" sets the same "Not enough coins." text.
			if( this.gameObject.name == "Warning_Panel_Coin(Clone)" || this.gameObject.name == "Warning_Coin(Clone)" )
			{
				Text01.Text = "Not enough coins.";
			}
			
			if( this.gameObject.name == "Warning_Panel_Level(Clone)" )
			{
				Text01.Text = "You need to be a higher level.";
			}
			
			
			if( this.gameObject.name == "Ranking_ConnError(Clone)" )
			{
				Text01.Text = "A server error has occurred. Please try again.";
			}
			
			if( this.gameObject.name == "Ranking_Msg_ChangeError(Clone)" )
			{
				Text01.Text = "Failed to exchange. Please try again later.";
			}
			
			if( this.gameObject.name == "Ranking_Msg_ChangeSuccess(Clone)" )
			{
				Text01.Text = "Exchange successful.";
			}
			
			if( this.gameObject.name == "Ranking_Msg_LikeError(Clone)" )
			{
				Text01.Text = "Not enough likes.";
			}
			
			// Five slots are written here: three for the failure message and two for the monthly
			// reset note. This prefab must have Text01 through Text05 assigned.
			if( this.gameObject.name == "Ranking_SearchFail(Clone)" )
			{
				Text01.Text = "Failed to retrieve the rankings!";
				Text02.Text = "No stored information or no added friends.";
				Text03.Text = "Please try again later.";
				
				Text04.Text = "Monthly rankings are reset";
				Text05.Text = "on the first day of every month.";
			}
			
			
			if( this.gameObject.name == "xmas_error(Clone)" )
			{
				Text01.Text = "You cannot install any more today.\n"
					+ "Continue tomorrow.";
			}
			
			if( this.gameObject.name == "xmas_error1(Clone)" )
			{
				Text01.Text = "The event has ended.";
			}
			
			if( this.gameObject.name == "Warning_FriendAdd(Clone)" )
			{
				Text01.Text = "Friend request sent";
			}
			// Both delete dialogs get the same heading; Text02 receives only a prefix, so any
			// friend name after it has to come from elsewhere.
			if( this.gameObject.name == "Warning_FriendDelete(Clone)" || this.gameObject.name == "Warning_FriendDeleteFriend(Clone)")
			{
				Text01.Text = "Delete friend?";
				Text02.Text = "friends town : ";
			}
			
			if( this.gameObject.name == "Like_success(Clone)" )
			{
				Text01.Text = "'like' successful.";
			}
			if( this.gameObject.name == "Like_error(Clone)" )
			{
				Text01.Text = "You can not Like any more today.";
				Text02.Text = "The Like count is reset every day at next Day";
			}
			// Reward tiers are written as fixed text, so changing the actual rewards also needs
			// these strings edited by hand.
			if( this.gameObject.name == "InfoWindow(Clone)" )
			{
				Text01.Text = "1st : 10cash\n"
					+ "2nd : 5cash\n"
					+ "3rd : 3cash";
				Text02.Text = "Top 10% : 10Like\nTop 30% : 5Like";
			}
			
			if( this.gameObject.name == "UIRight_Base_Deco(Clone)" )
			{
				Text01.Text = "Road / Decoration";
			}
			if( this.gameObject.name == "UIRight_Base_Expand(Clone)" )
			{
				Text01.Text = "Storage";
			}
			// Text02 is set to an empty string, which blanks whatever the prefab carried in that
			// slot for the ENG table.
			if( this.gameObject.name == "UIRight_Base_Factory(Clone)" )
			{
				Text01.Text = "Factory";
				Text02.Text = "";
			}
			if( this.gameObject.name == "UIRight_Base_House(Clone)" )
			{
				Text01.Text = "House / Facilities";
				Text02.Text = "";
			}
			if( this.gameObject.name == "UIRight_Base_Ship(Clone)" )
			{
				Text01.Text = "Ship";
			}
			
			
			if( this.gameObject.name == "MiniGame(Clone)" )
			{
				Text01.Text = "Duff, Catherine, and Luci are waiting to attract tourists.\n"
					+ "Press the START button to begin.";
			}
			
			
			
			if( this.gameObject.name == "Warning_EnoughCoin(Clone)" )
			{
				Text01.Text = "You do not have enough.";
				Text02.Text = "Check how many you currently have.";
			}
			if( this.gameObject.name == "Warning_Error(Clone)" )
			{
				Text01.Text = "A server error has occurred. Please try again.";
			}
			if( this.gameObject.name == "ShipInfo(Clone)" )
			{
				Text01.Text = "Move the boat by touching an empty space.\nNext, press the Fishing button to start fishing!";
			}
			
			// Names without "(Clone)" match objects that keep their authored names, such as
			// objects placed in a scene or children inside a prefab, rather than the spawned root.
			if( this.gameObject.name == "Warning_FriendAccept" )
			{
				Text01.Text = "Added to friend list";
			}
			
			if( this.gameObject.name == "Warning_FriendReject" )
			{
				Text01.Text = "Friend request declined";
			}
			
			
			if( this.gameObject.name == "InfoMessage" )
			{
				Text01.Text = "has sent you a friend request";
			}
			
			if( this.gameObject.name == "NoFriendsTest" )
			{
				Text01.Text = "no search result";
			}
			
			if( this.gameObject.name == "Warning_TradeOK(Clone)" )
			{
				Text01.Text = "The trade ships have been sent successfully.";
			}
			
			// Text02 is cleared so that only the two-line button caption in Text01 shows.
			if( this.gameObject.name == "Button_Trade" )
			{
				Text01.Text = "Send\nship";
				Text02.Text = "";
			}
			
			if( this.gameObject.name == "DuffName" )
			{
				Text01.Text = "Duff";
			}
			
			if( this.gameObject.name == "Trade_rateText" )
			{
				Text01.Text = "Rate of the day";
			}
			
			if( this.gameObject.name == "Trade_start_text" )
			{
				Text01.Text = "Trade ship";
			}
			if( this.gameObject.name == "Trade_finish_text" )
			{
				Text01.Text = "Finish Now";
			}
			if( this.gameObject.name == "Trade_remainTimeText" )
			{
				Text01.Text = "Remain Time";
			}
			
			// This panel fills four slots (name, speech, level requirement, yacht requirement), so
			// Text01 through Text04 must be assigned.
			if( this.gameObject.name == "UI_FishGame_MainBuy(Clone)" )
			{
				Text01.Text = "Luci";
				Text02.Text = "Mayor! Lucy wants to go sea fishing!\n"
					+ "If I catch fish,\n"
					+ "it may also help the village!";
				Text03.Text = "The yacht can be purchased\n"
					+ "at level 6 or higher.";
				Text04.Text = "You need a yacht to go fishing.";
			}
			
			if( this.gameObject.name == "Tutorial_Start(Clone)" )
			{
				Text01.Text = "Welcome to the Ocean Day.\n"
					+ "\n"
					+ "You have been appointed as Mayor and will ve running the port from now on.\n"
					+ "\n"
					+ "Begin the tutorial.";
			}
			
			if( this.gameObject.name == "Tutourial_End(Clone)" )
			{
				Text01.Text = "Good job!\n"
					+ "\n"
					+ "You have completed all the tutorials.";
			}
			
			if( this.gameObject.name == "Tab_Fish(Clone)" )
			{
				Text01.Text = "The largest fish I caught.";
			}
			
			if( this.gameObject.name == "Text_infomyrank" )
			{
				Text01.Text = "My Rank:";
			}
			
			if( this.gameObject.name == "Warning_Congratration(Clone)" )
			{
				Text01.Text = "The trade ships have come back.";
			}
			
			// Fish labels share one object name, so the species is chosen from the parent's name
			// instead. The object must have a parent, because transform.parent is dereferenced
			// directly.
			if( this.gameObject.name == "FishingName" )
			{
				// The else-if chain stops at the first parent name that matches. For example, a
				// label under "DaeGu01(Clone)" gets "Cod". A parent name not in the chain leaves
				// Text01 unchanged.
				if( this.gameObject.transform.parent.name == "Shrimp01(Clone)" )
				{
					Text01.Text = "Shrimp";
				}
				else if( this.gameObject.transform.parent.name == "Saury01(Clone)" )
				{
					Text01.Text = "Saury";
				}
				else if( this.gameObject.transform.parent.name == "Anchovy01(Clone)" )
				{
					Text01.Text = "Anchovy";
				}
				else if( this.gameObject.transform.parent.name == "DaeGu01(Clone)" )
				{
					Text01.Text = "Cod";
				}
				else if( this.gameObject.transform.parent.name == "Flatfish01(Clone)" )
				{
					Text01.Text = "Flatfish";
				}
				else if( this.gameObject.transform.parent.name == "Mackerel01(Clone)" )
				{
					Text01.Text = "Mackerel";
				}
				else if( this.gameObject.transform.parent.name == "Sqiud01(Clone)" )
				{
					Text01.Text = "Squid";
				}
				else if( this.gameObject.transform.parent.name == "Cero01(Clone)" )
				{
					Text01.Text = "Spanish Mackerel";
				}
				else if( this.gameObject.transform.parent.name == "JapaneseIceFish01(Clone)" )
				{
					Text01.Text = "Icefish";
				}
				else if( this.gameObject.transform.parent.name == "MyeongTaeFish01(Clone)" )
				{
					Text01.Text = "Pollack";
				}
				else if( this.gameObject.transform.parent.name == "Crayfish01(Clone)" )
				{
					Text01.Text = "Prawn";
				}
				else if( this.gameObject.transform.parent.name == "KingCrab01(Clone)" )
				{
					Text01.Text = "King Crab";
				}
				else if( this.gameObject.transform.parent.name == "SalMon01(Clone)" )
				{
					Text01.Text = "Salmon";
				}
				else if( this.gameObject.transform.parent.name == "CutlassFish01(Clone)" )
				{
					Text01.Text = "Hairtail";
				}
				else if( this.gameObject.transform.parent.name == "Juldom01(Clone)" )
				{
					Text01.Text = "Boarfish";
				}
				else if( this.gameObject.transform.parent.name == "GaoriFish01(Clone)" )
				{
					Text01.Text = "Ray";
				}
			}
			
			
			// Later tests still run after a fish label is set, but an object named "FishingName"
			// matches none of them.
			if( this.gameObject.name == "Text_Description_ProductBase" )
			{
				Text01.Text = "Catches\nof this species";
			}
			
			if( this.gameObject.name == "XmasBoxText" )
			{
				Text01.Text = "Congratulations";
			}
			if( this.gameObject.name == "SelectText" )
			{
				Text01.Text = "Select Levelup Reward";
			}
			
			
			// In the ENG table each price sits on its own object named by quantity, so every
			// purchase button carries its own controller and uses only Text01.
			if( this.gameObject.name == "Purchase_10" )
			{
				Text01.Text = "0.99$";
			}
			if( this.gameObject.name == "Purchase_30" )
			{
				Text01.Text = "2.99$";
			}
			if( this.gameObject.name == "Purchase_50" )
			{
				Text01.Text = "4.99$";
			}
			if( this.gameObject.name == "Purchase_100" )
			{
				Text01.Text = "9.99$";
			}
			if( this.gameObject.name == "Purchase_200" )
			{
				Text01.Text = "19.99$";
			}
			if( this.gameObject.name == "Purchase_500" )
			{
				Text01.Text = "49.99$";
			}
			
			// This is the scene-named counterpart of "Like_success(Clone)" above; both are needed
			// because the spawned and the placed object carry different names.
			if( this.gameObject.name == "Like_success" )
			{
				Text01.Text = "like successful.";
			}
			if( this.gameObject.name == "Like_error" )
			{
				Text01.Text = "You can not Like any more today.";
				Text02.Text = "The Like count is reset every day at next day";
			}
		
			// Scene object name, with no clone suffix, so this matches only an object that keeps
			// this exact name.
			if( this.gameObject.name == "WarningVersion" )
			{
				Text01.Text = "Update is available\nPlease update";
			}

			// Both reload windows share one prompt, chosen by either of two spawned names.
			if( this.gameObject.name == "Reload_Level_Window(Clone)" || this.gameObject.name == "Reload_LevelFriend_Window(Clone)" )
			{
				Text01.Text = "server is busy\n\nreconnect to server?";
			}
		}
		else if(MyCountry == "CHN")
		{
			if( this.gameObject.name == "Name_Catherine" )
			{
				Text01.Text = "Catherine";
			}
			if( this.gameObject.name == "Name_Duff" )
			{
				Text01.Text = "Duff";
			}
			if( this.gameObject.name == "Name_Luci" )
			{
				Text01.Text = "Luci";
			}
			if( this.gameObject.name == "Name_Philip" )
			{
				Text01.Text = "Philip";
			}
			
			
			// As in the ENG table, this dialog writes both Text01 and Text02.
			if( this.gameObject.name == "Warning_FishGame_BoatBuy(Clone)" )
			{
				Text01.Text = "什么方法买快艇？";
				Text02.Text = "参考：购物完成时立刻减掉购物费用";
			}
			if( this.gameObject.name == "Warning_FishGame_BoatUpgrade(Clone)" )
			{
				Text01.Text = "如果升级快艇的话，机会提升钓大鱼.你要升级吗？";
			}
			if( this.gameObject.name == "Warning_FishGame_BuyFloat(Clone)" )
			{
				Text01.Text = "为了钓鱼，需要钓饵\n"
					+ "用5现金，买7个钓饵吗？";
			}
			if( this.gameObject.name == "Warning_FishGame_BuyOk(Clone)" )
			{
				Text01.Text = "买了快艇";
			}
			if( this.gameObject.name == "Warning_FishGame_EnoughLevel(Clone)" )
			{
				Text01.Text = "达到等级6可以买快艇";
			}
			if( this.gameObject.name == "Warning_FishGame_EnoughMoney(Clone)" )
			{
				Text01.Text = "想买快艇，但是不够钱";
			}
			if( this.gameObject.name == "Warning_FishGame_TitleSetError(Clone)" )
			{
				Text01.Text = "失败业绩设定";
				Text02.Text = "再尝试一下";
			}
			if( this.gameObject.name == "Warning_FishGame_UpgradeOk(Clone)" )
			{
				Text01.Text = "快艇完成了等级";
			}
			
			if( this.gameObject.name == "Mission_error_level(Clone)" )
			{
				Text01.Text = "达到等级6可以收到任务";
			}
			
			if( this.gameObject.name == "Quest_error_level(Clone)" )
			{
				Text01.Text = "现在没有可用的任务";
			}
			
			// Three slots are written, matching the ENG layout for this prefab.
			if( this.gameObject.name == "Request_error_level(Clone)" )
			{
				Text01.Text = "没收到好友邀请的信息";
				Text02.Text = "你尝试加朋友。";
				Text03.Text = "按‘确认’打开朋友菜单";
			}
			
			if( this.gameObject.name == "Warning_Panel_Warehouse(Clone)" )
			{
				Text01.Text = "请建设创库";
			}
			if( this.gameObject.name == "Warning_Panel_Fish(Clone)" )
			{
				Text01.Text = "鱼不足";
			}
			if( this.gameObject.name == "Warning_Panel_Imm(Clone)" )
			{
				Text01.Text = "现在要完成吗？";
			}
			if( this.gameObject.name == "Warning_Liner_Question(Clone)" )
			{
				Text01.Text = "现在结束小游戏的话，不能收到奖励\n"
					+ "下次请坐客轮来 不能进行游戏\n"
					+ "真的结束吗？";
			}
			if( this.gameObject.name == "Warning_Expand(Clone)" )
			{
				Text01.Text = "你扩张选择地区吗？";
			}
			
			
			if( this.gameObject.name == "Mission_Error_EnoughCash(Clone)" )
			{
				Text01.Text = "不足钱币";
			}
			if( this.gameObject.name == "Mission_Error_EnoughSuccessCount(Clone)" )
			{
				Text01.Text = "不够完成的次数。\n"
					+ "请确认完成次数";
			}
			if( this.gameObject.name == "Mission_Error_NoMission(Clone)" )
			{
				Text01.Text = "现在可能的任务没有";
			}
			if( this.gameObject.name == "Mission_Error_Server(Clone)" )
			{
				Text01.Text = "服务器发生错误.请重新开始";
			}
			if( this.gameObject.name == "Mission_New_Message(Clone)" )
			{
				Text01.Text = "你收到新的任务.确认任务菜单";
			}
			
			if( this.gameObject.name == "Warning_Panel_Cash(Clone)" )
			{
				Text01.Text = "不足钱币";
			}
			
			if( this.gameObject.name == "Warning_Panel_Coin(Clone)" || this.gameObject.name == "Warning_Coin(Clone)")
			{
				Text01.Text = "硬币不足";
			}
			
			if( this.gameObject.name == "Warning_Panel_Level(Clone)" )
			{
				Text01.Text = "不过等级";
			}
			
			
			if( this.gameObject.name == "Ranking_ConnError(Clone)" )
			{
				Text01.Text = "服务器发生错误.请重新开始.";
			}
			
			if( this.gameObject.name == "Ranking_Msg_ChangeError(Clone)" )
			{
				Text01.Text = "失败交换.暂停后重试一下.";
			}
			
			if( this.gameObject.name == "Ranking_Msg_ChangeSuccess(Clone)" )
			{
				Text01.Text = "成功交换";
			}
			
			if( this.gameObject.name == "Ranking_Msg_LikeError(Clone)" )
			{
				Text01.Text = "不足‘like'";
			}

			// Five slots are written, so Text01 through Text05 must be assigned on this prefab, as
			// for the ENG table.
			if( this.gameObject.name == "Ranking_SearchFail(Clone)" )
			{
				Text01.Text = "失败调查排行";
				Text02.Text = "没有信息或者没有加的朋友";
				Text03.Text = "暂停时重试一下";
				
				Text04.Text = "每月1号初始月间排行";
				Text05.Text = "每年1月1号初始年排行";
			}

			
			if( this.gameObject.name == "xmas_error(Clone)" )
			{
				Text01.Text = "今天不再能安装. 明天再试一下";
			}
			
			if( this.gameObject.name == "xmas_error1(Clone)" )
			{
				Text01.Text = "已结束的促销活动";
			}
			
			if( this.gameObject.name == "Warning_FriendAdd(Clone)" )
			{
				Text01.Text = "已发邀请";
			}
			// Here Text02 is cleared rather than given a prefix, so the two tables leave that slot
			// in different states.
			if( this.gameObject.name == "Warning_FriendDelete(Clone)" || this.gameObject.name == "Warning_FriendDeleteFriend(Clone)")
			{
				Text01.Text = "删除好友？";
				Text02.Text = "";
			}
			
			if( this.gameObject.name == "Like_success(Clone)" )
			{
				Text01.Text = "你已成功了'like'";
			}
			if( this.gameObject.name == "Like_error(Clone)" )
			{
				Text01.Text = "今天不再能‘like'";
				Text02.Text = "每天0点初始’like'的数";
			}
			// Only rank labels are written in this table; no reward amounts follow the colons.
			if( this.gameObject.name == "InfoWindow(Clone)" )
			{
				Text01.Text = "第1名 : \n"
					+ "第2名 : \n"
					+ "第3名 : ";
				Text02.Text = "排名10% : \n"
					+ "排名30%: ";
			}
			
			if( this.gameObject.name == "UIRight_Base_Deco(Clone)" )
			{
				Text01.Text = "在道路/装饰";
			}
			if( this.gameObject.name == "UIRight_Base_Expand(Clone)" )
			{
				Text01.Text = "仓库";
			}
			// Unlike the ENG table, which blanks Text02 for this panel, the CHN table fills it, so
			// Text02 must be assigned for this table.
			if( this.gameObject.name == "UIRight_Base_Factory(Clone)" )
			{
				Text01.Text = "生产设施";
				Text02.Text = "只能建在公路周边";
			}
			if( this.gameObject.name == "UIRight_Base_House(Clone)" )
			{
				Text01.Text = "住宅/辅助设备";
				Text02.Text = "只能建在公路周边";
			}
			if( this.gameObject.name == "UIRight_Base_Ship(Clone)" )
			{
				Text01.Text = "船舶";
			}
			
			
			if( this.gameObject.name == "MiniGame(Clone)" )
			{
				Text01.Text = "为了吸引旅游者，达夫，凯瑟琳，露西等待. 按‘开始’的按钮的话就开始";
			}
			
			
			
			if( this.gameObject.name == "Warning_EnoughCoin(Clone)" )
			{
				Text01.Text = "拥有的数量不够";
				Text02.Text = "正在检查拥有的数量";
			}
			if( this.gameObject.name == "Warning_Error(Clone)" )
			{
				Text01.Text = "服务器发生错误.请重新开始";
			}
			if( this.gameObject.name == "ShipInfo(Clone)" )
			{
				Text01.Text = "点击空白海移动船舶后,按‘开始捕捞’按键开始捕捞！";
			}
			
			if( this.gameObject.name == "Warning_FriendAccept" )
			{
				Text01.Text = "承认";
			}
			
			if( this.gameObject.name == "Warning_FriendReject" )
			{
				Text01.Text = "拒绝";
			}
			
			
			if( this.gameObject.name == "InfoMessage" )
			{
				Text01.Text = "'向你发送好友邀请";
			}
			
			if( this.gameObject.name == "NoFriendsTest" )
			{
				Text01.Text = "no search result";
			}
			
			if( this.gameObject.name == "Warning_TradeOK(Clone)" )
			{
				Text01.Text = "The trade ships have been sent successfully.";
			}
			
			if( this.gameObject.name == "Button_Trade" )
			{
				Text01.Text = "商船\n出港";
				Text02.Text = "";
			}
			
			if( this.gameObject.name == "DuffName" )
			{
				Text01.Text = "达夫";
			}
			
			if( this.gameObject.name == "Trade_rateText" )
			{
				Text01.Text = "今日市况";
			}
			
			if( this.gameObject.name == "Trade_start_text" )
			{
				Text01.Text = "商船";
			}
			if( this.gameObject.name == "Trade_finish_text" )
			{
				Text01.Text = "Finish Now";
			}
			if( this.gameObject.name == "Trade_remainTimeText" )
			{
				Text01.Text = "剩余时间";
			}
			
			// Four slots are written, the same layout as the ENG block for this panel.
			if( this.gameObject.name == "UI_FishGame_MainBuy(Clone)" )
			{
				Text01.Text = "露西";
				Text02.Text = "市长！露西想去海钓~也会给城市带来帮助！";
				Text03.Text = "快艇6级以上可以购买";
				Text04.Text = "具有快艇可以钓鱼 \n"
					+ "通过钓鱼获取鱼，参加比赛可以获取业绩和奖励";
			}
			
			if( this.gameObject.name == "Tutorial_Start(Clone)" )
			{
				Text01.Text = "欢迎您来海上的日子.今后，你当一个港口城市的市长运营城市。从现在开始新手引导！";
			}
			
			if( this.gameObject.name == "Tutourial_End(Clone)" )
			{
				Text01.Text = "恭喜你，所有新手引导完成。";
			}
			
			if( this.gameObject.name == "Tab_Fish(Clone)" )
			{
				Text01.Text = "我钓的鱼中最大的鱼";
			}
			
			if( this.gameObject.name == "Text_infomyrank" )
			{
				Text01.Text = "我的水平:";
			}
			
			if( this.gameObject.name == "Warning_Congratration(Clone)" )
			{
				Text01.Text = "";
			}

			// Same parent-name lookup as in the ENG table. This object also needs a parent, and an
			// unlisted parent name leaves Text01 as authored.
			if( this.gameObject.name == "FishingName" )
			{
				if( this.gameObject.transform.parent.name == "Shrimp01(Clone)" )
				{
					Text01.Text = "捕虾";
				}
				else if( this.gameObject.transform.parent.name == "Saury01(Clone)" )
				{
					Text01.Text = "秋刀鱼";
				}
				else if( this.gameObject.transform.parent.name == "Anchovy01(Clone)" )
				{
					Text01.Text = "鳀鱼";
				}
				else if( this.gameObject.transform.parent.name == "DaeGu01(Clone)" )
				{
					Text01.Text = "鳕鱼";
				}
				else if( this.gameObject.transform.parent.name == "Flatfish01(Clone)" )
				{
					Text01.Text = "跌渔";
				}
				else if( this.gameObject.transform.parent.name == "Mackerel01(Clone)" )
				{
					Text01.Text = "青花鱼";
				}
				else if( this.gameObject.transform.parent.name == "Sqiud01(Clone)" )
				{
					Text01.Text = "鱿鱼";
				}
				else if( this.gameObject.transform.parent.name == "Cero01(Clone)" )
				{
					Text01.Text = "鲅鱼";
				}
				else if( this.gameObject.transform.parent.name == "JapaneseIceFish01(Clone)" )
				{
					Text01.Text = "银鱼";
				}
				else if( this.gameObject.transform.parent.name == "MyeongTaeFish01(Clone)" )
				{
					Text01.Text = "明太鱼";
				}
				else if( this.gameObject.transform.parent.name == "Crayfish01(Clone)" )
				{
					Text01.Text = "明虾";
				}
				else if( this.gameObject.transform.parent.name == "KingCrab01(Clone)" )
				{
					Text01.Text = "帝王蟹";
				}
				else if( this.gameObject.transform.parent.name == "SalMon01(Clone)" )
				{
					Text01.Text = "三文鱼";
				}
				else if( this.gameObject.transform.parent.name == "CutlassFish01(Clone)" )
				{
					Text01.Text = "带渔";
				}
				else if( this.gameObject.transform.parent.name == "Juldom01(Clone)" )
				{
					Text01.Text = "帆鳍鱼";
				}
				else if( this.gameObject.transform.parent.name == "GaoriFish01(Clone)" )
				{
					Text01.Text = "鳐鱼";
				}
			}
			
			
			if( this.gameObject.name == "Text_Description_ProductBase" )
			{
				Text01.Text = "此鱼类的捕捞量";
			}
			
			if( this.gameObject.name == "XmasBoxText" )
			{
				Text01.Text = "Congratulations";
			}
			if( this.gameObject.name == "SelectText" )
			{
				Text01.Text = "Select Your Levelup Reward";
			}
			
			
			// In the CHN table all six prices are written to a single panel's slots, so that panel
			// needs Text01 through Text06 assigned. The per-button "Purchase_" names are not
			// matched here.
			if( this.gameObject.name == "Warning_Panel_Purchase(Clone)" )
			{
				Text01.Text = "0.99$";
				Text02.Text = "2.99$";
				Text03.Text = "4.99$";
				Text04.Text = "9.99$";
				Text05.Text = "19.99$";
				Text06.Text = "49.99$";
			}
			
			// This is the last test in the CHN table; since every test is independent, its
			// position does not change which text an object receives.
			if( this.gameObject.name == "Warning_NotReady(Clone)" )
			{
				Text01.Text = "Please specify the quantity of departure.";
			}
		}
	}
}
