// Minigames, gift box, cash shop, settings, event and camera (J27-J33), from the program's start on the own island,
// then the rules and error paths of their code.
extern alias server;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ExtrasTests
	{
		// ---- J27 the liner minigame

		[Fact]
		public void J27_LinerMinigamePaysCoinsAndLikes()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "lina", level: 6);
				Liner liner = AwaitLiner(game);
				Assert.True(liner.Bicon.activeSelf);

				game.Do("tap LinerStatusIcon");
				PlayLiner(game, "PPP");
				game.Do("wait 6");

				// Three Perfect rounds at level 6: (3 x 6*5*6)/6 + 30 coins, dropped as icons that reach the HUD, and
				// two likes for a perfect game.
				Assert.Equal(1000 + 120, Hud(game).hasCoin);
				Assert.Equal("1120", Hud(game).coinText.Text);
				Assert.Equal(1000 + 120, account.Gold);
				Assert.Equal(2, account.Likes);
				Assert.Null(game.Find("MiniGame(Clone)"));
				Assert.DoesNotContain(Runtime.Objects, go => go.tag == "MiniGameAvatar");
				Assert.Equal(Liner.LinerState.Leaveing, liner.m_state);
			}
		}

		// MiniGameManager.OnClickExit: a round pays level*5 times 6 (Perfect), 3 (Good) or 1 (Bad), the sum divided by 6
		// plus 30; two Perfect rounds give one like, three give two. The next liner comes when the first has left.
		[Fact]
		public void J27_CoinRewardFollowsTheJudgements()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "judy", level: 6);
				AwaitLiner(game);
				game.Do("tap LinerStatusIcon");
				PlayLiner(game, "PGB");
				game.Do("wait 6");
				Assert.Equal(1000 + (180 + 90 + 30) / 6 + 30, account.Gold);
				Assert.Equal(0, account.Likes);
				Assert.Equal(1080, Hud(game).hasCoin);

				Liner second = AwaitLiner(game, 200f);
				Assert.False(second.m_state == Liner.LinerState.Leaveing);
				game.Do("tap LinerStatusIcon");
				PlayLiner(game, "PPB");
				game.Do("wait 6");
				Assert.Equal(1080 + (180 + 180 + 30) / 6 + 30, account.Gold);
				Assert.Equal(1, account.Likes);
				Assert.Equal(1080 + 95, Hud(game).hasCoin);
			}
		}

		// LinerManager sends no liner below level 6; leaving the game (LinerExitButton, LinerExitQuestion) asks first,
		// Cancel plays on, OK ends it without a reward and the liner sails off.
		[Fact]
		public void J27_NoLinerBelowLevel6_AndLeavingPaysNothing()
		{
			using (Harness game = new Harness())
			{
				Island(game, "lowe", level: 5);
				game.Do("wait 40");
				Assert.Null(game.Find("Liner(Clone)"));
			}
			using (Harness game = new Harness())
			{
				Account account = Island(game, "leon", level: 6);
				Liner liner = AwaitLiner(game);
				game.Do("tap LinerStatusIcon", "click StartButton", "wait 4");
				MiniGameManager minigame = game.Get<MiniGameManager>("MiniGame(Clone)");

				game.Do("click ExitButton", "wait 1");
				Assert.Equal(GameState.Pause, minigame.GetGameState());
				game.Do("click Button_Cancel", "wait 4");
				Assert.Null(game.Find("Warning_Liner_Question(Clone)"));
				Assert.Equal(GameState.Playing, minigame.GetGameState());

				game.Do("click ExitButton", "click Button_OK", "wait 6");
				Assert.Null(game.Find("MiniGame(Clone)"));
				Assert.Equal(Liner.LinerState.Leaveing, liner.m_state);
				Assert.Equal(1000, account.Gold);
				Assert.Equal(1000, Hud(game).hasCoin);
				Assert.Equal(0, account.Likes);
			}
		}

		// ---- J28 yacht fishing, ranking and titles

		[Fact]
		public void J28_YachtFishingCatchesRecordsAndRanks()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "finn");
				game.Do("tap MiniGameBoat(Clone)", "click Button_TabFish", "wait 1");
				Tap_Fish tab = game.Get<Tap_Fish>("Tab_Fish(Clone)");
				Assert.Equal(5, ActiveFloats(tab));

				// Once the game is on, the reel held down raises the pull (delegateReelButton on PRESS) all through the
				// wait; let go (RELEASE), the pull falls.
				game.Do("click Button_FishingStart", "wait 4");
				GaugeProcess power = game.Get<GaugeProcess>("GaugePower");
				for (int frame = 0; power.GetState() != GaugeState.Running; frame++)
				{
					Assert.True(frame < 100, "the fishing does not start");
					Runtime.Frame();
				}
				float pull = power.GetPercent();
				game.Do("press Button_Reel", "wait 0.8");
				float held = power.GetPercent();
				Assert.True(held > pull, "held from " + pull + "%, the pull is at " + held + "%");
				game.Do("release Button_Reel", "wait 0.8");
				Assert.True(power.GetPercent() < held, "let go at " + held + "%, the pull is at " + power.GetPercent() + "%");

				// The pull went over 70% (the warning) but stayed under 90%, where the line snaps: played on so, the line
				// comes in and the fish is landed.
				Assert.True(Play(game, true), "the fish got away");

				// The catch is recorded and shown, the float used is gone on both sides.
				Assert.Equal(1, account.Catches);
				Assert.Equal(4, account.Floats);
				Assert.Equal(account.Floats, ActiveFloats(tab));
				string length = account.BestLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
				Assert.Equal(length + "cm", tab.FishedLength.Text);

				game.Do("click Button_TabRank", "click Button_LoadRank", "wait 1");
				Assert.Equal("1st.", game.Get<Tap_Rank>("Tab_Rank(Clone)").MyRank.Text);
				FishRankCard_Init card = Cards(game).Single();
				Assert.Equal("finn", card.id.Text);
				Assert.Equal(length + "cm", card.fishSize.Text);
				Assert.Equal("1", card.rank.Text);
				Assert.True(card.firstBG.gameObject.activeSelf);
			}
		}

		// GaugeProcess: without reeling the pull weakens, the line slackens and the fish gets away: the float is used,
		// nothing is caught. With no float left the start offers a full charge for 5 cash (Warning_FishGame_BuyFloat).
		[Fact]
		public void J28_NoFloatsLeftOffersAFullChargeForCash()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "ossi");
				game.Do("tap MiniGameBoat(Clone)", "click Button_TabFish", "wait 1");
				Tap_Fish tab = game.Get<Tap_Fish>("Tab_Fish(Clone)");
				GaugeProcess power = game.Get<GaugeProcess>("GaugePower");
				for (int i = 0; i < 5; i++)
				{
					Assert.False(Fish(game, false));
					Assert.True(power.GetPercent() < 30f);
				}
				Assert.Equal(0, account.Catches);
				Assert.Equal(0, account.Floats);
				Assert.Equal(0, ActiveFloats(tab));

				game.Do("click Button_FishingStart");
				Assert.NotNull(game.Find("Warning_FishGame_BuyFloat(Clone)"));
				game.Do("click Button_BuyFloat", "wait 1");
				Assert.Null(game.Find("Warning_FishGame_BuyFloat(Clone)"));
				Assert.Equal(5, account.Cash);
				Assert.Equal("5", Hud(game).cashText.Text);
				Assert.Equal(5, account.Floats);
				Assert.Equal(5, ActiveFloats(tab));
			}
		}

		// Warning_FishGame_BoatUpgrade: the yacht's price from yacht.php; short of coins or cash it says so and sends
		// nothing; paid in cash the yacht goes up a level, with more floats.
		[Fact]
		public void J28_YachtUpgradeForCashAndShortages()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "yuki");
				game.Do("tap MiniGameBoat(Clone)", "click Button_TabFish", "wait 1", "click Button_YachtUpgrade");
				Warning_FishGame_BoatUpgrade upgrade = game.Get<Warning_FishGame_BoatUpgrade>("Warning_FishGame_BoatUpgrade(Clone)");
				Assert.Equal("5000", upgrade.Coin.Text);
				Assert.Equal("10", upgrade.Cash.Text);

				game.Do("click Button_UpgradeYachtCoin");
				Assert.Equal("Not enough Coin", upgrade.Message.Text);
				Assert.Equal(1, account.YachtLevel);

				game.Do("wait 1.1", "click Button_UpgradeYachtCash", "wait 1");
				Assert.Null(game.Find("Warning_FishGame_BoatUpgrade(Clone)"));
				Assert.Equal(2, account.YachtLevel);
				Assert.Equal(0, account.Cash);
				Assert.Equal("0", Hud(game).cashText.Text);
				Assert.Equal("2", game.Get<Tap_Fish>("Tab_Fish(Clone)").YachtLevel.Text);

				game.Do("click Button_YachtUpgrade", "click Button_UpgradeYachtCash");
				Assert.Equal("Not enough Cash", game.Get<Warning_FishGame_BoatUpgrade>("Warning_FishGame_BoatUpgrade(Clone)").Message.Text);
				Assert.Equal(2, account.YachtLevel);
			}
		}

		// Tap_Rank and FishRankCard_Init: the first three show their place (with their backgrounds), the others the share
		// of anglers ranked above; the player's own place the same way.
		[Fact]
		public void J28_RankingShowsPlacesThenShares()
		{
			using (Harness game = new Harness())
			{
				Account me = Island(game, "rita");
				lock (game.State.Sync)
				{
					Catch(me, 30);
					foreach (double length in new[] { 90.0, 70.0, 50.0, 10.0 })
					{
						Account other = game.State.NewAccount();
						other.Nickname = "angler" + length;
						Catch(other, length);
					}
				}
				game.Do("tap MiniGameBoat(Clone)", "click Button_TabRank", "click Button_LoadRank", "wait 1");

				Assert.Equal("Top 80%", game.Get<Tap_Rank>("Tab_Rank(Clone)").MyRank.Text);
				FishRankCard_Init[] cards = Cards(game);
				Assert.Equal(new[] { "angler90", "angler70", "angler50", "rita", "angler10" }, cards.Select(c => c.id.Text));
				Assert.Equal(new[] { "1", "2", "3", "Top 80%", "Top 100%" }, cards.Select(c => c.rank.Text));
				Assert.Equal(new[] { true, false, false }, cards.Take(3).Select(c => c.firstBG.gameObject.activeSelf));
				Assert.True(cards[2].thirdBG.gameObject.activeSelf);
				Assert.False(cards[3].firstBG.gameObject.activeSelf || cards[3].secondBG.gameObject.activeSelf || cards[3].thirdBG.gameObject.activeSelf);
			}
		}

		// Tap_Title, TitleSetButtonClick and TitleController: an earned title is shown over the yacht (TitleBoast) and
		// hidden again; with none shown TitleBoast removes itself.
		[Fact]
		public void J28_TitleShownAndHidden()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "tito");
				lock (game.State.Sync) Catch(account, 55);
				game.Do("tap MiniGameBoat(Clone)", "click Button_TabTitle", "click Button_LoadTitles", "wait 1");
				FishTitleCard_Init card = TitleCard(game, "Big Catch");
				Assert.True(card.CheckButton.activeSelf);

				Press(card.CheckButton);
				game.Do("wait 1");
				Assert.Equal("ACH_03", account.ShownTitle);
				Assert.Equal("Big Catch", game.Get<TitleController>("TitleBoast(Clone)").TitleName.Text);

				Press(TitleCard(game, "Big Catch").CheckButton);
				game.Do("wait 1");
				Assert.Null(account.ShownTitle);
				Assert.Null(game.Find("TitleBoast(Clone)"));
			}
		}

		// ---- J29 the gift box

		[Fact]
		public void J29_GiftBoxPaysAndIsRemoved()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "gabi");
				BuildGiftBox(game);
				server::MapItem box = account.Map.Single(i => i.ItemId == Host.Prefabs.GiftBox);
				Assert.Equal("1", PlayerPrefs.GetString("TrasureBoxState"));
				long gold = account.Gold, cash = account.Cash;
				Assert.Equal(900, gold);

				game.Do("tap Deco_xmas12_box01(Clone)", "wait 5");

				// random_box.php gave coins or cash (the server credits them): the HUD shows them, the result window
				// the amount, and the box is gone from the island and from map.php.
				long won = account.Gold - gold + account.Cash - cash;
				Assert.True(won > 0);
				Assert.Equal(account.Gold, Hud(game).hasCoin);
				Assert.Equal(account.Cash, Hud(game).hasCash);
				Assert.Equal(won.ToString(), game.Get<EventResultController>("BoxEventResult(Clone)").Count_Text.Text);
				Assert.DoesNotContain(box, account.Map);
				Assert.Null(game.Find("Deco_xmas12_box01(Clone)"));
			}
		}

		// BuildButton: five gift boxes a day (PlayerPrefs TrasureBoxState); the sixth shows xmas_error and no preview.
		[Fact]
		public void J29_SixthGiftBoxOfTheDayIsRefused()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "hugo");
				PlayerPrefs.SetString("TrasureBoxState", "5");
				game.Do("click Button_Build", "wait 1", "click UILeft04_Deco", "wait 2", "click Deco_xmas12_box01", "wait 1");
				Assert.NotNull(game.Find("xmas_error(Clone)"));
				Assert.Null(game.Find("PreviewDeco_xmas12_box01(Clone)"));
				Assert.Equal("5", PlayerPrefs.GetString("TrasureBoxState"));
				Assert.Equal(1000, account.Gold);
			}
		}

		// ---- J30 buying cash

		[Fact]
		public void J30_BuyingCashStaysUnpaid()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "cora");
				game.Do("click Button_Cash", "wait 1", "click Purchase_30", "wait 1");

				// Google Play's billing (CashManager's store) never reports the purchase: nothing is credited or logged.
				Assert.Equal(1, game.Get<GooglePlay_Cash>("GooglePlay").Cash_Value);
				Assert.Equal(10, Hud(game).hasCash);
				Assert.Equal(10, account.Cash);
				Assert.Empty(game.State.Purchases);
				Assert.NotNull(game.Find("Warning_Panel_Purchase(Clone)"));
			}
		}

		// GooglePlay_Cash.PurchaseSuccess, as the store calls it once paid (set here by the test alone): the cash of the
		// pending product is added to the HUD and sent with map.php, and the purchase logged by cash_info.php; a
		// success with nothing pending adds nothing.
		[Fact]
		public void J30_PaidPurchaseCreditsCashAndIsLogged()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "pete");
				game.Do("click Button_Cash", "wait 1", "click Purchase_50", "wait 1");
				GameObject store = game.Find("GooglePlay");
				store.SendMessage("PurchaseSuccess");
				game.Do("wait 1");

				Assert.Equal(10 + 57, Hud(game).hasCash);
				Assert.Equal("67", Hud(game).cashText.Text);
				Assert.Equal(67, account.Cash);
				server::Purchase purchase = game.State.Purchases.Single();
				Assert.Equal(("GOOGLE", "2", "57"), (purchase.TeleType, purchase.Code, purchase.Cash));
				Assert.Equal(-1, store.GetComponent<GooglePlay_Cash>().Cash_Value);

				store.SendMessage("PurchaseSuccess");
				game.Do("wait 1");
				Assert.Equal(67, account.Cash);
				Assert.Single(game.State.Purchases);
			}
		}

		// ---- J31 sound and alarm settings

		[Fact]
		public void J31_SettingsStoredAppliedAndShownAfterRestart()
		{
			using (Harness game = new Harness())
			{
				Island(game, "sam");
				game.Do("click ButtonSetting");
				Assert.Equal(310f, game.Find("Button_Sound_On(Clone)").transform.position.x);
				Assert.Equal(370f, game.Find("Button_Alarm_On(Clone)").transform.position.x);
				game.Do("click Button_Sound_On(Clone)", "click Button_Alarm_On(Clone)");

				Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
				Assert.Equal(1, PlayerPrefs.GetInt("Alarm"));
				Assert.True(AudioListener.pause);
				Assert.Equal(0f, AudioListener.volume);

				// A restart: the title starts muted, logs in by itself and the island shows the settings as stored.
				game.Start();
				game.Do("wait 4");
				Assert.True(AudioListener.pause);
				game.Do("click Button_Play(Clone)", "wait 5", "click ButtonSetting");
				Assert.Equal(1, game.Get<UID_Info>("UID").SoundOnoff);
				Assert.False(game.Find("MainCamera").GetComponent<AudioSource>().enabled);
				Assert.Equal(310f, game.Find("Button_Sound_Off(Clone)").transform.position.x);
				Assert.Equal(500f, game.Find("Button_Sound_On(Clone)").transform.position.x);
				Assert.Equal(370f, game.Find("Button_Alarm_Off(Clone)").transform.position.x);
				Assert.Equal(550f, game.Find("Button_Alarm_On(Clone)").transform.position.x);
			}
		}

		// ButtonSetting: a second press puts the buttons away; the "off" buttons turn sound and alarm on again.
		[Fact]
		public void J31_SoundAndAlarmBackOn()
		{
			using (Harness game = new Harness())
			{
				Island(game, "tess");
				game.Do("click ButtonSetting", "click Button_Sound_On(Clone)", "click Button_Alarm_On(Clone)");
				game.Do("click Button_Sound_Off(Clone)", "click Button_Alarm_Off(Clone)");
				Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
				Assert.Equal(0, PlayerPrefs.GetInt("Alarm"));
				Assert.False(AudioListener.pause);
				Assert.Equal(1f, AudioListener.volume);
				Assert.Equal(310f, game.Find("Button_Sound_On(Clone)").transform.position.x);

				game.Do("click ButtonSetting");
				Assert.Equal(370f, game.Find("ButtonSetting").transform.position.x);
				Assert.Equal(500f, game.Find("Button_Sound_On(Clone)").transform.position.x);
				Assert.Equal(550f, game.Find("Button_Alarm_On(Clone)").transform.position.x);
			}
		}

		// ---- J32 the e-mail event

		[Fact]
		public void J32_EventEntryRecorded()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "evan");
				// Reg_Normetec keeps to its dates (2012-09-28 to 2012-10-11): today the island opens no entry form.
				Assert.Null(game.Find("Normetec_input(Clone)"));

				game.Do("open Event/Normetec_input", "type TextField_EventEMail evan@example.com", "click Button_Enter", "wait 1");
				Assert.Equal("evan@example.com", account.EventEmail);
				Assert.Null(game.Find("Normetec_input(Clone)"));
				Assert.NotNull(game.Find("Warning_Panel_Purchase_forSale(Clone)"));
				Assert.Equal("true", PlayerPrefs.GetString("no_event"));
				Assert.Equal("true", PlayerPrefs.GetString("event_purchase"));
			}
		}

		// CloseInput: an entry already made (event.php answers it at once) or refused ("N": here, one without an e-mail)
		// ends without the half-price offer, and the form is not asked again (no_event).
		[Fact]
		public void J32_EventEntryAlreadyMadeOrRefused()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "iris");
				game.Do("open Event/Normetec_input", "click Button_Enter", "wait 1");
				Assert.Null(account.EventEmail);
				Assert.Null(game.Find("Normetec_input(Clone)"));
				Assert.Null(game.Find("Warning_Panel_Purchase_forSale(Clone)"));
				Assert.Equal("true", PlayerPrefs.GetString("no_event"));

				lock (game.State.Sync) account.EventEmail = "iris@example.com";
				game.Do("open Event/Normetec_input", "type TextField_EventEMail other@example.com", "click Button_Enter", "wait 1");
				Assert.Equal("iris@example.com", account.EventEmail);
				Assert.Null(game.Find("Normetec_input(Clone)"));
				Assert.Null(game.Find("Warning_Panel_Purchase_forSale(Clone)"));
			}
		}

		// ---- J33 camera, scenery, reload and quit

		[Fact]
		public void J33_CameraSceneryReloadAndQuit()
		{
			using (Harness game = new Harness())
			{
				Island(game, "cami");
				Transform camera = game.Find("MainCamera").transform;
				Vector3 start = camera.localPosition;

				// A drag to the right pans the island with the finger: the camera goes left.
				game.Do("drag 200 0", "wait 1");
				Assert.True(camera.localPosition.x < start.x - 100f);
				Assert.Equal(start.y, camera.localPosition.y, 1);

				// A pinch: CameraController keeps the size within 100..300, and the size stays when the fingers lift.
				game.Do("pinch 100");
				float pinched = Camera.main.orthographicSize;
				Assert.InRange(pinched, 100f, 300f);
				game.Do("wait 4");
				Assert.Equal(pinched, Camera.main.orthographicSize, 0);

				// Clouds come every 60-120 s; CharacterManager's figures every 1-30 s, each gone after its clips (20 s);
				// PlayerManager's four citizens walk on.
				GameObject cloud = Runtime.Objects.First(go => go.GetComponent<CloudController>() != null);
				HashSet<GameObject> figures = new HashSet<GameObject>();
				for (int i = 0; i < 25; i++)
				{
					game.Do("wait 5");
					figures.UnionWith(Runtime.Objects.Where(go => go.GetComponent<CharacterAnimator>() != null));
				}
				Assert.Contains(Runtime.Objects, go => go.GetComponent<CloudController>() != null && go != cloud);
				Assert.True(figures.Count > 2);
				Assert.Contains(figures, f => f == null);
				Assert.InRange(Count<CharacterAnimator>(), 0, 4);
				Assert.Equal(4, Count<citizen_walk>());

				game.Do("click Button_Exit");
				Assert.True(Runtime.HasQuit);
				Assert.True(game.Host.Ended);
			}
		}

		// CameraController keeps the camera within its pan limits (x -1258..1355, y -552..990).
		[Fact]
		public void J33_PanStopsAtTheLimits()
		{
			using (Harness game = new Harness())
			{
				Island(game, "lima");
				Transform camera = game.Find("MainCamera").transform;
				game.Do("drag -1200 0", "drag -1200 0", "drag 0 -1200", "drag 0 -1200", "wait 2");
				Assert.Equal(1355f, camera.localPosition.x, 0);
				Assert.Equal(990f, camera.localPosition.y, 0);
				game.Do("drag 1200 0", "drag 1200 0", "drag 0 1200", "drag 0 1200", "wait 2");
				Assert.Equal(-1258f, camera.localPosition.x, 0);
				Assert.Equal(-552f, camera.localPosition.y, 0);
			}
		}

		// Panel_Loading: an island that does not load (user.php does not know the account) offers a reload after 120 s;
		// Reload_Scene loads it again once the server answers.
		[Fact]
		public void J33_ReloadAfterAFailedLoad()
		{
			using (Harness game = new Harness())
			{
				Account account = Island(game, "rolf");
				game.Start();
				game.Do("wait 4");
				lock (game.State.Sync) game.State.Accounts.Remove(account);
				game.Do("click Button_Play(Clone)", "wait 5");
				Assert.NotNull(game.Find("Panel_Loading(Clone)"));
				game.Do("wait 116");
				Assert.NotNull(game.Find("Reload_Level_Window(Clone)"));

				lock (game.State.Sync) game.State.Accounts.Add(account);
				game.Do("click Button_Reload", "wait 5");
				Assert.Equal("Level", Application.loadedLevelName);
				Assert.Null(game.Find("Panel_Loading(Clone)"));
				Assert.Null(game.Find("Reload_Level_Window(Clone)"));
				Assert.Equal("1000", Hud(game).coinText.Text);
			}
		}

		// ---- helpers

		// A new account on its island, past the tutorial (main quest MQ_009), at the given level; the daily board closed.
		static Account Island(Harness game, string name, long level = 1)
		{
			lock (game.State.Sync)
			{
				game.State.StartLevel = level;
				game.State.StartQuest = "MQ_009";
			}
			Account account = game.SignUpAndLogin(name + "@example.com", "secret1");
			game.Play(name);
			Assert.Equal("Level", Application.loadedLevelName);
			GameObject board = game.Find("DailyBoard(Clone)");
			if (board != null) Press(board.transform.FindChild("Button_Close").gameObject);
			return account;
		}

		static PlayerManager Hud(Harness game)
		{
			return game.Get<PlayerManager>("PlayerManager");
		}

		// A control pressed as `click` presses it, for one of several controls of the same name.
		static void Press(GameObject control)
		{
			control.GetComponent<AutoSpriteControlBase>().Tap();
			Runtime.Frame();
			Runtime.Frame();
		}

		static int Count<T>() where T : Component
		{
			return Runtime.Objects.Count(go => go.activeInHierarchy && go.GetComponent<T>() != null);
		}

		// The liner, once LinerManager sent it (30 s after the island loaded, then 90-105 s after the last one left).
		static Liner AwaitLiner(Harness game, float seconds = 32f)
		{
			for (float waited = 0f; waited < seconds; waited += 1f)
			{
				GameObject go = game.Find("Liner(Clone)");
				if (go != null && go.GetComponent<Liner>().Bicon.activeSelf) return go.GetComponent<Liner>();
				game.Do("wait 1");
			}
			Assert.Fail("no liner came");
			return null;
		}

		// Plays the liner's three rounds as a player watching the bar: per round "P" touches each arrow as it crosses the
		// middle of its mark (Wow, Wow: Perfect), "G" touches the top arrow as it enters the right mark (Nice: Good), "B"
		// touches nothing (Miss, Miss: Bad). Then takes the reward.
		static void PlayLiner(Harness game, string rounds)
		{
			game.Do("click StartButton");
			MiniGameManager minigame = game.Get<MiniGameManager>("MiniGame(Clone)");
			for (int round = 0; round < 3; round++)
			{
				bool top = rounds[round] == 'B', down = rounds[round] != 'P';
				for (int frame = 0; minigame.GetCurrentGameNumber() == round; frame++)
				{
					Assert.True(frame < 1000, "round " + round + " does not end");
					if (minigame.GetGameState() == GameState.Playing)
					{
						bool toRight = minigame.RightJudgement.activeSelf;
						if (toRight && !top && OnMark(minigame.ArrowTop, minigame.RightJudgement, rounds[round] == 'P'))
						{
							top = true;
							game.Do("click TouchButton");
							continue;
						}
						if (!toRight && !down && OnMark(minigame.ArrowDown, minigame.LeftJudgement, true))
						{
							down = true;
							game.Do("click TouchButton");
							continue;
						}
					}
					Runtime.Frame();
				}
			}
			game.Do("click FinishButton", "wait 1");
		}

		// MiniGameManager.judgementSide: the arrow's middle within the mark (Nice) or within its centre (Wow).
		static bool OnMark(GameObject arrow, GameObject mark, bool centre)
		{
			float x = arrow.transform.position.x + arrow.GetComponent<Sprite>().width / 2f;
			float left = mark.transform.position.x, width = mark.GetComponent<Sprite>().width, middle = left + width / 2f;
			bool wow = x > middle - 11f && x < middle - 1f;
			return centre ? wow : !wow && x > left - 6f && x < left + width - 6f;
		}

		// One go at fishing with the panel's fish tab open: start, wait out the ready animation and play the go (Play).
		static bool Fish(Harness game, bool reel)
		{
			game.Do("click Button_FishingStart", "wait 4");
			return Play(game, reel);
		}

		// The go under way played to its end: (reel) the reel held down once the pull is weak (45% or less) and let go once
		// it is strong (55% or more). True when the fish is landed; the minigame is closed either way. (SocialTests plays
		// a friend's yacht with it too.)
		internal static bool Play(Harness game, bool reel)
		{
			FishingMiniGameManager minigame = game.Get<FishingMiniGameManager>("FishingMiniGame");
			bool landed = false, held = false;
			for (int frame = 0; ; frame++)
			{
				Assert.True(frame < 1000, "the fishing does not end");
				if (!minigame.SuccessAnimation.IsHidden() || !minigame.PanelSuccess.IsHidden()) { landed = true; break; }
				if (!minigame.PanelFailed.IsHidden()) break;
				float pull = minigame.GaugePower.GetPercent();
				if (reel && !held && pull <= 45f) { game.Do("press Button_Reel"); held = true; }
				else if (held && pull >= 55f) { game.Do("release Button_Reel"); held = false; }
				else Runtime.Frame();
			}
			if (held) game.Do("release Button_Reel");
			for (int frame = 0; minigame.CloseButton.IsHidden(); frame++)
			{
				Assert.True(frame < 300, "no close button");
				Runtime.Frame();
			}
			game.Do("click Button_GameClose", "wait 1");
			return landed;
		}

		static int ActiveFloats(Tap_Fish tab)
		{
			return tab.FloatList.Count(f => f.activeSelf);
		}

		// The ranking cards in the list (not the card prefab itself).
		static FishRankCard_Init[] Cards(Harness game)
		{
			Tap_Rank rank = game.Get<Tap_Rank>("Tab_Rank(Clone)");
			return rank.ScrollList.GetComponentsInChildren<FishRankCard_Init>();
		}

		static FishTitleCard_Init TitleCard(Harness game, string title)
		{
			Tap_Title tab = game.Get<Tap_Title>("Tab_Title(Clone)");
			return tab.ScrollList.GetComponentsInChildren<FishTitleCard_Init>().Single(c => c.TitleName.Text == title);
		}

		// A catch the server keeps (fishing_update.php's record) of the given length.
		static void Catch(Account account, double length)
		{
			account.Catches++;
			account.BestFishId = 1;
			account.BestLength = length;
			account.BestDate = System.DateTime.Now;
		}

		// From the build menu's decorations: a gift box placed where the preview comes up (the middle of the island).
		static void BuildGiftBox(Harness game)
		{
			game.Do("click Button_Build", "wait 1", "click UILeft04_Deco", "wait 2", "click Deco_xmas12_box01", "wait 1");
			game.Do("tap Icon_Confirm(Clone)", "wait 2");
			Assert.NotNull(game.Find("Deco_xmas12_box01(Clone)"));
			Assert.Null(game.Find("PreviewDeco_xmas12_box01(Clone)"));
		}
	}
}
