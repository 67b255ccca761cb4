// Stand-in for the game's server (not the real one): the in-memory state every endpoint reads and writes,
// and the values a new account starts with.
using System.Globalization;

/// <summary>What a new account starts with: totals and the island the client loads first.</summary>
public static class StartValues {
	public const long Gold = 1000, Cash = 10, Fish = 100, Exp = 0, Level = 1, LimitFish = 200;
	public const int YachtLevel = 1;
	/// <summary>The first main quest: with it the client starts the tutorial (TutorialManager: MQ_001 -> TQ_001).</summary>
	public const string Quest = "MQ_001";

	/// <summary>Where the client's starting island lies (its tiles' origin; the host's Prefabs.Island): the start map's
	/// x and z below are from there.</summary>
	public const int IslandX = 1000, IslandZ = 1700;

	/// <summary>The starting island: the harbor plus a few trees and stones (item_id, x, z from IslandX, IslandZ; y is 0).
	/// Loaded from Prefab/Harbor/Harbor_01 and Prefab/Preload/NAME.</summary>
	public static readonly (string ItemId, int X, int Z)[] Map = {
		("Harbor_01", 0, -100),
		("Tree01", 40, 40),
		("Tree02", 60, 40),
		("Stone01", 40, 60),
		("Tree03", 450, 100),		// on the locked land east of the open block (its cell Ground_4_1)
		("SeaStone01", -250, -200),	// on the open sea west of the harbor (the middle of its cell SeaCollider0_m3_2)
	};
}

/// <summary>Fixed rules of the stand-in: prices, rates, limits and durations.</summary>
public static class Rules {
	public const long FishRate = 20;            // fish per 100 coins exported
	public const long CoinRate = 300;           // coins per 100 fish exported
	public const int TradeSeconds = 1800;       // merchant ship voyage
	public const int HelpsPerDay = 5;           // helps one player may give one friend a day
	public const int MaxYachtLevel = 5;
	public const int FloatSeconds = 600;        // one float comes back every 10 minutes
	public const long FullChargeCash = 5;       // Warning_FishGame_BuyFloat's price
	public const int FriendFishingPerDay = 3;   // fishing on friends' yachts a day
	public const int FriendFishingHours = 24;   // wait before fishing the same friend's yacht again
	public static int MaxFloats(int yachtLevel) => 4 + yachtLevel;
	public static long YachtGold(int yachtLevel) => 5000L * yachtLevel;
	public static long YachtCash(int yachtLevel) => 10L * yachtLevel;

	/// <summary>The likes-for-cash offers of CashTrade (sub_like → ex_cash).</summary>
	public static readonly Dictionary<long, long> LikeOffers = new Dictionary<long, long> { { 30, 2 }, { 60, 5 }, { 120, 12 } };

	/// <summary>Fish the yacht can catch: id, name (FishGame/FishIMG/NAME), shortest and longest length.</summary>
	public static readonly (int Id, string Name, double Min, double Max)[] Fish = {
		(1, "Fish01", 20, 60), (2, "Fish02", 30, 80), (3, "Fish03", 50, 120),
		(4, "Trash01", 5, 20), (5, "Trash02", 5, 20), (6, "Trash03", 5, 20),
	};

	/// <summary>Titles (achievement_list_id picks FishGame/TitleIMG/TitleNN) and when a player has earned them.</summary>
	public static readonly (int ListId, string Id, string Title, string SubTitle, Func<Account, bool> Earned)[] Achievements = {
		(1, "ACH_01", "Beginner Angler", "Catch your first fish", a => a.Catches >= 1),
		(2, "ACH_02", "Keen Angler", "Catch 10 fish", a => a.Catches >= 10),
		(3, "ACH_03", "Big Catch", "Catch a fish of 50 cm or more", a => a.BestLength >= 50),
		(4, "ACH_04", "Yacht Owner", "Upgrade your yacht", a => a.YachtLevel >= 2),
	};

