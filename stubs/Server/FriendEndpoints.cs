// Stand-in for the game's server (not the real one): friends, requests, a friend's island and help,
// the guestbook, and likes with their ranking and exchange for cash.
using static ServerApp;

public static class FriendEndpoints {
	const string NoData = "ORA-01403: no data found";

	public static void Map(WebApplication app, State s) {
		// "0" = no friends. is_like / is_fishing / is_help: "Y" when that can still be done today.
		On(app, s, "friend2.php", r => {
			Account me = s.Find(r["day_id"]);
			List<Account> friends = me == null ? new List<Account>() : s.FriendsOf(me.DayId).ToList();
			if (friends.Count == 0) return Text("0");
			return Json(new {
				my_friend = friends.Select(f => new {
					id = Str(f.DayId), name = f.Name, picture = f.Picture, level = Str(f.Level),
					is_like = s.LikedToday(me.DayId, f.DayId) ? "N" : "Y",
					is_fishing = s.FriendFishingWait(me.DayId, f.DayId) <= 0 && s.FriendFishingToday(me.DayId) < Rules.FriendFishingPerDay ? "Y" : "N",
					is_help = s.HelpsLeft(me.DayId, f.DayId) > 0 ? "Y" : "N",
				}).ToList(),
			});
		});

		On(app, s, "friend.php", r => {
			Account me = s.Find(r["day_id"]);
			IEnumerable<Account> friends = me == null ? Enumerable.Empty<Account>() : s.FriendsOf(me.DayId);
			return Json(new { my_friend = friends.Select(f => new { id = Str(f.DayId), name = f.Name, picture = f.Picture, level = Str(f.Level) }).ToList() });
		});

		On(app, s, "request_friend.php", r => {
			long me = r.Long("fid");
			return Json(new {
				request_friends = s.Requests.Where(q => q.To == me).Select(q => s.Find(q.From)).Where(f => f != null)
					.Select(f => new { friend_id = Str(f.DayId), nick_name = f.Name, picture = f.Picture }).ToList(),
			});
		});

		// Players (not the asker) whose nickname holds the keyword.
		On(app, s, "search_friend.php", r => {
			string keyword = r["keyword"] ?? "";
			long me = r.Long("day_id");
			List<Account> found = s.Accounts.Where(a => a.DayId != me && !string.IsNullOrEmpty(a.Nickname) && keyword.Length > 0
				&& a.Nickname.Contains(keyword, StringComparison.OrdinalIgnoreCase)).ToList();
			if (found.Count == 0) return Text(NoData);
			return Json(new { friend = found.Select(a => new { day_id = Str(a.DayId), nick_name = a.Name, picture = a.Picture }).ToList() });
		});

		// mode=add: friend_id asks day_id. No mode: day_id accepts friend_id's request. mode=del: refuse or unfriend.
		On(app, s, "friend_add.php", r => {
			Account one = s.Find(r["day_id"]), other = s.Find(r["friend_id"]);
			if (one == null || other == null || one == other) return Text("0");
			switch (r["mode"]) {
				case "add":
					if (!s.AreFriends(one.DayId, other.DayId) && !s.Requests.Contains((other.DayId, one.DayId))) s.Requests.Add((other.DayId, one.DayId));
					return Text("1");
				case "del":
					int removed = s.Requests.RemoveAll(q => (q.From == one.DayId && q.To == other.DayId) || (q.From == other.DayId && q.To == one.DayId));
					return Text(s.RemoveFriends(one.DayId, other.DayId) || removed > 0 ? "1" : "0");
				default:
					if (!s.Requests.Remove((other.DayId, one.DayId))) return Text("0");
					s.Requests.RemoveAll(q => q.From == one.DayId && q.To == other.DayId);
					s.AddFriends(one.DayId, other.DayId);
					return Text("1");
			}
		});

		// The friend's island; help_cnt = helps the visitor may still give this friend today.
		On(app, s, "friend_map.php", r => {
			Account friend = s.Find(r["fid"]);
			if (friend == null) return Text("0");
			string now = Date(DateTime.Now);
			return Json(new {
				help_info = new { help_cnt = Str(Math.Max(0, s.HelpsLeft(r.Long("mid"), friend.DayId))) },
				map_info = friend.Map.Select(i => IslandEndpoints.ItemJson(i, now)).ToList(),
			});
		});

		// The helper (my_id) gets the gold/fish the body names; the friend's item shows who helped.
		On(app, s, "friend_help.php", r => {
			Account host = s.Find(r["fid"]), helper = s.Find(r["my_id"]);
			if (host == null || helper == null || s.HelpsLeft(helper.DayId, host.DayId) <= 0) return Text("0");
			var key = (helper.DayId, host.DayId, DateTime.Today);
			s.Helps[key] = (s.Helps.TryGetValue(key, out int n) ? n : 0) + 1;
			helper.Gold += r.Long("my_gold");
			helper.Fish += r.Long("my_fish");
			helper.Cash += r.Long("my_cash");
			helper.Exp += r.Long("my_exp");
			helper.Level += r.Long("my_level");
			MapItem item = host.Map.FirstOrDefault(i => i.MapId == r.Long("map_id", -1));
			if (item != null) {
				item.FriendYn = "Y";
				item.Nickname = helper.Name;
				item.Picture = helper.Picture;
			}
			return Text("1");
		});

		MapGuestbook(app, s);
		MapLikes(app, s);
	}

