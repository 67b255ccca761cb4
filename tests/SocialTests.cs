// Guestbook, friends, visiting and likes (J23-J26) and fishing at a friend's yacht (J28), from the program's start
// with two accounts on one server: the program plays one account at a time (Harness.StartAs switches the saved
// settings), then the rules and error paths.
extern alias server;
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SocialTests
	{
		const string Password = "secret1";

		// ---- J23 guestbook

		[Fact]
		public void J23_GuestbookMessagePostedListedAndDeleted()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				OpenGuestbook(game);
				Assert.True(game.Find("NoMessage").activeSelf);
				Assert.Empty(Texts("MessageText"));

				game.Do("type TextField_Message Welcome to my island", "click Button_MessagePost", "wait 1");

				GuestbookEntry entry = Assert.Single(game.State.Guestbook);
				Assert.Equal((alice.DayId, alice.DayId, "Welcome to my island"), (entry.HostId, entry.GuestId, entry.Message));
				Assert.Equal(new[] { "Welcome to my island" }, Texts("MessageText"));
				Assert.Equal(new[] { "Alice" }, Texts("NameText"));
				Assert.False(game.Find("NoMessage").activeSelf);
				// Her own message: she may delete it, there is nobody to visit.
				Assert.Contains("ButtonDelMsg", game.Controls());
				Assert.DoesNotContain("ButtonVisitMsg", game.Controls());

				game.Do("click ButtonDelMsg", "wait 1");

				Assert.Empty(game.State.Guestbook);
				Assert.Empty(Texts("MessageText"));
				Assert.True(game.Find("NoMessage").activeSelf);
			}
		}

		// Written on Bob's island (guestbook.php add with host_id = fid); Bob's board shows the new-message badge, his
		// list shows it, reading it clears the badge, and its visit button takes him to the writer.
		[Fact]
		public void J23_AMessageLeftOnAFriendsIslandReachesHisBoard()
		{
			using (Harness game = new Harness())
			{
				(Account alice, Account bob) = AliceVisitsBob(game);
				OpenGuestbook(game);
				Assert.True(game.Find("NoMessage").activeSelf);

				game.Do("type TextField_Message Nice island, Bob!", "click Button_MessagePost", "wait 1");

				GuestbookEntry entry = Assert.Single(game.State.Guestbook);
				Assert.Equal((bob.DayId, alice.DayId, "Nice island, Bob!"), (entry.HostId, entry.GuestId, entry.Message));
				Assert.Equal(new[] { "Nice island, Bob!" }, Texts("MessageText"));
				Assert.DoesNotContain("ButtonVisitMsg", game.Controls());

				Resume(game, game.OtherPrefsFile);
				Assert.True(game.Find("NewMsg").activeSelf);
				OpenGuestbook(game);
				Assert.Equal(new[] { "Nice island, Bob!" }, Texts("MessageText"));
				Assert.Equal(new[] { "Alice" }, Texts("NameText"));
				Assert.Contains("ButtonVisitMsg", game.Controls());
				Assert.False(game.Find("NewMsg").activeSelf);
				Assert.True(entry.Read);

				// The message's visit button (Message.ButtonVisit) takes Bob to the writer's island.
				game.Do("click ButtonVisitMsg");
				Loaded(game, "LevelFriend");
				Assert.Equal("Alice", Text(game, "Text_FriendNickname"));
			}
		}

		// ---- J24 friends

		[Fact]
		public void J24_FriendFoundRequestedAndAccepted()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Account bob = NewPlayer(game, game.OtherPrefsFile, "bob@example.com", "Bob");
				OpenFriendList(game);
				Assert.DoesNotContain(Texts("LabelName"), t => t != "");

				Search(game, "ali");
				Assert.Equal(new[] { "Alice" }, Texts("FriendCellText(Clone)"));
				game.Do("click AddFriend", "wait 1");

				Assert.Equal(new[] { (bob.DayId, alice.DayId) }, game.State.Requests.ToArray());
				Assert.Contains("A friend request was sent.", Texts("Text_Notice"));
				Assert.DoesNotContain("AddFriend", game.Controls());

				Resume(game, game.PrefsFile);
				game.Do("click Button_Arrow", "wait 1", "click Button_FriendRequest", "wait 1");
				Assert.Equal(new[] { "Bob" }, Texts("FRName"));
				game.Do("click FRCellConfirm", "wait 1");

				Assert.Equal(new[] { "You are now friends." }, Texts("Text_Accept"));
				Assert.Empty(game.State.Requests);
				Assert.Equal(new[] { bob }, game.State.FriendsOf(alice.DayId).ToArray());
				Assert.Equal(new[] { alice }, game.State.FriendsOf(bob.DayId).ToArray());
				OpenFriendList(game);
				Assert.Equal(new[] { "Bob" }, Texts("LabelName").Where(t => t != ""));

				Resume(game, game.OtherPrefsFile);
				OpenFriendList(game);
				Assert.Equal(new[] { "Alice" }, Texts("LabelName").Where(t => t != ""));
			}
		}

		[Fact]
		public void J24_ARefusedRequestMakesNoFriends()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Account bob = Seed(game, s => Named(s, "Bob"));
				Seed(game, s => s.Requests.Add((bob.DayId, alice.DayId)));

				game.Do("click Button_Arrow", "wait 1", "click Button_FriendRequest", "wait 1");
				Assert.Equal(new[] { "Bob" }, Texts("FRName"));
				game.Do("click FRCellReject", "wait 1");

				Assert.Equal(new[] { "The request was declined." }, Texts("Text_Reject"));
				Assert.DoesNotContain("You are now friends.", Texts("Text_Accept"));
				Assert.Empty(game.State.Requests);
				Assert.Empty(game.State.Friends);
			}
		}

		[Fact]
		public void J24_ADeletedFriendLeavesBothLists()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Account bob = Seed(game, s => Named(s, "Bob"));
				Seed(game, s => s.AddFriends(alice.DayId, bob.DayId));
				OpenFriendList(game);

				game.Do("click FriendItem_1", "click ButtonDelete_1", "wait 1");
				Assert.Equal(new[] { "Bob" }, Texts("LabelFriendName"));
				game.Do("click Button_FriendDeleteOK", "wait 1");

				Assert.Null(game.Find("Warning_FriendDelete(Clone)"));
				Assert.Empty(game.State.FriendsOf(alice.DayId));
				Assert.Empty(game.State.FriendsOf(bob.DayId));
			}
		}

		// search_friend.php's error text: "No friend found.", and the cells of an earlier search are taken away.
		[Fact]
		public void J24_ASearchFindingNobodySaysSo()
		{
			using (Harness game = new Harness())
			{
				NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Seed(game, s => Named(s, "Bob"));
				OpenFriendList(game);
				Search(game, "bo");
				Assert.Equal(new[] { "Bob" }, Texts("FriendCellText(Clone)"));
				Assert.False(game.Find("NoFriendText").activeSelf);

				Search(game, "zorro");

				Assert.True(game.Find("NoFriendText").activeSelf);
				Assert.Empty(Texts("FriendCellText(Clone)"));
				Assert.Empty(game.State.Requests);
			}
		}

		// ---- J25 visiting a friend

		[Fact]
		public void J25_VisitAFriendHelpAndGoHome()
		{
			using (Harness game = new Harness())
			{
				Account bob = NewPlayer(game, game.OtherPrefsFile, "bob@example.com", "Bob");
				MapItem house = WorkingHouse(game, bob);
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Seed(game, s => s.AddFriends(alice.DayId, bob.DayId));
				UID_Info uid = game.Get<UID_Info>("UID");
				QuestManager quests = game.Get<QuestManager>("QuestManager");

				Visit(game);
				Assert.Equal(bob.DayId.ToString(), uid.fid);
				Assert.Equal("Bob", game.Get<SpriteText>("Text_FriendNickname").Text);
				Assert.Equal("5", game.Get<SpriteText>("Text_HelpCount").Text);

				game.Do("tap House_01(Clone)", "wait 0.5");

				Assert.Equal("4", game.Get<SpriteText>("Text_HelpCount").Text);
				Assert.NotNull(game.Find("CoinIcon(Clone)"));	// the coins dropped on the house
				Assert.Equal(4, game.State.HelpsLeft(alice.DayId, bob.DayId));
				Assert.Equal(StartGold + 3, alice.Gold);	// level 1 x 3
				Assert.Equal(("Y", "Alice"), (house.FriendYn, house.Nickname));

				game.Do("click ButtonHome");
				Loaded(game, "Level");

				foreach (string kept in new[] { "UID", "QuestManager", "PlayerManagerC" })
				{
					GameObject one = Assert.Single(Runtime.Objects, go => go.name == kept);
					Assert.Equal(kept, one.tag);
				}
				Assert.Same(uid, game.Get<UID_Info>("UID"));
				Assert.Same(quests, game.Get<QuestManager>("QuestManager"));
				Assert.Equal((StartGold + 3).ToString(), game.Get<PlayerManager>("PlayerManager").coinText.Text);

				// Bob's house, tapped on his own island, names who helped.
				Resume(game, game.OtherPrefsFile);
				game.Do("tap House_01(Clone)");
				Assert.Equal(new[] { "Alice" }, Texts("FriendID"));
			}
		}

		// The help goes only to a working building nobody has helped, while the visitor has helps left today; a building
		// helped already shows its helper.
		[Theory]
		[InlineData(5, null)]
		[InlineData(0, "Carol")]
		public void J25_NoHelpWithoutHelpsLeftOrOnAHelpedHouse(int helpsGiven, string helper)
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Account bob = Seed(game, s => Named(s, "Bob"));
				MapItem house = WorkingHouse(game, bob);
				Seed(game, s =>
				{
					s.AddFriends(alice.DayId, bob.DayId);
					if (helpsGiven > 0) s.Helps[(alice.DayId, bob.DayId, DateTime.Today)] = helpsGiven;
					if (helper != null) (house.FriendYn, house.Nickname) = ("Y", helper);
				});
				string left = (5 - helpsGiven).ToString();

				Visit(game);
				Assert.Equal(left, game.Get<SpriteText>("Text_HelpCount").Text);
				Assert.Equal(helper == null ? new string[0] : new[] { helper }, Texts("FriendID"));
				game.Do("tap House_01(Clone)", "wait 0.5");

				Assert.Equal(left, game.Get<SpriteText>("Text_HelpCount").Text);
				Assert.Equal(5 - helpsGiven, game.State.HelpsLeft(alice.DayId, bob.DayId));
				Assert.Equal(StartGold, alice.Gold);
				Assert.Equal(helper ?? "", house.Nickname);
				Assert.Null(game.Find("CoinIcon(Clone)"));
			}
		}

		// ---- J26 likes and ranking

		[Fact]
		public void J26_LikeCountedRankedAndExchangedForCash()
		{
			using (Harness game = new Harness())
			{
				(Account alice, Account bob) = AliceVisitsBob(game);

				game.Do("click ButtonLike", "wait 1");

				Assert.Equal(new[] { "You liked this island!" }, Texts("Text_Notice"));
				Assert.Equal(1, bob.Likes);
				Assert.Equal((alice.DayId, bob.DayId), game.State.LikeLog.Select(l => (l.From, l.To)).Single());

				// Bob's ranking (today, everyone): his card and the list, him first with Alice's like.
				Resume(game, game.OtherPrefsFile);
				game.Do("click Button_Arrow", "click Button_Rank", "wait 1");
				Assert.Equal(("Bob", "1", "1"), (Text(game, "MyId"), Text(game, "MyRank"), Text(game, "MyLikeCount")));
				Assert.Equal(new[] { "Bob", "Alice" }, Texts("Id"));
				Assert.Equal(new[] { "1", "0" }, Texts("FavCount"));
				Assert.Equal(new[] { "1", "2" }, Texts("Rank"));

				// With 29 likes more (the liner's), 30 likes buy 2 cash.
				Seed(game, s => bob.Likes += 29);
				game.Do("click CashTrade_Button", "wait 1");
				Assert.Equal("30", Text(game, "MyLikeCount"));
				game.Do("click C300Btn", "wait 1");
				Assert.Contains("30 to 2 cash", Text(game, "Text_Question"));
				game.Do("click Button_ChangeOK", "wait 1");

				Assert.Contains("Your likes were exchanged for cash.", Texts("Text_Notice"));
				Assert.Equal((0L, StartCash + 2), (bob.Likes, bob.Cash));
				Assert.Equal((StartCash + 2).ToString(), game.Get<PlayerManager>("PlayerManager").cashText.Text);
				Assert.Equal("0", Text(game, "MyLikeCount"));
			}
		}

		// friend_use_like.php "N": Like_error, nothing counted; the friend list already showed no like to give.
		[Fact]
		public void J26_ASecondLikeTheSameDayIsRefused()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Account bob = Seed(game, s => Named(s, "Bob"));
				Seed(game, s =>
				{
					s.AddFriends(alice.DayId, bob.DayId);
					s.LikeLog.Add(new Like(alice.DayId, bob.DayId, 1, DateTime.Now));
					bob.Likes = 1;
				});
				OpenFriendList(game);
				Assert.False(game.Find("FriendItem_1").transform.FindChild("PanelEnableLike").gameObject.activeSelf);
				Assert.True(game.Find("FriendItem_1").transform.FindChild("PanelEnableHelp").gameObject.activeSelf);
				game.Do("click FriendItem_1", "click ButtonVisit_1");
				Loaded(game, "LevelFriend");

				game.Do("click ButtonLike", "wait 1");

				Assert.Equal(new[] { "You already liked this island today." }, Texts("Text_Notice"));
				Assert.Equal(1, bob.Likes);
				Assert.Single(game.State.LikeLog);
			}
		}

		// The ranking window's refusals: the friends' tab with no friends, and likes for cash with fewer than 30 likes.
		[Fact]
		public void J26_RankingWithNoFriendsAndTooFewLikesForCash()
		{
			using (Harness game = new Harness())
			{
				Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
				Seed(game, s => alice.Likes = 29);
				game.Do("click Button_Arrow", "click Button_Rank", "wait 1");

				game.Do("click Friend_Ranking_Button", "wait 1");
				Assert.Equal(new[] { "No friends to rank yet." }, Texts("Text_Notice"));
				game.Do("click Button_RankingOK");

				game.Do("click CashTrade_Button", "wait 1", "click C300Btn", "wait 1");
				Assert.Equal(new[] { "You do not have enough likes." }, Texts("Text_Notice"));
				Assert.Null(game.Find("Ranking_ChangeQuestion(Clone)"));
				Assert.Equal((29L, StartCash), (alice.Likes, alice.Cash));
				Assert.Equal(StartCash.ToString(), game.Get<PlayerManager>("PlayerManager").cashText.Text);
			}
		}

		// ---- J28 fishing at a friend's yacht

		// On Bob's island Alice's yacht button opens the fishing panel; its fish tab takes Tap_Fish's friend branch:
		// friend_fishing.php (no wait) and yacht_cnt.php ("Y": goes left today) show the start, friend_fishing_update.php
		// counts the go at Bob's yacht, and the fish landed is Alice's catch (fishing_update.php). Bob's yacht then waits
		// a day for her: the start is gone.
		[Fact]
		public void J28_FishingAtAFriendsYacht()
		{
			using (Harness game = new Harness())
			{
				(Account alice, Account bob) = AliceVisitsBob(game);
				game.Do("click ButtonYacht", "click Button_TabFish", "wait 1");
				Assert.Contains("Button_FishingStart", game.Controls());
				Assert.DoesNotContain("Button_YachtUpgrade", game.Controls());

				game.Do("click Button_FishingStart", "wait 4");
				Assert.Equal(new[] { (alice.DayId, bob.DayId) }, game.State.FriendFishing.Select(f => (f.DayId, f.FriendId)));
				Assert.Equal(1, game.State.FriendFishingToday(alice.DayId));
				Assert.True(ExtrasTests.Play(game, true), "no fish landed at Bob's yacht");

				Assert.Equal((1, 0), (alice.Catches, bob.Catches));
				Assert.Equal(Rules.MaxFloats(bob.YachtLevel), bob.Floats);
				Assert.Equal("LevelFriend", Application.loadedLevelName);
				Assert.DoesNotContain("Button_FishingStart", game.Controls());
				Assert.InRange(game.State.FriendFishingWait(alice.DayId, bob.DayId), Rules.FriendFishingHours - 0.1, Rules.FriendFishingHours);
			}
		}

		// ---- steps

		const long StartGold = StartValues.Gold, StartCash = StartValues.Cash;

		// A new player from the program's start with its own saved settings: signed up, named, on the island.
		static Account NewPlayer(Harness game, string prefsFile, string email, string nickname)
		{
			game.StartAs(prefsFile);
			Account account = game.SignUpAndLogin(email, Password);
			game.Do("click Button_Play(Clone)", "type Panel_Nickname " + nickname, "click Button_NicknameOK(Clone)");
			Loaded(game, "Level");
			// The first day's board comes over the island's windows: closed, as a player does first.
			if (game.Find("DailyBoard(Clone)") != null) game.Do("click Button_Close");
			return account;
		}

		// The program started again as the player saved in prefsFile: it logs in by itself and plays.
		static void Resume(Harness game, string prefsFile)
		{
			game.StartAs(prefsFile);
			game.Title();
			game.Do("click Button_Play(Clone)");
			Loaded(game, "Level");
		}

		// Plays on in short steps until the scene is loaded and its island built (the loading panel taken away).
		static void Loaded(Harness game, string scene)
		{
			for (int i = 0; i < 50 && (Application.loadedLevelName != scene || game.Find("Panel_Loading(Clone)") != null); i++)
				game.Do("wait 0.2");
			game.Do("wait 0.5");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Null(game.Find("Panel_Loading(Clone)"));
		}

		// Changes the server's state between the program's requests.
		static T Seed<T>(Harness game, Func<server::State, T> change)
		{
			lock (game.State.Sync) return change(game.State);
		}

		static void Seed(Harness game, Action<server::State> change)
		{
			lock (game.State.Sync) change(game.State);
		}

		// An account that only the server knows (it never plays here).
		static Account Named(server::State state, string nickname)
		{
			Account account = state.NewAccount();
			account.Nickname = nickname;
			return account;
		}

		// A house on the owner's island, working for ten more minutes.
		static MapItem WorkingHouse(Harness game, Account owner)
		{
			return Seed(game, s =>
			{
				MapItem house = new MapItem {
					MapId = ++owner.MaxMapId, ItemId = "House_01", ItemType = "House_01",
					X = (StartValues.IslandX + 150).ToString(), Y = "0", Z = StartValues.IslandZ.ToString(),	// Ground_1_0
					CatchYn = "N", CatchGold = "30", CatchExp = "2", SystemId = s.NewSystemId().ToString(),
					StartTime = DateTime.Now, EndTime = DateTime.Now.AddMinutes(10),
				};
				owner.Map.Add(house);
				return house;
			});
		}

		static void OpenGuestbook(Harness game)
		{
			game.Do("tap TownMessage(Clone)", "wait 1");
		}

		// The left side's friends entry: friend2.php fills the list.
		static void OpenFriendList(Harness game)
		{
			game.Do("click Button_Arrow", "click Button_Friends", "wait 1");
		}

		// From the open friend list: the search window, the keyword typed and sent.
		static void Search(Harness game, string keyword)
		{
			if (game.Find("TextField_FriendSearch") == null || !game.Find("TextField_FriendSearch").activeInHierarchy)
				game.Do("click Button_AddFriend", "wait 1");
			game.Do("type TextField_FriendSearch " + keyword, "click Button_Search", "wait 1");
		}

		// From the own island: the first friend's row in the list, its visit button, and the friend's island loaded.
		static void Visit(Harness game)
		{
			OpenFriendList(game);
			game.Do("click FriendItem_1", "click ButtonVisit_1");
			Loaded(game, "LevelFriend");
		}

		// Bob, then Alice, new players and friends: Alice on Bob's island.
		static (Account Alice, Account Bob) AliceVisitsBob(Harness game)
		{
			Account bob = NewPlayer(game, game.OtherPrefsFile, "bob@example.com", "Bob");
			Account alice = NewPlayer(game, game.PrefsFile, "alice@example.com", "Alice");
			Seed(game, s => s.AddFriends(alice.DayId, bob.DayId));
			Visit(game);
			return (alice, bob);
		}

		// The texts of the live active objects so named, in creation order.
		static string[] Texts(string name)
		{
			return Runtime.Objects.Where(go => go.name == name && go.activeInHierarchy && go.GetComponent<SpriteText>() != null)
				.Select(go => go.GetComponent<SpriteText>().Text).ToArray();
		}

		static string Text(Harness game, string name)
		{
			return game.Get<SpriteText>(name).Text;
		}
	}
}
