// Stand-in for the game's server (not the real one): yacht fishing, its ranking, rewards and titles,
// the gift box, the purchase record and the e-mail event.
using static ServerApp;

public static class FishingEndpoints {
	static string FishName(int id) => Rules.Fish.FirstOrDefault(f => f.Id == id).Name ?? "none";

	/// <summary>The player's place among the players with a catch (1 = longest), 0 when he has none.</summary>
	static int Place(State s, Account a) => a.Catches == 0 ? 0 : s.FishRanking().IndexOf(a) + 1;

	public static void Map(WebApplication app, State s) {
		On(app, s, "yacht.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			State.Refill(a);
			int place = Place(s, a), total = s.FishRanking().Count;
			bool top = a.YachtLevel >= Rules.MaxYachtLevel;
			return Json(new {
				fish_name = a.Catches > 0 ? FishName(a.BestFishId) : "none",
				fish_get_date = a.Catches > 0 ? a.BestDate.ToString("yyyy-MM-dd") : "",
				fish_length = Str(a.BestLength),
				fish_rank = Str(place == 0 ? 0 : (double)place / total),
				yacht_gold = Str(top ? 0 : Rules.YachtGold(a.YachtLevel)),
				yacht_cash = Str(top ? 0 : Rules.YachtCash(a.YachtLevel)),
				yacht_level = Str(a.YachtLevel),
				current_float_count = Str(a.Floats),
				max_float_count = Str(Rules.MaxFloats(a.YachtLevel)),
				remain_time = Str(a.NextFloatAt == null ? 0 : Math.Max(0, (long)Math.Ceiling((a.NextFloatAt.Value - DateTime.Now).TotalSeconds))),
			});
		});

