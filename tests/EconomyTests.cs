// Trade, quests, missions and level-up (J19-J22), from the program's start on the own island with the server stand-in
// answering; then the rules and error paths: the finish-now price, the trade's checks, quest ids and rewards, the
// missions' checks and which missions a play counts for, the level-up rewards by level.
extern alias server;
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class EconomyTests
	{
		const string Password = "secret1";

		// ---- J19 trade

		[Fact]
		public void J19_TradeSailsAndItsTimerBringsTheFishBack()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "trader");
				OpenTrade(game);
				game.Do("click C_100Button", "click Button_Trade");
				Assert.Contains("fish: 20 to change coin: 100", Text(game, "Warning_question(Clone)", "Text_Question"));
				Press(game, "Warning_question(Clone)", "Button_OK");
				game.Do("wait 1");

				// market_exchange_start.php: the server holds the export and the import to come; the coins left the HUD.
				Trade trade = Seed(game, s => player.Trade);
				Assert.Equal(("coin", 100L, "fish", 20L), (trade.ExportType, trade.ExportCount, trade.ImportType, trade.ImportCount));
				Assert.Equal(900, Seed(game, s => player.Gold));
				Assert.Equal("900", Hud(game).coinText.Text);

				// The voyage nearly over on the server's clock: the refreshed panel counts the rest down.
				Seed(game, s => trade.FinishAt = DateTime.Now.AddSeconds(3));
				Press(game, "Warning_TradeOK(Clone)", "Button_OK");
				game.Do("wait 1");
				Assert.StartsWith("00:00:0", Text(game, "TradeButtonWindow(Clone)", "Text_RemainingTime"));
				Assert.True(game.Find("Trade_Finish_Button").activeSelf);

				// The panel closed, the background timer takes over and collects the fish (TimeCalc, import_count1).
				Seed(game, s => trade.FinishAt = DateTime.Now);
				Press(game, "Harbor_01(Clone)", "Button_Close");
				Assert.NotNull(game.Find("TradeBackgroundTimer(Clone)"));
				game.Do("wait 5");

				Assert.Null(game.Find("TradeBackgroundTimer(Clone)"));
				Assert.NotNull(game.Find("Warning_Congratration(Clone)"));
				Assert.Equal(120, Hud(game).hasFish);
				Assert.Equal("120", Hud(game).fishText.Text);
				Assert.Equal((120L, 900L), Seed(game, s => (player.Fish, player.Gold)));
				Assert.Null(Seed(game, s => player.Trade));
			}
		}

		// TimeCalc.ImmediatelyCash: one cash for each hour begun; Trade_immediately pays it only when the player has it.
		[Fact]
		public void TradeFinishNowCostsACashAnHourBegunAndNeedsTheCash()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "hurry");
				SendShip(game, "F_100Button", player, TimeSpan.FromHours(2.5));
				game.Do("click Trade_Finish_Button");
				Assert.Contains("(This will cost 3 Cash)", Text(game, "Warning_JustFinish(Clone)", "Text_Question"));
				game.Do("click Button_immediately", "wait 1");

				Assert.Equal(("1300", "7"), (Hud(game).coinText.Text, Hud(game).cashText.Text));
				Assert.Equal((1300L, 7L, 0L), Seed(game, s => (player.Gold, player.Cash, player.Fish)));
				Assert.Null(Seed(game, s => player.Trade));
				Press(game, "Warning_Congratration(Clone)", "Button_OK");

				// 20 and a half hours left cost 21 cash: more than the 7 left, so nothing is paid and the ship sails on.
				SendShip(game, "C_1000Button", player, TimeSpan.FromHours(20.5));
				game.Do("click Trade_Finish_Button");
				Assert.Contains("(This will cost 21 Cash)", Text(game, "Warning_JustFinish(Clone)", "Text_Question"));
				game.Do("click Button_immediately", "wait 1");

				Assert.NotNull(game.Find("Warning_NoCash(Clone)"));
				Assert.Equal("7", Hud(game).cashText.Text);
				Assert.Equal(7L, Seed(game, s => player.Cash));
				Assert.NotNull(Seed(game, s => player.Trade));
			}
		}

		// SetTrade.TradeReady and TradeButtonClick: nothing chosen, or more coins or fish than the player has.
		[Fact]
		public void TradeRefusesAnEmptyShipAndMoreThanThePlayerHas()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "dreamer");
				OpenTrade(game);
				game.Do("click Button_Trade");
				Assert.NotNull(game.Find("Warning_NotReady(Clone)"));
				Assert.Null(game.Find("Warning_question(Clone)"));
				// Its OK closes the trade windows.
				Press(game, "Warning_NotReady(Clone)", "Button_OK");
				Assert.Null(game.Find("TradeWindow(Clone)"));

				OpenTrade(game);
				game.Do("click C_1000Button", "click C_1000Button");
				Assert.Equal("1000", Text(game, "TradeWindow(Clone)", "Text_ExportCoin"));
				Assert.NotNull(game.Find("Warning_EnoughCoin(Clone)"));
				Press(game, "Warning_EnoughCoin(Clone)", "Button_OK");

				game.Do("click F_100Button", "click F_100Button");
				Assert.Equal(("0", "100"), (Text(game, "TradeWindow(Clone)", "Text_ExportCoin"), Text(game, "TradeWindow(Clone)", "Text_ExportFish")));
				Assert.NotNull(game.Find("Warning_EnoughCoin(Clone)"));

				Assert.Null(Seed(game, s => player.Trade));
				Assert.Equal((1000L, 100L), Seed(game, s => (player.Gold, player.Fish)));
			}
		}

		// TradeStartChecker: a voyage that ended while the player was away is collected when the island loads.
		[Fact]
		public void TradeEndedWhileAwayIsCollectedWhenTheIslandLoads()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "sleeper");
				SendShip(game, "F_100Button", player, TimeSpan.FromMinutes(30));
				Seed(game, s => player.Trade.FinishAt = DateTime.Now.AddSeconds(-1));

				game.Start();
				game.Title();
				game.Do("click Button_Play(Clone)");
				Loaded(game);

				Assert.Equal("1300", Hud(game).coinText.Text);
				Assert.NotNull(game.Find("Warning_Congratration(Clone)"));
				Assert.Equal(1300L, Seed(game, s => player.Gold));
				Assert.Null(Seed(game, s => player.Trade));
			}
		}

		// ---- J20 quests and tutorial

		[Fact]
		public void J20_TutorialFirstStepRewardsTheShrimpBoat()
		{
			using (Harness game = new Harness())
			{
				// A new account plays MQ_001: the tutorial starts at TQ_001 with the captain's talk.
				Account player = game.SignUpAndLogin("newcomer@example.com", Password);
				game.Play("Newcomer");
				Loaded(game);
				CloseDailyBoard(game);
				Assert.NotNull(game.Find("Tutorial_talk_window(Clone)"));
				TouchUntil(game, "Ground_1_1", "Tutorial_Proceed(Clone)");

				QuestManager quests = game.Get<QuestManager>("QuestManager");
				Assert.Equal(("TQ_001", "true"), (PlayerPrefs.GetString("currentTutorialId"), PlayerPrefs.GetString("talk_state")));
				Assert.True(quests.isQuesting);
				Assert.Equal("MQ_001", Seed(game, s => player.CurrentQuest));
				game.Do("tap Ground_1_1");

				// The shrimp boat: the step's reward window, and the tutorial's next step.
				game.Do("click Button_Build", "click UILeft01_Ship", "click Ship01", "wait 2");
				Assert.NotNull(game.Find("Tutorial_reward(Clone)"));
				Assert.Equal("TQ_002", PlayerPrefs.GetString("currentTutorialId"));

				// A touch takes the reward (10 coins, 3 exp, 1 cash; map.php); quest_system.php moves on to MQ_002.
				game.Do("tap Ship_01(Clone)", "wait 4");
				Assert.Null(game.Find("Tutorial_reward(Clone)"));
				Assert.Equal(("810", "11"), (Hud(game).coinText.Text, Hud(game).cashText.Text));
				Assert.Equal((810L, 11L, 3L), Seed(game, s => (player.Gold, player.Cash, player.Exp)));
				Assert.Equal(("MQ_002", "MQ_002"), (quests.currentQuestId, Seed(game, s => player.CurrentQuest)));
			}
		}

		// Tutorial step TQ_015 (trade at the harbor): the trade panel's pointer goes on the button that opens a trade.
		[Fact]
		public void J20_TheTradeStepPointsAtTheTradeButton()
		{
			using (Harness game = new Harness())
			{
				Seed(game, s => s.StartQuest = "MQ_008");
				Account player = game.SignUpAndLogin("pupil@example.com", Password);
				PlayerPrefs.SetString("currentTutorialId", "TQ_015");
				PlayerPrefs.SetString("nickname", player.DayId.ToString());
				game.Play("Pupil");
				Loaded(game);
				CloseDailyBoard(game);
				Assert.Equal("TQ_015", game.Get<TutorialManager>("QuestManager").TutorialReturn());
				game.Get<QuestManager>("QuestManager").isQuesting = true;

				game.Do("tap Harbor_01(Clone)", "wait 1");
				GameObject pointer = game.Find("Tutorial_Pointer(Clone)");
				Assert.NotNull(pointer);
				Assert.Equal("Trade_Start_Button", pointer.transform.parent.name);
			}
		}

		// QuestManager.QuestScanner finds a step's building among the objects of its tag: built at its step, it ends the
		// step (its reward window; the tutorial moves on).
		[Theory]
		[InlineData("TQ_008", "TQ_009", "click Button_Build|click UILeft05_Expand|click Warehouse_01|tap Ground_2_1|tap Icon_Confirm(Clone)|wait 8")]
		[InlineData("TQ_011", "TQ_012", "click Button_Build|click UILeft04_Deco|click Deco_Road01|drag PreviewRoad(Clone) Ground_1_1|tap Icon_Confirm(Clone)"
			+ "|click Button_Build|click UILeft03_House|click House_01|drag PreviewHouse_01(Clone) Ground_2_1|tap Icon_Confirm(Clone)|wait 2")]
		[InlineData("TQ_014", "TQ_015", "click Button_Build|click UILeft01_Ship|click Ship_Cash_01|click Button_OK|wait 2")]
		public void J20_ABuildingMadeAtItsTutorialStepEndsTheStep(string step, string next, string build)
		{
			using (Harness game = new Harness())
			{
				Seed(game, s => s.StartQuest = "MQ_009");
				Account player = game.SignUpAndLogin("builder@example.com", Password);
				PlayerPrefs.SetString("currentTutorialId", step);
				PlayerPrefs.SetString("nickname", player.DayId.ToString());
				game.Play("Builder");
				Loaded(game);
				CloseDailyBoard(game);
				TouchUntil(game, "SeaCollider0_m2_3", "Tutorial_Proceed(Clone)");
				game.Do("tap SeaCollider0_m2_3");
				Assert.Null(game.Find("Tutorial_reward(Clone)"));

				Play(game, build);
				Assert.NotNull(game.Find("Tutorial_reward(Clone)"));
				Assert.Equal(next, PlayerPrefs.GetString("currentTutorialId"));
			}
		}

		// QuestManager.QuestScanner counts a main quest's items by their clones' names: the build menus' items under those
		// names end the quest (its reward; quest_system.php moves on).
		[Theory]
		[InlineData(4, "MQ_009", "MQ_010", "click Button_Build|click UILeft04_Deco|wait 2|click Deco_10|drag PreviewDeco_10(Clone) Ground_2_1"
			+ "|tap Icon_Confirm(Clone)|wait 2")]
		[InlineData(7, "MQ_015", "MQ_016", "click Button_Build|click UILeft03_House|wait 2|click Facilities_sea_02|drag PreviewFacilities_sea_02(Clone) SeaCollider0_5_1"
			+ "|tap Icon_Confirm(Clone)|click Button_Build|click UILeft03_House|wait 2|click Facilities_sea_02"
			+ "|drag PreviewFacilities_sea_02(Clone) SeaCollider0_6_1|tap Icon_Confirm(Clone)|wait 2")]
		[InlineData(8, "MQ_017", "MQ_018", "click Button_Build|click UILeft04_Deco|wait 2|click Deco_Road01|drag PreviewRoad(Clone) Ground_1_1"
			+ "|tap Icon_Confirm(Clone)|click Button_Build|click UILeft02_Factory|wait 2|click Factory_04|drag PreviewFactory_04(Clone) Ground_1_2"
			+ "|tap Icon_Confirm(Clone)|wait 2")]
		public void J20_AMainQuestsItemBuiltEndsTheQuest(long level, string quest, string next, string build)
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "questor", level, quest, (s, a) => a.Gold = 5000);
				game.Do("click Button_Arrow", "click Button_Quest_On", "wait 1");
				TouchUntil(game, "SeaCollider0_m2_3", "main_proceed(Clone)");
				Press(game, "main_proceed(Clone)", "Button_Close");

				Play(game, build);
				Assert.NotNull(game.Find("main_reward(Clone)"));
				Assert.Equal(next, Seed(game, s => player.CurrentQuest));
			}
		}

		[Fact]
		public void J20_MainQuestHarborUpgradeRewardsCoinsAndExp()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "mayor", 10, "MQ_023");
				game.Do("click Button_Arrow", "click Button_Quest_On", "wait 1");
				Assert.NotNull(game.Find("quest_talk_window(Clone)"));
				TouchUntil(game, "Ground_1_1", "main_proceed(Clone)");

				// The quest's goal and reward; it is played from now on (quest_system.php mode=start).
				Assert.Equal(("Upgrade port to level 2", "16000", "15"), (Text(game, "main_proceed(Clone)", "purpose_message"),
					Text(game, "main_proceed(Clone)", "coin_message"), Text(game, "main_proceed(Clone)", "exp_message")));
				Assert.Equal("true", PlayerPrefs.GetString("talk_state"));
				Assert.True(game.Get<QuestManager>("QuestManager").isQuesting);
				Press(game, "main_proceed(Clone)", "Button_Close");

				// The upgrade (500 coins) completes the quest: the reward window, the coins and exp on the HUD and the server.
				game.Do("tap Harbor_01(Clone)", "wait 1");
				Press(game, "Harbor_01(Clone)", "Button_Upgrade");
				game.Do("wait 2");
				Assert.Equal(("16000", "15"), (Text(game, "main_reward(Clone)", "coin_message"), Text(game, "main_reward(Clone)", "exp_message")));
				Assert.Equal("16500", Hud(game).coinText.Text);
				Assert.Equal((16500L, 15L, "MQ_024"), Seed(game, s => (player.Gold, player.Exp, player.CurrentQuest)));
				Assert.Equal("MQ_024", game.Get<QuestManager>("QuestManager").currentQuestId);

				// Closed, the next quest's talk is still to be seen.
				Press(game, "main_reward(Clone)", "Button_Close");
				Assert.Null(game.Find("main_reward(Clone)"));
				Assert.Equal("false", PlayerPrefs.GetString("talk_state"));
			}
		}

		// QuestManager: the next quest after each, the quest number of an id, and rewards that only show until cleared.
		[Fact]
		public void QuestIdsFollowOnAndRewardsAreGivenOnlyWhenCleared()
		{
			using (Harness game = new Harness())
			{
				Island(game, "reader");
				QuestManager quests = game.Get<QuestManager>("QuestManager");
				foreach (var (id, next) in new[] { ("MQ_008", "MQ_009"), ("MQ_023", "MQ_024"), ("MQ_065", "MQ_066"), ("MQ_066", "MQ_066") })
				{
					quests.currentQuestId = id;
					quests.QuestLevelup();
					Assert.Equal(next, quests.currentQuestId);
				}
				Assert.Equal((62, 0), (quests.QuestLevelReturn("MQ_062"), quests.QuestLevelReturn("MQ_1000")));

				Assert.Equal((2400, 10), (quests.SuccessC(12, false), quests.SuccessE(12, false)));
				Assert.Equal(40000, quests.SuccessC(62, false));
				Assert.Equal("1000", Hud(game).coinText.Text);
				Assert.Equal(2000, quests.SuccessC(1, true));
				Assert.Equal("3000", Hud(game).coinText.Text);
			}
		}

		// ButtonQuest: below the quest's level the quest button opens nothing.
		[Fact]
		public void MainQuestWaitsForItsLevel()
		{
			using (Harness game = new Harness())
			{
				Island(game, "junior", 9, "MQ_023");
				game.Do("click Button_Arrow", "click Button_Quest_On", "wait 1");
				Assert.Null(game.Find("quest_talk_window(Clone)"));
				Assert.Null(game.Find("main_proceed(Clone)"));
			}
		}

		// ---- J21 daily missions

		[Fact]
		public void J21_MissionListedProgressedByPlayAndRewarded()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "helper", 10, "MQ_009", (s, a) => Missions(s, a,
					new MissionTemplate("DUFF", "Clear the island for the new houses.", "Clear 1 tree or stone", "exp", "get", 1, 3, 200, 0, 30, 20),
					new MissionTemplate("LUCI", "Show your friends some love.", "Like a friend once", "friend", "like", 1, 2, 200, 0, 0, 15)));
				OpenMissions(game);
				Assert.Equal(("Clear the island for the new houses.", "200", "20"), (Text(game, "MissionWindow(Clone)", "ment"),
					Text(game, "MissionWindow(Clone)", "reward_coin"), Text(game, "MissionWindow(Clone)", "reward_exp")));
				Assert.EndsWith("(Currently count: 0)", Text(game, "MissionWindow(Clone)", "purpose"));
				Press(game, "MissionWindow(Clone)", "Button_Close");

				// A tree cleared: its exp icon counts for the mission (mission_progress.php).
				game.Do("tap Tree01(Clone)", "wait 9");
				Mission first = Seed(game, s => s.Missions.First(m => m.DayId == player.DayId && m.T.PurposeType == "exp"));
				Assert.Equal(1L, Seed(game, s => first.Progress));
				OpenMissions(game);
				Assert.EndsWith("(Currently count: 1)", Text(game, "MissionWindow(Clone)", "purpose"));

				// Its reward (mission_complete.php): coins, exp and fish reach the player; the mission leaves the list.
				game.Do("click Button_GetReward", "wait 1");
				Assert.Contains("(Coin:200 / EXP:20 / Cash 0)", Text(game, "Mission_Success(Clone)", "Text_Message"));
				Assert.Null(game.Find("MissionWindow(Clone)"));
				PlayerManager hud = Hud(game);
				Assert.Equal(("1200", "130", 130), (hud.coinText.Text, hud.fishText.Text, hud.hasFish));
				Assert.Equal((true, 1200L, 130L), Seed(game, s => (first.Complete, player.Gold, player.Fish)));
				Assert.Equal("empty", game.Get<Sub_QuestManager>("QuestManager").mission_id1);
			}
		}

		// MissionButtonClick and MissionJustFinish: the reward before the goal, the cash price above the cash held, and
		// a mission finished now for its price.
		[Fact]
		public void MissionNeedsItsSuccessesOrItsCashPrice()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "payer", 10, "MQ_009", (s, a) => Missions(s, a,
					new MissionTemplate("PETER", "Keep the island tidy.", "Clear 5 trees or stones", "exp", "get", 5, 3, 0, 0, 25, 10),
					new MissionTemplate("CATHERINE", "Your friends could use a hand.", "Help friends 2 times", "friend", "help", 2, 20, 300, 0, 0, 20)));
				OpenMissions(game);
				game.Do("click Button_GetReward", "wait 1");
				Assert.NotNull(game.Find("Mission_Error_EnoughSuccessCount(Clone)"));
				Press(game, "Mission_Error_EnoughSuccessCount(Clone)", "Button_OK");

				game.Do("click Button_Mission2", "click Button_GetRewardCash");
				Assert.Equal("Not enough Cash\n\nRequire 20Cash", Text(game, "Mission_Error_EnoughCash(Clone)", "Text_Message"));
				Press(game, "Mission_Error_EnoughCash(Clone)", "Button_OK");
				Assert.Equal((10L, false), Seed(game, s => (player.Cash, s.Missions.Any(m => m.DayId == player.DayId && m.Complete))));

				// The first one for its 3 cash: the cash is taken, the fish reward reaches the storage.
				game.Do("click Button_Mission1", "click Button_GetRewardCash");
				Assert.Contains("(This will cost 3Cash)", Text(game, "Mission_JustFinish(Clone)", "Text_Message"));
				Press(game, "Mission_JustFinish(Clone)", "Button_OK");
				game.Do("wait 1");
				Assert.NotNull(game.Find("Mission_Success(Clone)"));
				PlayerManager hud = Hud(game);
				Assert.Equal(("7", "125", 125), (hud.cashText.Text, hud.fishText.Text, hud.hasFish));
				Assert.Equal((7L, 125L), Seed(game, s => (player.Cash, player.Fish)));
				Assert.True(Seed(game, s => s.Missions.Single(m => m.DayId == player.DayId && m.T.PurposeType == "exp").Complete));
			}
		}

		// Sub_QuestManager.QuestCountUp: a play counts only for the missions of its kind, an exp icon once whatever its value.
		[Fact]
		public void MissionsCountOnlyThePlayOfTheirKind()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "counter", 10, "MQ_009", (s, a) => Missions(s, a,
					new MissionTemplate("DUFF", "Clear the island.", "Clear 3 trees or stones", "exp", "get", 3, 3, 100, 0, 0, 10),
					new MissionTemplate("PETER", "We need more boats.", "Build 1 boat", "ship", "create", 1, 3, 0, 1, 0, 10)));
				Sub_QuestManager missions = game.Get<Sub_QuestManager>("QuestManager");

				// A stone gives 2 exp in one icon: one step of the exp mission, none of the boat mission.
				game.Do("tap Stone01(Clone)", "wait 9");
				Assert.Equal(("1", "0"), (missions.progress_count1, missions.progress_count2));
				Assert.Equal((1L, 0L), Seed(game, s => Progress(s, player)));

				// A boat bought: one step of the boat mission only.
				game.Do("click Button_Build", "click UILeft01_Ship", "click Ship01", "wait 2");
				Assert.Equal(("1", "1"), (missions.progress_count1, missions.progress_count2));
				Assert.Equal((1L, 1L), Seed(game, s => Progress(s, player)));
			}
		}

		// ---- J22 level up

		[Fact]
		public void J22_LevelUpRewardChosenInCoins()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "climber", 1, "MQ_009", (s, a) => a.Exp = 19);
				game.Do("tap Tree01(Clone)", "wait 9");

				// The 20th exp: level 2 and its window with the level's rewards.
				Assert.NotNull(game.Find("Level_2(Clone)"));
				Assert.Equal(("2500", "50", "1"), (Text(game, "Level_2(Clone)", "CoinText"), Text(game, "Level_2(Clone)", "FishText"),
					Text(game, "Level_2(Clone)", "CashText")));
				Assert.Equal("2", Hud(game).levelText.Text);

				// Coins chosen, then fish before the server's reply: the second choice gives nothing.
				foreach (string button in new[] { "Button_LevelCoin", "Button_LevelFish" })
					game.Find(button).GetComponent<AutoSpriteControlBase>().Tap();
				game.Do("wait 1");
				Assert.Null(game.Find("Level_2(Clone)"));
				Assert.Equal(("3500", 100), (Hud(game).coinText.Text, Hud(game).hasFish));
				Assert.Equal((2L, 3500L, 20L, 100L), Seed(game, s => (player.Level, player.Gold, player.Exp, player.Fish)));
			}
		}

		// LevelClose: from level 7 the rewards are larger; the fish reward goes to the storage.
		[Fact]
		public void LevelSevenRewardsMoreAndFishGoesToTheStorage()
		{
			using (Harness game = new Harness())
			{
				Account player = Island(game, "sailor", 6, "MQ_009", (s, a) => a.Exp = 419);
				game.Do("tap Tree01(Clone)", "wait 9");
				Assert.Equal(("3000", "60", "1"), (Text(game, "Level_7(Clone)", "CoinText"), Text(game, "Level_7(Clone)", "FishText"),
					Text(game, "Level_7(Clone)", "CashText")));

				game.Do("click Button_LevelFish", "wait 1");
				Assert.Null(game.Find("Level_7(Clone)"));
				Assert.Equal(("160", 160, "1000"), (Hud(game).fishText.Text, Hud(game).hasFish, Hud(game).coinText.Text));
				Assert.Equal((7L, 160L, 1000L), Seed(game, s => (player.Level, player.Fish, player.Gold)));
			}
		}

		// ---- helpers

		// A new account on its island (main quest MQ_009: past the tutorial, unless given another), at the given level,
		// with what seed changes on the server before the island loads; the daily board closed.
		static Account Island(Harness game, string name, long level = 1, string quest = "MQ_009", Action<server::State, Account> seed = null)
		{
			Seed(game, s => { s.StartLevel = level; s.StartQuest = quest; });
			Account account = game.SignUpAndLogin(name + "@example.com", Password);
			if (seed != null) Seed(game, s => seed(s, account));
			game.Do("click Button_Play(Clone)", "type Panel_Nickname " + name, "click Button_NicknameOK(Clone)");
			Loaded(game);
			CloseDailyBoard(game);
			return account;
		}

		// Commands separated by "|", a second apart.
		static void Play(Harness game, string commands)
		{
			foreach (string command in commands.Split('|')) game.Do(command, "wait 1");
		}

		// Today's two missions of the account, as given.
		static void Missions(server::State state, Account account, MissionTemplate first, MissionTemplate second)
		{
			var today = state.TodaysMissions(account, true);
			today[0].T = first;
			today[1].T = second;
		}

		static (long, long) Progress(server::State state, Account account)
		{
			var today = state.TodaysMissions(account, false);
			return (today[0].Progress, today[1].Progress);
		}

		// Plays on in short steps until the island is built (the loading panel taken away).
		static void Loaded(Harness game)
		{
			for (int i = 0; i < 50 && (Application.loadedLevelName != "Level" || game.Find("Panel_Loading(Clone)") != null); i++)
				game.Do("wait 0.2");
			game.Do("wait 1");
			Assert.Equal("Level", Application.loadedLevelName);
		}

		static void CloseDailyBoard(Harness game)
		{
			if (game.Find("DailyBoard(Clone)") != null) Press(game, "DailyBoard(Clone)", "Button_Close");
		}

		// The harbor's trade panel, then the trade window.
		static void OpenTrade(Harness game)
		{
			game.Do("tap Harbor_01(Clone)", "wait 1", "click Trade_Start_Button");
			Assert.NotNull(game.Find("TradeWindow(Clone)"));
		}

		// A trade of the amount button's goods sent, the server's voyage set to end after left, and the panel refreshed.
		static void SendShip(Harness game, string amount, Account player, TimeSpan left)
		{
			OpenTrade(game);
			game.Do("click " + amount, "click Button_Trade");
			Press(game, "Warning_question(Clone)", "Button_OK");
			game.Do("wait 1");
			Seed(game, s => player.Trade.FinishAt = DateTime.Now + left);
			Press(game, "Warning_TradeOK(Clone)", "Button_OK");
			game.Do("wait 1");
		}

		static void OpenMissions(Harness game)
		{
			game.Do("click Button_Arrow", "click Button_Mission_On", "wait 1");
			Assert.NotNull(game.Find("MissionWindow(Clone)"));
		}

		// Touches the object until the window shows (a talk goes on one line a touch).
		static void TouchUntil(Harness game, string target, string window)
		{
			for (int i = 0; i < 12 && game.Find(window) == null; i++)
				game.Do("tap " + target);
			game.Do("wait 1");
			Assert.NotNull(game.Find(window));
		}

		static PlayerManager Hud(Harness game)
		{
			return game.Get<PlayerManager>("PlayerManager");
		}

		// A control of a window pressed as `click` presses it (windows share button names).
		static void Press(Harness game, string window, string control)
		{
			GameObject root = game.Find(window);
			Assert.True(root != null, "no window " + window);
			Transform child = Host.SceneKit.FindDeep(root.transform, control);
			Assert.True(child != null, window + " has no " + control);
			child.GetComponent<AutoSpriteControlBase>().Tap();
			Runtime.Frame();
			Runtime.Frame();
		}

		// The text of a window's label.
		static string Text(Harness game, string window, string label)
		{
			GameObject root = game.Find(window);
			Assert.True(root != null, "no window " + window);
			Transform child = Host.SceneKit.FindDeep(root.transform, label);
			Assert.True(child != null, window + " has no " + label);
			return child.GetComponent<SpriteText>().Text;
		}

		// Reads or changes the server's state between the program's requests.
		static T Seed<T>(Harness game, Func<server::State, T> read)
		{
			lock (game.State.Sync) return read(game.State);
		}

		static void Seed(Harness game, Action<server::State> change)
		{
			lock (game.State.Sync) change(game.State);
		}
	}
}