	/// <summary>Daily missions: two a day are taken from this list in turn. No text holds "/".</summary>
	public static readonly MissionTemplate[] Missions = {
		new MissionTemplate("DUFF", "The harbor needs repairs. Bring me some coins!", "Collect 500 coins", "gold", "get", 500, 3, 300, 0, 0, 20),
		new MissionTemplate("LUCI", "The market wants fresh fish today.", "Collect 50 fish", "fish", "get", 50, 3, 200, 0, 0, 20),
		new MissionTemplate("PETER", "Send your ships out to sea.", "Go fishing 3 times", "fishing", "run", 3, 4, 0, 1, 0, 30),
		new MissionTemplate("CATHERINE", "Your friends could use a hand.", "Help friends 2 times", "friend", "help", 2, 2, 300, 0, 0, 20),
		new MissionTemplate("DUFF", "Keep the factories running.", "Run a factory 2 times", "factory", "run", 2, 3, 0, 0, 30, 25),
		new MissionTemplate("LUCI", "Show your friends some love.", "Like a friend once", "friend", "like", 1, 2, 200, 0, 0, 15),
		new MissionTemplate("PETER", "Build something new on the island.", "Build 1 building", "building", "create", 1, 3, 0, 1, 0, 30),
	};
}

public sealed record MissionTemplate(string Character, string Ment, string Purpose, string PurposeType, string PurposeBehavior,
	long PurposeCount, long UseCash, long RewardGold, long RewardCash, long RewardFish, long RewardExp);

public sealed class Notice {
	public string Title, Msg1, Msg2 = "", Msg3 = "", Msg4 = "", Url = "";
	public DateTime RegDate;
}

public sealed class Account {
	public long DayId;
	public string Email, Password;          // the AES forms the client sent, never decrypted
	public string FacebookId;               // only user_add.php sets one
	public string Nickname;                 // null until user_link_nickname.php
	public long Gold, Cash, Fish, Exp, Level, LimitFish, MaxMapId;
	public readonly List<MapItem> Map = new List<MapItem>();
	public string CurrentQuest;             // the main quest being played (StartValues.Quest for a new account)
	public long Likes;                      // likes held (spent on cash)
	public Trade Trade;
	public int YachtLevel, Floats, Catches, BestFishId;
	public DateTime? NextFloatAt;
	public double BestLength;
	public DateTime BestDate;
	public string ShownTitle;               // achievement id shown, or null
	public DateTime? RewardedOn;            // day of the last fishing ranking reward
	public string EventEmail;               // event.php entry

	public string Picture => FacebookId ?? "";
	public string Name => Nickname ?? "";
}

public sealed class MapItem {
	public long MapId;
	public string ItemId, ItemType, X, Y, Z, Rotate = "1", Level = "1", FishCount = "0", CatchYn = "Y";
	public string CatchGold = "0", CatchExp = "0", CatchFish = "0", SystemId = "", FriendYn = "N", Nickname = "", Picture = "";
	public DateTime? StartTime, EndTime;

	/// <summary>Ends any work: idle again, no helper.</summary>
	public void Clear() {
		CatchYn = "Y";
		SystemId = "";
		StartTime = EndTime = null;
		FriendYn = "N";
		Nickname = Picture = "";
	}
}

public sealed class Trade {
	public string ExportType, ImportType;
	public long ExportCount, ImportCount;
	public DateTime FinishAt;
}

public sealed class Mission {
	public long Id, DayId;
	public DateTime Day;
	public MissionTemplate T;
	public long Progress;
	public bool Complete;
}

public sealed record Like(long From, long To, long Count, DateTime Time);
public sealed record Purchase(string DayId, string TeleType, string Code, string Cash, DateTime Time);

public sealed class GuestbookEntry {
	public long Id, HostId, GuestId;
	public string Message, Picture;
	public DateTime RegDate;
	public bool Read;
}

public sealed class FishingReward {
	public long Id, DayId, Count;
	public string Type, RankType, Rank;
}

/// <summary>Everything the server knows. Endpoints run one at a time under <see cref="Sync"/>.</summary>
public sealed class State {
	public readonly object Sync = new object();
	public string LatestVersion;
	public readonly List<Notice> Notices = new List<Notice>();