	static void MapGuestbook(WebApplication app, State s) {
		// Newest first; the owner reading it (is_myself=y) marks it read. No entries → no "guestbook" key.
		On(app, s, "guestbook_inquire.php", r => {
			long host = r.Long("host_id");
			List<GuestbookEntry> entries = s.Guestbook.Where(g => g.HostId == host).OrderByDescending(g => g.Id).ToList();
			if (r["is_myself"] == "y") entries.ForEach(g => g.Read = true);
			object playInfo = new { serv_time = Date(DateTime.Now) };
			if (entries.Count == 0) return Json(new { play_info = playInfo });
			return Json(new {
				guestbook = entries.Select(g => new {
					guestbook_id = Str(g.Id), day_id = Str(g.HostId), guest_id = Str(g.GuestId), message = g.Message,
					reg_date = Date(g.RegDate), picture = g.Picture ?? s.Find(g.GuestId)?.Picture ?? "", nick_name = s.Find(g.GuestId)?.Name ?? "",
				}).ToList(),
				play_info = playInfo,
			});
		});

		On(app, s, "guestbook.php", r => {
			if (r["command"] == "add") {
				Account host = s.Find(r["host_id"]), guest = s.Find(r["guest_id"]);
				if (host == null || guest == null || string.IsNullOrEmpty(r["message"])) return Text("0");
				s.Guestbook.Add(new GuestbookEntry {
					Id = s.NewId(), HostId = host.DayId, GuestId = guest.DayId, Message = r["message"],
					Picture = r["picture"], RegDate = DateTime.Now, Read = host == guest,
				});
				return Text("1");
			}
			if (r["command"] == "del") return Text(s.Guestbook.RemoveAll(g => Str(g.Id) == r["guestbook_id"]) > 0 ? "1" : "0");
			return Text("0");
		});

		On(app, s, "guestbook_hasnew.php", r => {
			long me = r.Long("day_id");
			return Text(s.Guestbook.Any(g => g.HostId == me && !g.Read) ? "Y" : "N");
		});
	}

	static void MapLikes(WebApplication app, State s) {
		// May the player like this friend? One like per friend a day.
		On(app, s, "friend_use_like.php", r => {
			Account me = s.Find(r["day_id"]), friend = s.Find(r["like_friend_id"]);
			return Text(me != null && friend != null && me != friend && !s.LikedToday(me.DayId, friend.DayId) ? "Y" : "N");
		});

		On(app, s, "friend_reg_like.php", r => {
			Account me = s.Find(r["day_id"]), friend = s.Find(r["like_friend_id"]);
			if (me == null || friend == null || me == friend || s.LikedToday(me.DayId, friend.DayId)) return Text("N");
			s.LikeLog.Add(new Like(me.DayId, friend.DayId, 1, DateTime.Now));
			friend.Likes++;
			return Text("Y");
		});

		// Likes the player earns himself (Liner minigame); From 0 = no giver.
		On(app, s, "friend_increase_like.php", r => {
			Account me = s.Find(r["day_id"]);
			long count = r.Long("count");
			if (me == null || count <= 0) return Text("0");
			s.LikeLog.Add(new Like(0, me.DayId, count, DateTime.Now));
			me.Likes += count;
			return Text("1");
		});

		On(app, s, "inquire_like_count.php", r => Json(new { like_count = Str(s.Find(r["day_id"])?.Likes ?? 0) }));

		On(app, s, "friend_exchange_like.php", r => {
			Account me = s.Find(r["day_id"]);
			long sub = r.Long("sub_like"), cash = r.Long("ex_cash");
			if (me == null || !Rules.LikeOffers.TryGetValue(sub, out long offer) || offer != cash || me.Likes < sub) return Text("N");
			me.Likes -= sub;
			me.Cash += cash;
			return Text("Y");
		});

		// user_range 1 = everyone, 0 = the player and his friends; term_range 0 = likes received today, 1 = all.
		On(app, s, "friend_rank_like.php", r => {
			Account me = s.Find(r["day_id"]);
			if (me == null) return Text("0");
			bool everyone = r["user_range"] == "1", today = r["term_range"] != "1";
			List<Account> pool = everyone ? s.Accounts.ToList() : s.FriendsOf(me.DayId).Append(me).ToList();
			long Received(Account a) => s.LikeLog.Where(l => l.To == a.DayId && (!today || l.Time.Date == DateTime.Today)).Sum(l => l.Count);
			var ranked = pool.Select(a => (a, count: Received(a))).OrderByDescending(x => x.count).ThenBy(x => x.a.DayId)
				.Select((x, k) => new {
					ranking = Str(k + 1), user_id = Str(x.a.DayId), picture = x.a.Picture, nick_name = x.a.Name,
					user_level = Str(x.a.Level), like_count = Str(x.count),
				}).ToList();
			var mine = ranked.First(x => x.user_id == Str(me.DayId));
			return Json(new {
				my_rank = mine, user_id = mine.user_id, picture = mine.picture, nick_name = mine.nick_name, user_level = mine.user_level,
				like_count = mine.like_count, is_empty = !everyone && pool.Count == 1 ? "Y" : "N", inquire = ranked,
			});
		});
	}
}
