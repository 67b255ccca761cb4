// Own-island jobs J10-J18, from the program's start: a new account past the tutorial plays, its island arranged on the
// server stand-in beforehand where a job starts from saved items, then taps and waits as a player does.
extern alias server;
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class IslandTests
	{
		const string Email = "isla@example.com", Password = "secret1";
		// Positions below are from the starting island's origin (the host's tiles and the server's start map stand there).
		static readonly Vector3 Origin = Host.Prefabs.Island;

		// ---- J10 load the island

		[Fact]
		public void J10_TheIslandComesBackFromUserPhpWithItsTotalsAndItemStates()
		{
			using (Harness game = new Harness())
			{
				Island(game, a =>
				{
					(a.Gold, a.Cash, a.Fish, a.Exp, a.Level, a.LimitFish) = (1234, 21, 56, 30, 2, 300);
					Put(a, "Road", 50, 0);
					Working(game, Put(a, "House_01", 150, 0), 60, 40);
					Put(a, "Factory_01", 250, 0);
					Working(game, Put(a, "Factory_02", 350, 0), 300, 200);
					Put(a, "Deco_Tree01", 50, 200);
					Put(a, "Warehouse_01", 250, 200);
					Put(a, "Ship_01_01", 150, -100, 20);
					Working(game, Put(a, "Ship_02_01", 350, -200, 20), 60, 50);
					Put(a, "Expand_Ground_01", 600, 150);
					game.State.FishingRewards.Add(new FishingReward { Id = game.State.NewId(), DayId = a.DayId, Count = 3, Type = "cash", RankType = "week", Rank = "1" });
				});

				PlayerManager pm = Player(game);
				Assert.Equal(("1234", "21", "56", "2"), (pm.coinText.Text, pm.cashText.Text, pm.fishText.Text, pm.levelText.Text));
				// The storage: the server's room plus the warehouse's; exp (30 - 20) of level 2's (60 - 20).
				Assert.Equal(("400", "25.0%"), (pm.warehouseText.Text, pm.expText.Text));
				Assert.Equal(16, pm.mapSeq);		// the next map_id: after the six starting items and the nine above

				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 150, 0));
				Assert.Equal("FactoryWorkReadyState", StateAt(game, "Factory_01(Clone)", 250, 0));
				Assert.Equal("FactoryWorkingState", StateAt(game, "Factory_02(Clone)", 350, 0));
				Assert.Equal("ShipWorkReadyState", StateAt(game, "Ship_01(Clone)", 150, -100));
				Assert.Equal("ShipWorkingState", StateAt(game, "Ship_02(Clone)", 350, -200));
				Assert.NotNull(At(game, "Road(Clone)", 50, 0));
				Assert.NotNull(At(game, "Deco_Tree01(Clone)", 50, 200));
				Assert.NotNull(At(game, "Warehouse_01(Clone)", 250, 200));
				Assert.NotNull(At(game, "Harbor_01(Clone)", 0, -100));
				Assert.NotNull(At(game, "Tree01(Clone)", 40, 40));
				// The time left is end_time - serv_time: the house has about 40 of its 60 seconds to go.
				Assert.InRange(game.Get<HouseController>("House_01(Clone)").remainingTime, 30f, 41f);
				// The expansion unlocked the land east of the start; the block beyond it now has a sign.
				Assert.False(game.Find("GroundTile_1_0_Sign").GetComponent<LockTile>().isLock);
				Assert.True(game.Find("GroundTile_1_1").GetComponent<LockTile>().isLock);
				Assert.NotNull(game.Find("GroundTile_1_1").transform.FindChild("ExpandSign(Clone)"));

				// The quest after the tutorial, the daily board's day and the ranking reward waiting.
				Assert.Equal("MQ_009", game.Get<QuestManager>("QuestManager").currentQuestId);
				Assert.Equal("CLEAR", game.Get<TutorialManager>("QuestManager").TutorialReturn());
				Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), PlayerPrefs.GetString("EVENT_DATE"));
				Assert.Equal(pm.dayId, PlayerPrefs.GetString("DailyID"));
				Assert.NotNull(game.Find("Warning_FishingReward(Clone)"));
			}
		}

		// ---- J11 build

		[Fact]
		public void J11_ARoadThenAHouseBesideItAreBuiltPaidAndLoadedAgain()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => Mission(game, a, "building", "create"));

				Build(game, "UILeft04_Deco", "Deco_Road01");
				game.Do("tap Icon_Confirm(Clone)", "wait 1");
				Build(game, "UILeft03_House", "House_01");
				// The preview starts on the road's tile (taken); the next tile east is free and beside the road.
				game.Do("tap Ground_1_0", "wait 1", "tap Icon_Confirm(Clone)", "wait 1");

				Assert.Equal("HouseBuildingState", StateAt(game, "House_01(Clone)", 150, 0));
				MapItem road = Item(game, account, "Road"), house = Item(game, account, "House_01");
				Assert.Equal((7L, 50f, 0f), (road.MapId, X(road), Z(road)));
				Assert.Equal((8L, 150f, 0f), (house.MapId, X(house), Z(house)));
				// Paid: 10 for the road, 100 for the house; the house's start is sent after its create.
				Assert.Equal(1000 - 10 - 100, Totals(game, account).Gold);
				Assert.Equal("890", Player(game).coinText.Text);
				Assert.Equal("N", house.CatchYn);
				Assert.Equal("30", house.CatchGold);
				Assert.Equal(1, Progress(game, account, "building"));

				// Built after its build time, it works; its exp icon is credited.
				game.Do("wait 6");
				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 150, 0));
				Assert.Equal(2, Player(game).currentExperience);

				// The next start loads both where they were built.
				Reload(game);
				Assert.NotNull(At(game, "Road(Clone)", 50, 0));
				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 150, 0));
				Assert.Equal("890", Player(game).coinText.Text);
			}
		}

		// A menu item the player can't have: priced above the coin or cash held (the warning), or above the level (the
		// click does nothing). No preview, nothing paid.
		[Theory]
		[InlineData("Facilities_03", "PreviewFacilities_03", 5, "Warning_Panel_Coin(Clone)")]	// 2000 coins, 1000 held
		[InlineData("House_Cash_01", "PreviewHouse_cash_01", 1, "Warning_Panel_Cash(Clone)")]	// 5 cash, 4 held
		[InlineData("House_02", "PreviewHouse_02", 1, null)]										// level 2
		public void J11_TheMenuRefusesWhatThePlayerCannotPayOrHasNotReached(string button, string preview, int level, string warning)
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => (a.Level, a.Cash) = (level, 4));

				Build(game, "UILeft03_House", button);

				Assert.Null(game.Find(preview + "(Clone)"));
				foreach (string shown in new[] { "Warning_Panel_Coin(Clone)", "Warning_Panel_Cash(Clone)", "Warning_Panel_Level(Clone)" })
					Assert.Equal(shown == warning, game.Find(shown) != null);
				Assert.Equal((1000L, 4L), (Totals(game, account).Gold, Totals(game, account).Cash));
				Assert.Equal(6, account.Map.Count);
			}
		}

		// A decoration needs no road: its preview (PreviewDecoController3D) is placed where it starts, and paid.
		[Fact]
		public void J11_ADecorationIsPlacedAndPaid()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);

				Build(game, "UILeft04_Deco", "Deco_Tree01");
				game.Do("tap Icon_Confirm(Clone)", "wait 1");

				MapItem palm = Item(game, account, "Deco_Tree01");
				Assert.Equal((50f, 0f), (X(palm), Z(palm)));
				Assert.Equal(("950", 950L), (Player(game).coinText.Text, Totals(game, account).Gold));
				Assert.NotNull(At(game, "Deco_Tree01(Clone)", 50, 0));
				Assert.Null(game.Find("PreviewDeco_Tree01(Clone)"));
			}
		}

		// PreviewHouseController3D: the confirm icon shows only on a free ground tile beside a road.
		[Fact]
		public void J11_AHouseGoesOnlyOnAFreeTileBesideARoad()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => Put(a, "Road", 50, 0));

				Build(game, "UILeft03_House", "House_01");
				Assert.False(ConfirmShown(game), "confirm on the road's own tile");
				game.Do("tap Ground_2_0", "wait 1");
				Assert.False(ConfirmShown(game), "confirm away from the road");
				game.Do("tap Ground_1_0", "wait 1");
				Assert.True(ConfirmShown(game), "no confirm beside the road");

				Assert.Equal(7, account.Map.Count);
				Assert.Equal(1000, Totals(game, account).Gold);
			}
		}

		// ---- J12 house work

		[Fact]
		public void J12_AFinishedHouseIsCollectedForCoinAndExp()
		{
			using (Harness game = new Harness())
			{
				MapItem house = null;
				Account account = Island(game, a =>
				{
					// A few seconds to go once the island is up.
					house = Working(game, Put(a, "House_01", 150, 0), 60, 10);
					Mission(game, a, "gold", "get");
				});

				// Tapped while it works, it shows its name and time (no coins).
				game.Do("tap House_01(Clone)", "wait 1");
				Assert.True(game.Find("Info(Clone)").activeInHierarchy);
				Assert.Equal(1000, Totals(game, account).Gold);

				game.Do("wait 6");
				Assert.Equal("HouseWorkEndState", StateAt(game, "House_01(Clone)", 150, 0));
				game.Do("tap House_01(Clone)", "wait 1");
				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 150, 0));
				// map.php "end" with the coins and exp, and the house's next minute; the icons credit the HUD when they settle.
				Assert.Equal((1030L, 2L), (Totals(game, account).Gold, Totals(game, account).Exp));
				Assert.Equal("N", house.CatchYn);
				Assert.NotEqual("", house.SystemId);
				Assert.InRange((house.EndTime.Value - DateTime.Now).TotalSeconds, 50, 60);
				game.Do("tap CoinIcon(Clone)", "tap ExpIcon(Clone)", "wait 1");
				Assert.Equal(("1030", 1030), (Player(game).coinText.Text, Player(game).hasCoin));
				Assert.Equal(2, Player(game).currentExperience);
				Assert.Equal(30, Progress(game, account, "gold"));
			}
		}

		// PlayerManager.AddExp: the player goes up a level when the exp reaches experienceTable[level] (level 2 at 20),
		// and the level's window opens.
		[Theory]
		[InlineData(17, 1, "95.0%")]
		[InlineData(18, 2, "00.0%")]
		[InlineData(58, 3, "00.0%")]
		public void J12_ExpFromACollectionRaisesTheLevelByTheExperienceTable(int exp, int level, string shown)
		{
			using (Harness game = new Harness())
			{
				Island(game, a =>
				{
					(a.Exp, a.Level) = (exp, exp >= 20 ? 2 : 1);
					Working(game, Put(a, "House_01", 150, 0), 60, 1);
				});
				game.Do("wait 2", "tap House_01(Clone)", "wait 1", "tap ExpIcon(Clone)", "wait 1");

				Assert.Equal(exp + 2, Player(game).currentExperience);
				Assert.Equal(level.ToString(), Player(game).levelText.Text);
				Assert.Equal(shown, Player(game).expText.Text);
				Assert.Equal(level > (exp >= 20 ? 2 : 1), game.Find("Level_" + level + "(Clone)") != null);
			}
		}

		// The top level is the table's length (31): the island loads and shows it, and more exp raises nothing.
		[Fact]
		public void J12_ThePlayerAtTheTopLevelLoadsAndCollectsExp()
		{
			using (Harness game = new Harness())
			{
				Island(game, a =>
				{
					(a.Exp, a.Level) = (9300, 31);
					Working(game, Put(a, "House_01", 150, 0), 60, 1);
				});
				string output = game.Do("wait 2", "tap House_01(Clone)", "wait 1", "tap ExpIcon(Clone)", "wait 1");

				Assert.DoesNotContain("error", output);
				Assert.Equal("31", Player(game).levelText.Text);
				Assert.Equal(9300, Player(game).currentExperience);
			}
		}

		// HouseController.ProcessEnd: a house built in this run has no system_id, so its finish-now and its collection go
		// with a new "start"; their cash and coins go to the server with it.
		[Fact]
		public void J12_AHouseBuiltInThisRunReportsItsFinishNowAndCollection()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);
				Build(game, "UILeft04_Deco", "Deco_Road01");
				game.Do("tap Icon_Confirm(Clone)", "wait 1");
				Build(game, "UILeft03_House", "House_01");
				game.Do("tap Ground_1_0", "wait 1", "tap Icon_Confirm(Clone)", "wait 6");

				game.Do("tap House_01(Clone)", "wait 1", "click CompleteButton", "wait 1", "click ButtonOK", "wait 6");
				Assert.Equal(("920", "9"), (Player(game).coinText.Text, Player(game).cashText.Text));
				Assert.Equal((920L, 9L), (Totals(game, account).Gold, Totals(game, account).Cash));

				game.Do("wait 60", "tap House_01(Clone)", "wait 6");
				Assert.Equal(("950", 950L), (Player(game).coinText.Text, Totals(game, account).Gold));
			}
		}

		// ---- J13 factory work

		[Fact]
		public void J13_AFactoryTakesFishWorksAndPaysOut()
		{
			using (Harness game = new Harness())
			{
				MapItem factory = null;
				Account account = Island(game, a =>
				{
					factory = Put(a, "Factory_01", 150, 0);
					Mission(game, a, "factory", "run");
				});
				// A short production (the prefab's is two minutes).
				game.Get<FactoryController>("Factory_01(Clone)").productionTime = 3f;

				game.Do("tap Factory_01(Clone)", "wait 1");
				Assert.Equal("FactoryWorkingState", StateAt(game, "Factory_01(Clone)", 150, 0));
				Assert.Equal(("90", 90L), (Player(game).fishText.Text, Totals(game, account).Fish));
				Assert.Equal(("N", "60"), (factory.CatchYn, factory.CatchGold));
				Assert.Equal(1, Progress(game, account, "factory"));

				game.Do("wait 3");
				Assert.Equal("FactoryWorkEndState", StateAt(game, "Factory_01(Clone)", 150, 0));
				game.Do("tap Factory_01(Clone)", "wait 1", "tap CoinIcon(Clone)", "wait 1");
				Assert.Equal("FactoryWorkReadyState", StateAt(game, "Factory_01(Clone)", 150, 0));
				Assert.Equal((1060L, 3L), (Totals(game, account).Gold, Totals(game, account).Exp));
				Assert.Equal("1060", Player(game).coinText.Text);
				Assert.Equal("Y", factory.CatchYn);
			}
		}

		// The server refuses the end (the factory was sold meanwhile): the error notice shows and nothing is paid.
		[Fact]
		public void J13_AProductionEndTheServerRefusesShowsTheErrorNotice()
		{
			using (Harness game = new Harness())
			{
				MapItem factory = null;
				Account account = Island(game, a => factory = Put(a, "Factory_01", 150, 0));
				game.Get<FactoryController>("Factory_01(Clone)").productionTime = 3f;
				game.Do("tap Factory_01(Clone)", "wait 4");
				lock (game.State.Sync) account.Map.Remove(factory);

				game.Do("tap Factory_01(Clone)", "wait 1");
				Assert.NotNull(game.Find("Warning_Error(Clone)"));
				Assert.Equal("FactoryWorkEndState", StateAt(game, "Factory_01(Clone)", 150, 0));
				Assert.Equal(1000L, Totals(game, account).Gold);
			}
		}

		[Fact]
		public void J13_AFactoryWithoutEnoughFishStaysIdle()
		{
			using (Harness game = new Harness())
			{
				MapItem factory = null;
				Account account = Island(game, a => factory = Put(a, "Factory_02", 150, 0));	// 150 fish, 100 held

				game.Do("tap Factory_02(Clone)", "wait 1");

				Assert.NotNull(game.Find("Warning_Panel_Fish(Clone)"));
				Assert.Equal("FactoryWorkReadyState", StateAt(game, "Factory_02(Clone)", 150, 0));
				Assert.Equal(("100", 100L), (Player(game).fishText.Text, Totals(game, account).Fish));
				Assert.Equal("Y", factory.CatchYn);
			}
		}

		// ---- J14 finish now for cash

		// A working item's info button asks Warning_immCom's price (1 cash under an hour left) and ends the work at once:
		// a house is paid and starts again, a factory is paid and waits for fish, a ship's catch waits to be collected.
		[Theory]
		[InlineData("House_01", 150f, 0f, 1030L, "HouseWorkingState", "N")]
		[InlineData("Factory_01", 150f, 0f, 1060L, "FactoryWorkReadyState", "Y")]
		[InlineData("Ship_01_01", 150f, -100f, 1000L, "ShipWorkEndState", "Y")]
		public void J14_FinishNowPaysCashAndEndsTheWork(string itemId, float x, float z, long gold, string state, string catchYn)
		{
			using (Harness game = new Harness())
			{
				MapItem item = null;
				Account account = Island(game, a =>
				{
					item = Working(game, Put(a, itemId, x, z, itemId.Contains("Ship") ? 20f : 0f), 1800, 1500);
					(item.CatchGold, item.CatchFish, item.CatchExp) = (itemId.StartsWith("House") ? "30" : "60", "12", "2");
				});
				string name = server::State.TypeOf(itemId) + "(Clone)";

				game.Do("tap " + name, "wait 1", "click CompleteButton", "wait 1");
				Assert.Equal("1", Live<Warning_immCom>().cashText.Text);
				game.Do("click ButtonOK", "wait 1");

				Assert.Equal(("9", 9L), (Player(game).cashText.Text, Totals(game, account).Cash));
				Assert.Equal(gold, Totals(game, account).Gold);
				Assert.Equal(state, StateAt(game, name, x, z));
				Assert.Equal(catchYn, item.CatchYn);
			}
		}

		[Fact]
		public void J14_FinishNowWithoutCashWarnsAndKeepsWorking()
		{
			using (Harness game = new Harness())
			{
				MapItem house = null;
				Account account = Island(game, a =>
				{
					a.Cash = 0;
					house = Working(game, Put(a, "House_01", 150, 0), 60, 50);
				});

				game.Do("tap House_01(Clone)", "wait 1", "click CompleteButton", "wait 1", "click ButtonOK", "wait 1");

				Assert.NotNull(game.Find("Warning_Panel_NoCash(Clone)"));
				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 150, 0));
				Assert.Equal(("N", 1000L, 0L), (house.CatchYn, Totals(game, account).Gold, Totals(game, account).Cash));
			}
		}

		// ---- J15 move, rotate, sell

		[Fact]
		public void J15_AHouseIsMovedBesideTheRoadAndTurned()
		{
			using (Harness game = new Harness())
			{
				MapItem house = null;
				Account account = Island(game, a =>
				{
					Put(a, "Road", 50, 0);
					house = Working(game, Put(a, "House_01", 150, 0), 60, 50);
				});

				game.Do("click Button_Tool_Edit", "click Button_Move", "tap House_01(Clone)", "wait 1");
				Assert.True(game.Find("Panel_Mode_Move_a").activeSelf);
				game.Do("tap Ground_0_1", "wait 1");
				Assert.True(ConfirmShown(game), "no confirm beside the road");
				game.Do("tap Icon_Rotate(Clone)", "wait 1", "tap Icon_Confirm(Clone)", "wait 1");

				Assert.Equal((50f, 100f, "2"), (X(house), Z(house), house.Rotate));
				Assert.Equal("HouseWorkingState", StateAt(game, "House_01(Clone)", 50, 100));
				Reload(game);
				Assert.Equal(2, game.Get<HouseController>("House_01(Clone)").rotate);
				Assert.NotNull(At(game, "House_01(Clone)", 50, 100));
			}
		}

		// The server refuses the move (the decoration was sold meanwhile): the error notice shows.
		[Fact]
		public void J15_AMoveTheServerRefusesShowsTheErrorNotice()
		{
			using (Harness game = new Harness())
			{
				MapItem palm = null;
				Account account = Island(game, a => palm = Put(a, "Deco_Tree01", 50, 200));
				lock (game.State.Sync) account.Map.Remove(palm);

				game.Do("click Button_Tool_Edit", "click Button_Move", "tap Deco_Tree01(Clone)", "wait 1");
				game.Do("tap Ground_0_1", "wait 1", "tap Icon_Confirm(Clone)", "wait 1");
				Assert.NotNull(game.Find("Warning_Error(Clone)"));
			}
		}

		// Sold in sell mode: map.php "delete" refunds a tenth of the coin price, dropped as a coin icon.
		[Fact]
		public void J15_AHouseARoadAndADecorationAreSoldForATenth()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a =>
				{
					Put(a, "Road", 50, 0);
					Working(game, Put(a, "House_01", 150, 0), 60, 50);
					Put(a, "Deco_Tree01", 50, 200);
				});

				game.Do("click Button_Tool_Edit", "click Button_Sell");
				game.Do("tap House_01(Clone)", "wait 1", "tap Icon_Confirm(Clone)", "wait 1");
				Assert.Null(Item(game, account, "House_01"));
				Assert.Equal(1010, Totals(game, account).Gold);
				game.Do("tap Road(Clone)", "wait 1", "tap Icon_Confirm(Clone)", "wait 1");
				game.Do("tap Deco_Tree01(Clone)", "wait 1", "tap Icon_Confirm(Clone)", "wait 6");

				Assert.Equal(1000 + 10 + 1 + 5, Totals(game, account).Gold);
				Assert.Equal("1016", Player(game).coinText.Text);
				Assert.Null(Item(game, account, "Road"));
				Assert.Null(Item(game, account, "Deco_Tree01"));
				Assert.Null(game.Find("House_01(Clone)"));
				Assert.Null(game.Find("Road(Clone)"));
			}
		}

		// ---- J16 clear a tree or stone

		[Fact]
		public void J16_ATreeIsClearedForExp()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);

				game.Do("tap Tree01(Clone)", "wait 1");
				Assert.Null(Item(game, account, "Tree01"));
				Assert.Equal(1, Totals(game, account).Exp);
				Assert.Equal("Y", PlayerPrefs.GetString("remove_tree"));
				game.Do("wait 2");
				Assert.Null(game.Find("Tree01(Clone)"));
				game.Do("tap ExpIcon(Clone)", "wait 1");
				Assert.Equal(1, Player(game).currentExperience);
				Assert.Equal("05.0%", Player(game).expText.Text);
			}
		}

		// BGLockController: a tree with a building over it stays.
		[Fact]
		public void J16_ATreeUnderABuildingIsLocked()
		{
			using (Harness game = new Harness())
			{
				// The island lists the fountain first: it stands when the tree under it looks up.
				Account account = Island(game, a => a.Map.Insert(0, Put(a, "Deco_02", 10, 10)));	// over Tree01 at (40, 40)

				Assert.True(game.Get<BGLockController>("Tree01(Clone)").isLock);
				game.Do("tap Tree01(Clone)", "wait 3");

				Assert.NotNull(game.Find("Tree01(Clone)"));
				Assert.NotNull(Item(game, account, "Tree01"));
				Assert.Equal(0, Totals(game, account).Exp);
				Assert.False(game.Get<BGLockController>("Tree02(Clone)").isLock);
			}
		}

		// The tree east of the start stands on land not yet bought (a Building-layer tile under it): locked until the land
		// is bought (LockTile.UnlockBG), then cleared.
		[Fact]
		public void J16_ATreeOnLandNotYetBoughtIsLockedUntilItIsBought()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);

				game.Do("tap Tree03(Clone)", "wait 3");
				Assert.NotNull(Item(game, account, "Tree03"));
				Assert.Equal(0, Totals(game, account).Exp);

				game.Do("tap ExpandSign(Clone)", "wait 1", "click ButtonCash", "wait 2");
				game.Do("tap Tree03(Clone)", "wait 1");
				Assert.Null(Item(game, account, "Tree03"));
				Assert.Equal(1, Totals(game, account).Exp);
			}
		}

		// ---- J17 expand land or sea

		[Fact]
		public void J17_LandIsExpandedForCoinAndSeaForCash()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => a.Gold = 6000);

				game.Do("tap ExpandSign(Clone)", "wait 1");
				Assert.Equal(("5000", "10"), (Live<WarningExpandController>().coinText.Text, Live<WarningExpandController>().cashText.Text));
				game.Do("click ButtonCoin", "wait 2");
				Assert.False(game.Find("GroundTile_1_0_Sign").GetComponent<LockTile>().isLock);
				MapItem land = Item(game, account, "Expand_Ground_01");
				Assert.Equal((600f, 150f), (X(land), Z(land)));
				Assert.Equal(("1000", 1000L), (Player(game).coinText.Text, Totals(game, account).Gold));

				game.Do("tap Buoy(Clone)", "wait 1", "click ButtonCash", "wait 2");
				Assert.False(game.Find("SeaCollider0_0_4_Sign").GetComponent<LockTile>().isLock);
				Assert.NotNull(Item(game, account, "Expand_Sea_01"));
				Assert.Equal(("5", 5L), (Player(game).cashText.Text, Totals(game, account).Cash));
			}
		}

		[Theory]
		[InlineData("ButtonCoin", "Warning_Panel_Coin(Clone)")]	// 5000 coins, 1000 held
		[InlineData("ButtonCash", "Warning_Panel_Cash(Clone)")]	// 10 cash, 9 held
		public void J17_AnExpansionThePlayerCannotPayIsRefused(string button, string warning)
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => a.Cash = 9);

				game.Do("tap ExpandSign(Clone)", "wait 1", "click " + button, "wait 1");

				Assert.NotNull(game.Find(warning));
				Assert.True(game.Find("GroundTile_1_0_Sign").GetComponent<LockTile>().isLock);
				Assert.Null(Item(game, account, "Expand_Ground_01"));
				Assert.Equal((1000L, 9L), (Totals(game, account).Gold, Totals(game, account).Cash));
			}
		}

		// ---- J18 ships

		[Fact]
		public void J18_ABoughtShipSailsAndGoesFishing()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a =>
				{
					Mission(game, a, "fishing", "run");
					Mission(game, a, "ship", "create");
				});

				Build(game, "UILeft01_Ship", "Ship01");
				MapItem ship = Item(game, account, "Ship_01_01");
				// Where BuildButton puts a bought ship, out on the island's sea.
				Assert.Equal(("1550", "1490"), (ship.X, ship.Z));
				Assert.Equal(800, Totals(game, account).Gold);
				Assert.Equal(1, Progress(game, account, "ship"));

				// Where it arrives it can't fish: sent to a sea tile, it sails there.
				game.Do("tap Ship_01(Clone)", "wait 1");
				Assert.False(game.Find("ShipInfo(Clone)").transform.FindChild("FishWorkButton").gameObject.activeSelf);
				game.Do("tap SeaCollider0_4_2", "wait 4");
				Assert.Equal((450f, -200f), (X(ship), Z(ship)));
				Assert.NotNull(At(game, "Ship_01(Clone)", 450, -200));

				// A tap on the ship itself (its collider) opens ShipInfo; its fishing choices start a catch.
				game.Do("tap Ship_01(Clone)", "wait 1");
				Assert.NotNull(game.Find("ShipInfo(Clone)"));
				game.Do("click FishWorkButton", "wait 1", "click Shrimp01(Clone)", "wait 1");
				Assert.Equal("ShipWorkingState", StateAt(game, "Ship_01(Clone)", 450, -200));
				Assert.Equal(("N", "12", 790L), (ship.CatchYn, ship.CatchFish, Totals(game, account).Gold));
				Assert.Equal(1, Progress(game, account, "fishing"));
			}
		}

		[Fact]
		public void J18_ACatchBringsFishAndLeavesSeaThatIsClearedLater()
		{
			using (Harness game = new Harness())
			{
				MapItem ship = null, sea = null;
				Account account = Island(game, a =>
				{
					ship = Working(game, Put(a, "Ship_01_01", 150, -100, 20), 60, 1);
					(ship.CatchFish, ship.CatchExp, ship.FishCount) = ("12", "2", "5");
					sea = Working(game, Put(a, "SeaRefreshTile", 300, -250), 108, 1);
					Mission(game, a, "fish", "get");
					Mission(game, a, "refresh", "run");
				});

				game.Do("wait 2");
				Assert.Equal("ShipWorkEndState", StateAt(game, "Ship_01(Clone)", 150, -100));
				game.Do("tap Ship_01(Clone)", "wait 1");
				Assert.Equal("ShipWorkReadyState", StateAt(game, "Ship_01(Clone)", 150, -100));
				Assert.Equal((112L, 2L, "Y"), (Totals(game, account).Fish, Totals(game, account).Exp, ship.CatchYn));
				Assert.Equal("17", ship.FishCount);		// the ship's catches add up
				// The fished sea needs a refresh: a new tile, counting down 1.8 times the catch's time.
				MapItem left = account.Map.Last();
				Assert.Equal(("SeaRefreshTile", 100f, -150f, "N"), (left.ItemId, X(left), Z(left), left.CatchYn));
				game.Do("tap FishIcon(Clone)", "wait 1");
				Assert.Equal("112", Player(game).fishText.Text);
				Assert.Equal(12, Progress(game, account, "fish"));

				// The loaded tile's time is up: a tap clears it.
				Assert.Equal("SeaRefreshEndState", StateAt(game, "SeaRefreshTile(Clone)", 300, -250));
				game.Do("tap SeaRefreshTile(Clone)", "wait 1");
				Assert.DoesNotContain(sea, account.Map);
				Assert.Null(At(game, "SeaRefreshTile(Clone)", 300, -250));
				Assert.Equal(1, Progress(game, account, "refresh"));
			}
		}

		// The catch doesn't fit in the storage: the fish are dropped and the ship waits.
		[Fact]
		public void J18_ACatchThatDoesNotFitTheStorageIsRefused()
		{
			using (Harness game = new Harness())
			{
				MapItem ship = null;
				Account account = Island(game, a =>
				{
					a.Fish = 195;
					ship = Working(game, Put(a, "Ship_01_01", 150, -100, 20), 60, 1);
					ship.CatchFish = "12";
				});

				game.Do("wait 2", "tap Ship_01(Clone)", "wait 1");

				Assert.NotNull(game.Find("Warning_Panel_Warehouse(Clone)"));
				Assert.Equal("ShipWorkEndState", StateAt(game, "Ship_01(Clone)", 150, -100));
				Assert.Equal((195L, "N"), (Totals(game, account).Fish, ship.CatchYn));
				Assert.Equal(195, Player(game).hasFish);
			}
		}

		// HarborController.maxShipCount (3 for the first harbor): a fourth coin ship is refused.
		[Fact]
		public void J18_TheHarborLimitsTheCoinShips()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a =>
				{
					Put(a, "Ship_01_01", 150, -100, 20);
					Put(a, "Ship_01_01", 250, -100, 20);
					Put(a, "Ship_01_01", 350, -100, 20);
				});

				Build(game, "UILeft01_Ship", "Ship01");

				Assert.NotNull(game.Find("Warning_ShipLimit(Clone)"));
				Assert.Equal(9, account.Map.Count);
				Assert.Equal(1000, Totals(game, account).Gold);
			}
		}

		[Fact]
		public void J18_ACashShipIsBoughtAfterItsQuestion()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);

				Build(game, "UILeft01_Ship", "Ship_Cash_01");
				Assert.Null(Item(game, account, "Ship_cash_01_01"));
				game.Do("click Button_OK", "wait 2");

				Assert.NotNull(Item(game, account, "Ship_cash_01_01"));
				Assert.Equal(("5", 5L), (Player(game).cashText.Text, Totals(game, account).Cash));
				Assert.Equal("ShipWorkReadyState", game.Find("Ship_cash_01(Clone)").GetComponent<FSMLoader>().GetCurruntState());
			}
		}

		// The second fishing choice's coin button upgrades the ship a level (map.php "update").
		[Fact]
		public void J18_AShipIsUpgradedFromItsFishingChoices()
		{
			using (Harness game = new Harness())
			{
				MapItem ship = null;
				Account account = Island(game, a => ship = Put(a, "Ship_01_01", 150, -100, 20));

				game.Do("tap Ship_01(Clone)", "wait 1", "click FishWorkButton", "wait 1");
				// The first coin upgrade button is the second choice's (the first choice has none).
				game.Do("click Button_UpgradeCoin", "wait 1");

				Assert.Equal(("Ship_01_02", "2"), (ship.ItemId, ship.Level));
				Assert.Equal(800, Totals(game, account).Gold);
				Assert.Equal(2, game.Get<ShipController>("Ship_01(Clone)").level);
			}
		}

		[Fact]
		public void J18_TheHarborIsUpgraded()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game);

				game.Do("tap Harbor_01(Clone)", "wait 1", "click Button_Upgrade", "wait 2");

				Assert.NotNull(Item(game, account, "Harbor_02"));
				Assert.Null(Item(game, account, "Harbor_01"));
				Assert.Equal(500, Totals(game, account).Gold);
				Assert.Null(game.Find("Harbor_01(Clone)"));
				Assert.Equal(5, game.Get<HarborController>("Harbor_02(Clone)").maxShipCount);
			}
		}

		// HarborController.UpgradeButton hands its map id on to the harbor it places, so that one upgrades in turn.
		[Fact]
		public void J18_TheHarborIsUpgradedTwiceInOneSession()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, a => a.Gold = 2000);

				string output = game.Do("tap Harbor_01(Clone)", "wait 1", "click Button_Upgrade", "wait 2",
					"tap Harbor_02(Clone)", "wait 1", "click Button_Upgrade", "wait 2", "tap Harbor_03(Clone)", "wait 1", "click Button_Close");

				Assert.DoesNotContain("error", output);
				Assert.NotNull(Item(game, account, "Harbor_03"));
				Assert.Null(Item(game, account, "Harbor_02"));
				Assert.Equal(500, Totals(game, account).Gold);
				Assert.Null(game.Find("Harbor_02(Clone)"));
			}
		}

		// Sub-mission "get help" (help2): a collection counts only when a friend helped the item (issue 7: friendID is
		// "" for an item nobody helped).
		[Theory]
		[InlineData("House_01", 150f, 0f, "House_02", 350f, 0f)]
		[InlineData("Ship_01_01", 150f, -100f, "Ship_02_01", 350f, -250f)]
		[InlineData("SeaRefreshTile", 550f, -250f, "SeaRefreshTile", 350f, -250f)]
		public void J18_OnlyAHelpedCollectionCountsAFriendsHelp(string helped, float x1, float z1, string alone, float x2, float z2)
		{
			using (Harness game = new Harness())
			{
				float y = helped.StartsWith("Ship") ? 20f : 0f;
				MapItem second = null;
				Account account = Island(game, a =>
				{
					MapItem first = Working(game, Put(a, helped, x1, z1, y), 60, 1);
					(first.FriendYn, first.Nickname) = ("Y", "Bob");
					second = Working(game, Put(a, alone, x2, z2, y), 60, 1);
					Mission(game, a, "friend", "get");
				});

				// The helped one is listed (and named) first.
				game.Do("tap " + server::State.TypeOf(helped) + "(Clone)", "wait 1");
				Assert.Equal(1, Progress(game, account, "friend"));
				game.Do("tap " + server::State.TypeOf(alone) + "(Clone)", "wait 1");
				Assert.Equal(1, Progress(game, account, "friend"));
				// The second was collected too (sea cleared, work ended, or a house's next minute begun).
				Assert.True(!account.Map.Contains(second) || second.CatchYn == "Y" || second.EndTime > DateTime.Now.AddSeconds(30));
			}
		}

		// ---- helpers

		// A new account past the tutorial (main quest MQ_009), its island arranged on the server first, then played from
		// the title: the island is loaded from user.php and the first visit's daily board is closed.
		static Account Island(Harness game, Action<Account> arrange = null)
		{
			game.State.StartQuest = "MQ_009";
			Account account = game.SignUpAndLogin(Email, Password);
			if (arrange != null)
				lock (game.State.Sync) arrange(account);
			game.Play("Isla");
			game.Do("click Button_Close");
			return account;
		}

		// The next start with the saved login: the title logs in by itself and Play loads the island again.
		static void Reload(Harness game)
		{
			game.Start();
			game.Title();
			game.Do("click Button_Play(Clone)", "wait 3");
		}

		// The build menu: the category, then the item.
		static void Build(Harness game, string category, string item)
		{
			game.Do("click Button_Build", "click " + category, "wait 1", "click " + item, "wait 1");
		}

		static MapItem Put(Account a, string itemId, float x, float z, float y = 0f)
		{
			MapItem item = new MapItem
			{
				MapId = ++a.MaxMapId, ItemId = itemId, ItemType = server::State.TypeOf(itemId), Level = server::State.LevelOf(itemId),
				X = Num(Origin.x + x), Y = Num(y), Z = Num(Origin.z + z),
			};
			a.Map.Add(item);
			return item;
		}

		// An item working since (total - left) seconds, as map.php "start" left it.
		static MapItem Working(Harness game, MapItem item, double total, double left)
		{
			item.CatchYn = "N";
			item.SystemId = game.State.NewSystemId().ToString(CultureInfo.InvariantCulture);
			item.EndTime = DateTime.Now.AddSeconds(left);
			item.StartTime = item.EndTime.Value.AddSeconds(-total);
			if (item.ItemId.StartsWith("House")) item.CatchGold = "30";
			return item;
		}

		// One of today's two sub-missions (the other slot stays empty): progress counts to 100.
		static Mission Mission(Harness game, Account a, string type, string behavior)
		{
			Mission m = new Mission
			{
				Id = game.State.NewId(), DayId = a.DayId, Day = DateTime.Today,
				T = new MissionTemplate("DUFF", "Get to work.", behavior + " " + type, type, behavior, 100, 3, 0, 0, 0, 0),
			};
			game.State.Missions.Add(m);
			return m;
		}

		static long Progress(Harness game, Account a, string type)
		{
			lock (game.State.Sync) return game.State.Missions.Single(m => m.DayId == a.DayId && m.T.PurposeType == type).Progress;
		}

		// The account's totals as the server holds them now.
		static (long Gold, long Cash, long Fish, long Exp) Totals(Harness game, Account a)
		{
			lock (game.State.Sync) return (a.Gold, a.Cash, a.Fish, a.Exp);
		}

		static MapItem Item(Harness game, Account a, string itemId)
		{
			lock (game.State.Sync) return a.Map.FirstOrDefault(i => i.ItemId == itemId);
		}

		static PlayerManager Player(Harness game)
		{
			return game.Get<PlayerManager>("PlayerManager");
		}

		// The live object of that name standing at (x, z) from the island's origin.
		static GameObject At(Harness game, string name, float x, float z)
		{
			return Runtime.Objects.FirstOrDefault(go => go.name == name
				&& Mathf.Abs(go.transform.position.x - Origin.x - x) < 1f && Mathf.Abs(go.transform.position.z - Origin.z - z) < 1f);
		}

		// Where the server keeps an item, from the island's origin.
		static float X(MapItem item)
		{
			return float.Parse(item.X, CultureInfo.InvariantCulture) - Origin.x;
		}

		static float Z(MapItem item)
		{
			return float.Parse(item.Z, CultureInfo.InvariantCulture) - Origin.z;
		}

		static string StateAt(Harness game, string name, float x, float z)
		{
			GameObject go = At(game, name, x, z);
			Assert.True(go != null, "no " + name + " at " + x + ", " + z);
			return go.GetComponent<FSMLoader>().GetCurruntState();
		}

		static T Live<T>() where T : Component
		{
			return Runtime.Objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<T>()).First(c => c != null);
		}

		static bool ConfirmShown(Harness game)
		{
			return Runtime.Objects.Any(go => go.name == "Icon_Confirm(Clone)" && go.activeInHierarchy);
		}

		static string Num(float v)
		{
			return v.ToString(CultureInfo.InvariantCulture);
		}
	}
}