	public readonly List<Account> Accounts = new List<Account>();
	public readonly HashSet<(long, long)> Friends = new HashSet<(long, long)>();        // (smaller id, larger id)
	public readonly List<(long From, long To)> Requests = new List<(long, long)>();
	public readonly Dictionary<(long Helper, long Host, DateTime Day), int> Helps = new Dictionary<(long, long, DateTime), int>();
	public readonly List<Like> LikeLog = new List<Like>();
	public readonly List<GuestbookEntry> Guestbook = new List<GuestbookEntry>();
	public readonly List<Mission> Missions = new List<Mission>();
	public readonly List<(long DayId, long FriendId, DateTime Time)> FriendFishing = new List<(long, long, DateTime)>();
	public readonly List<FishingReward> FishingRewards = new List<FishingReward>();
	public readonly List<Purchase> Purchases = new List<Purchase>();
	public readonly List<(string Email, string Password, DateTime Time)> SentMails = new List<(string, string, DateTime)>();

	/// <summary>The level and main quest a new account starts at (settings --level and --quest: the liner visits only above
	/// level 5; from MQ_009 on the tutorial is over).</summary>
	public long StartLevel = StartValues.Level;
	public string StartQuest = StartValues.Quest;

	long nextDayId = 1, nextSystemId = 1, nextId = 1;

	public State(string latestVersion, string noticeText) {
		LatestVersion = latestVersion;
		if (!string.IsNullOrEmpty(noticeText)) {
			Notices.Add(new Notice { Title = "Notice", Msg1 = noticeText, RegDate = DateTime.Now });
		}
	}

	public long NewSystemId() => nextSystemId++;
	public long NewId() => nextId++;

	/// <summary>A new account with the start values and the starting island.</summary>
	public Account NewAccount() {
		Account a = new Account {
			DayId = nextDayId++, Gold = StartValues.Gold, Cash = StartValues.Cash, Fish = StartValues.Fish, Exp = StartValues.Exp,
			Level = StartLevel, LimitFish = StartValues.LimitFish, YachtLevel = StartValues.YachtLevel, CurrentQuest = StartQuest,
		};
		a.Floats = Rules.MaxFloats(a.YachtLevel);
		foreach (var (itemId, x, z) in StartValues.Map) {
			a.MaxMapId++;
			a.Map.Add(new MapItem {
				MapId = a.MaxMapId, ItemId = itemId, ItemType = TypeOf(itemId), Level = LevelOf(itemId),
				X = (StartValues.IslandX + x).ToString(CultureInfo.InvariantCulture), Y = "0",
				Z = (StartValues.IslandZ + z).ToString(CultureInfo.InvariantCulture),
			});
		}
		Accounts.Add(a);
		return a;
	}

	/// <summary>item_type of a new item: ships and harbors drop their "_NN" level suffix, the rest keep their id.</summary>
	public static string TypeOf(string itemId) {
		if (!(itemId.Contains("Ship") || itemId.Contains("Harbor"))) return itemId;
		int cut = itemId.LastIndexOf('_');
		return cut > 0 && itemId.Substring(cut + 1).All(char.IsDigit) ? itemId.Substring(0, cut) : itemId;
	}

	/// <summary>item_level of a new item: a ship's "_NN" suffix, otherwise 1.</summary>
	public static string LevelOf(string itemId) {
		int cut = itemId.LastIndexOf('_');
		if (itemId.Contains("Ship") && cut > 0 && int.TryParse(itemId.Substring(cut + 1), out int level)) return level.ToString(CultureInfo.InvariantCulture);
		return "1";
	}

	public Account Find(long dayId) => Accounts.FirstOrDefault(a => a.DayId == dayId);
	public Account Find(string dayId) => long.TryParse(dayId, out long id) ? Find(id) : null;
	public Account ByEmail(string email) => string.IsNullOrEmpty(email) ? null : Accounts.FirstOrDefault(a => a.Email == email);
	public Account ByFacebook(string id) => string.IsNullOrEmpty(id) ? null : Accounts.FirstOrDefault(a => a.FacebookId == id);
	public Account ByNickname(string name) => Accounts.FirstOrDefault(a => a.Nickname == name);