		// float_sub uses a float; full_charge (cash) fills them; lvl_up_c / lvl_up_g buy the next yacht level. "0" = not done.
		On(app, s, "yacht_update.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			State.Refill(a);
			switch (r["mode"]) {
				case "float_sub":
					if (a.Floats <= 0) return Text("0");
					a.Floats--;
					State.Refill(a);
					return Text("1");
				case "full_charge":
					if (a.Cash < Rules.FullChargeCash) return Text("0");
					a.Cash -= Rules.FullChargeCash;
					a.Floats = Rules.MaxFloats(a.YachtLevel);
					State.Refill(a);
					return Text("1");
				case "lvl_up_c":
				case "lvl_up_g":
					if (a.YachtLevel >= Rules.MaxYachtLevel) return Text("0");
					bool cash = r["mode"] == "lvl_up_c";
					long price = cash ? Rules.YachtCash(a.YachtLevel) : Rules.YachtGold(a.YachtLevel);
					if ((cash ? a.Cash : a.Gold) < price) return Text("0");
					if (cash) a.Cash -= price;
					else a.Gold -= price;
					a.YachtLevel++;
					State.Refill(a);
					return Text("1");
			}
			return Text("0");
		});

		// On a friend's island: "Y" while the player may still fish friends' yachts today.
		On(app, s, "yacht_cnt.php", r => {
			Account a = s.Find(r["day_id"]);
			return Text(a != null && s.FriendFishingToday(a.DayId) < Rules.FriendFishingPerDay ? "Y" : "N");
		});

		On(app, s, "fishing_random.php", r => {
			var fish = Rules.Fish[Random.Shared.Next(Rules.Fish.Length)];
			double length = Math.Round(fish.Min + Random.Shared.NextDouble() * (fish.Max - fish.Min), 1);
			return Json(new { fish_id = Str(fish.Id), fish_name = fish.Name, fish_length = Str(length) });
		});

		// Counts the catch and keeps it if it is the player's longest; a new top-3 place earns a reward once a day.
		On(app, s, "fishing_update.php", r => {
			Account a = s.Find(r["day_id"]);
			int id = (int)r.Long("fish_id");
			double length = r.Double("fish_length");
			if (a == null || !Rules.Fish.Any(f => f.Id == id) || length <= 0) return Text("0");
			a.Catches++;
			if (length > a.BestLength) {
				a.BestLength = length;
				a.BestFishId = id;
				a.BestDate = DateTime.Now;
				int place = Place(s, a);
				if (place >= 1 && place <= 3 && a.RewardedOn != DateTime.Today) {
					a.RewardedOn = DateTime.Today;
					s.FishingRewards.Add(new FishingReward {
						Id = s.NewId(), DayId = a.DayId, Type = "cash", Count = new[] { 10, 5, 3 }[place - 1],
						RankType = "grade", Rank = place + ".0",
					});
				}
			}
			return Text("1");
		});

		On(app, s, "friend_fishing.php", r => {
			double hours = s.FriendFishingWait(r.Long("day_id"), r.Long("friend_id"));
			return hours <= 0 ? Text("0") : Json(new { remain_hour = Str(hours) });
		});

		On(app, s, "friend_fishing_update.php", r => {
			Account a = s.Find(r["day_id"]), friend = s.Find(r["friend_id"]);
			if (a == null || friend == null || s.FriendFishingWait(a.DayId, friend.DayId) > 0
				|| s.FriendFishingToday(a.DayId) >= Rules.FriendFishingPerDay) return Text("0");
			s.FriendFishing.Add((a.DayId, friend.DayId, DateTime.Now));
			return Text("1");
		});

		On(app, s, "yacht_ranking.php", r => {
			Account me = s.Find(r["day_id"]);
			List<Account> ranking = s.FishRanking();
			object Entry(Account a) {
				int place = ranking.IndexOf(a) + 1;
				return new {
					nick_name = a.Name, fish_name = FishName(a.BestFishId), fish_length = Str(a.BestLength),
					ranked = Str((double)place / ranking.Count), ranked2 = Str(place), picture = a.Picture,
				};
			}
			return Json(new {
				My_Rank = me != null && me.Catches > 0 ? Entry(me) : "null",
				All_Rank = ranking.Select(Entry).ToList(),
			});
		});

		On(app, s, "fishing_reward.php", r => {
			long me = r.Long("day_id");
			List<FishingReward> rewards = s.FishingRewards.Where(w => w.DayId == me).ToList();
			if (rewards.Count == 0) return Text("0");
			return Json(rewards.Select(w => new {
				reward_id = Str(w.Id), reward_type = w.Type, reward_count = Str(w.Count), rank_type = w.RankType, rank = w.Rank,
			}).ToList());
		});

		On(app, s, "fishing_rewarding.php", r => {
			FishingReward w = s.FishingRewards.FirstOrDefault(x => Str(x.Id) == r["reward_id"]);
			Account a = w == null ? null : s.Find(w.DayId);
			if (a == null) return Json(new { is_reward = "N" });
			s.FishingRewards.Remove(w);
			if (w.Type == "cash") a.Cash += w.Count;
			else a.Likes += w.Count;
			return Json(new { is_reward = "Y", reward_type = w.Type, reward_count = Str(w.Count) });
		});

		MapTitles(app, s);
		MapOthers(app, s);
	}

	static void MapTitles(WebApplication app, State s) {
		// mode=all: the earned titles; is_show "Y" = the one shown (its button hides it), "" = one that may be shown ("N" would
		// hide its button); user_yn on the first entry says whether one is shown.
		// mode=user: the shown title, or "0".
		On(app, s, "achievement.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			if (r["mode"] == "user") {
				var shown = Rules.Achievements.FirstOrDefault(t => t.Id == a.ShownTitle);
				if (shown.Id == null) return Text("0");
				return Json(new { My_achieve = new { achievement_list_id = Str(shown.ListId), achievement_title = shown.Title } });
			}
			return Json(new {
				All_Achieve = Rules.Achievements.Where(t => t.Earned(a)).Select((t, k) => new {
					achievement_list_id = Str(t.ListId), achievement_id = t.Id, achievement_title = t.Title, achievement_sub_title = t.SubTitle,
					is_show = t.Id == a.ShownTitle ? "Y" : "",
					user_yn = k > 0 ? "null" : a.ShownTitle != null ? "Y" : "N",
				}).ToList(),
			});
		});

		On(app, s, "achievement_update.php", r => {
			Account a = s.Find(r["day_id"]);
			var title = Rules.Achievements.FirstOrDefault(t => t.Id == r["achievement_id"]);
			if (a == null || title.Id == null || !title.Earned(a)) return Text("0");
			if (r["mode"] == "show") a.ShownTitle = title.Id;
			else if (r["mode"] == "no_show" && a.ShownTitle == title.Id) a.ShownTitle = null;
			else return Text("0");
			return Text("1");
		});
	}

	static void MapOthers(WebApplication app, State s) {
		// Coins or cash, a random amount, credited at once.
		On(app, s, "random_box.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			bool coin = Random.Shared.Next(2) == 0;
			long count = coin ? 100 * Random.Shared.Next(1, 6) : Random.Shared.Next(1, 4);
			if (coin) a.Gold += count;
			else a.Cash += count;
			return Json(new { type = coin ? "coin" : "cash", count = Str(count) });
		});

		// Only recorded: the cash itself comes with the client's map.php deltas.
		On(app, s, "cash_info.php", r => {
			if (s.Find(r["day_id"]) == null) return Text("0");
			s.Purchases.Add(new Purchase(r["day_id"], r["tele_type"], r["purchase_code"], r["purchase_cash"], DateTime.Now));
			return Text("1");
		});

		// ?day_id: "N" = not entered yet, "Y" = entered. ?day_id&e_mail: "Y" = entered now, "N" = already entered.
		On(app, s, "event.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			if (r["e_mail"] == null) return Text(a.EventEmail == null ? "N" : "Y");
			if (a.EventEmail != null || r["e_mail"].Length == 0) return Text("N");
			a.EventEmail = r["e_mail"];
			return Text("Y");
		});
	}
}