	public void Remove(Account a) {
		Accounts.Remove(a);
		Friends.RemoveWhere(f => f.Item1 == a.DayId || f.Item2 == a.DayId);
		Requests.RemoveAll(r => r.From == a.DayId || r.To == a.DayId);
	}

	static (long, long) Pair(long a, long b) => a < b ? (a, b) : (b, a);
	public bool AreFriends(long a, long b) => Friends.Contains(Pair(a, b));
	public void AddFriends(long a, long b) => Friends.Add(Pair(a, b));
	public bool RemoveFriends(long a, long b) => Friends.Remove(Pair(a, b));
	public IEnumerable<Account> FriendsOf(long id) =>
		Friends.Where(f => f.Item1 == id || f.Item2 == id).Select(f => Find(f.Item1 == id ? f.Item2 : f.Item1)).Where(a => a != null).OrderBy(a => a.DayId);

	/// <summary>Helps the helper may still give the host today.</summary>
	public int HelpsLeft(long helper, long host) =>
		Rules.HelpsPerDay - (Helps.TryGetValue((helper, host, DateTime.Today), out int n) ? n : 0);

	public bool LikedToday(long from, long to) => LikeLog.Any(l => l.From == from && l.To == to && l.Time.Date == DateTime.Today);

	/// <summary>Hours before the player may fish the friend's yacht again (0 = now).</summary>
	public double FriendFishingWait(long dayId, long friendId) {
		var last = FriendFishing.Where(f => f.DayId == dayId && f.FriendId == friendId).Select(f => (DateTime?)f.Time).LastOrDefault();
		if (last == null) return 0;
		return Math.Max(0, Rules.FriendFishingHours - (DateTime.Now - last.Value).TotalHours);
	}

	public int FriendFishingToday(long dayId) => FriendFishing.Count(f => f.DayId == dayId && f.Time.Date == DateTime.Today);

	/// <summary>Floats come back one every Rules.FloatSeconds up to the yacht's maximum.</summary>
	public static void Refill(Account a) {
		int max = Rules.MaxFloats(a.YachtLevel);
		while (a.Floats < max && a.NextFloatAt != null && a.NextFloatAt <= DateTime.Now) {
			a.Floats++;
			a.NextFloatAt = a.NextFloatAt.Value.AddSeconds(Rules.FloatSeconds);
		}
		if (a.Floats >= max) a.NextFloatAt = null;
		else if (a.NextFloatAt == null) a.NextFloatAt = DateTime.Now.AddSeconds(Rules.FloatSeconds);
	}

	/// <summary>Players with a catch, longest first.</summary>
	public List<Account> FishRanking() => Accounts.Where(a => a.Catches > 0).OrderByDescending(a => a.BestLength).ThenBy(a => a.DayId).ToList();

	/// <summary>Today's two missions of the account, made on first use.</summary>
	public List<Mission> TodaysMissions(Account a, bool create) {
		List<Mission> today = Missions.Where(m => m.DayId == a.DayId && m.Day == DateTime.Today).ToList();
		if (today.Count == 0 && create) {
			int first = (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay * 2 % Rules.Missions.Length);
			for (int k = 0; k < 2; k++) {
				Mission m = new Mission { Id = NewId(), DayId = a.DayId, Day = DateTime.Today, T = Rules.Missions[(first + k) % Rules.Missions.Length] };
				Missions.Add(m);
				today.Add(m);
			}
		}
		return today;
	}

	/// <summary>The quest after "MQ_012" is "MQ_013".</summary>
	public static string NextQuest(string id) {
		int cut = id.LastIndexOf('_');
		if (cut < 0 || !int.TryParse(id.Substring(cut + 1), out int n)) return id;
		return id.Substring(0, cut + 1) + (n + 1).ToString(new string('0', id.Length - cut - 1), CultureInfo.InvariantCulture);
	}
}
