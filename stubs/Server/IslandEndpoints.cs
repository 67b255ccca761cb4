// Stand-in for the game's server (not the real one): the own island — user.php, map.php, main quests,
// daily missions and the merchant ship's trade.
using System.Text.Json;
using static ServerApp;

public static class IslandEndpoints {
	/// <summary>A map item as user.php and friend_map.php send it: every value a string, "" when unset.</summary>
	public static Dictionary<string, object> ItemJson(MapItem i, string servTime = null) {
		Dictionary<string, object> d = new Dictionary<string, object> {
			["item_id"] = i.ItemId, ["item_type"] = i.ItemType, ["map_id"] = Str(i.MapId),
			["map_x"] = i.X, ["map_y"] = i.Y, ["map_z"] = i.Z, ["item_rotate"] = i.Rotate, ["item_level"] = i.Level,
			["fish_count"] = i.FishCount, ["catch_yn"] = i.CatchYn, ["catch_gold"] = i.CatchGold, ["catch_exp"] = i.CatchExp,
			["catch_fish"] = i.CatchFish, ["system_id"] = i.SystemId,
			["start_time"] = i.StartTime == null ? "" : Date(i.StartTime.Value),
			["end_time"] = i.EndTime == null ? "" : Date(i.EndTime.Value),
			["friend_yn"] = i.FriendYn, ["nickname"] = i.Nickname, ["picture"] = i.Picture,
		};
		if (servTime != null) d["serv_time"] = servTime;
		return d;
	}

	public static void Map(WebApplication app, State s) {
		On(app, s, "user.php", r => {
			Account a = r["uid"] != null ? s.ByFacebook(r["uid"]) : s.Find(r["day_id"]);
			if (a == null) return Text("0");
			object quest = a.CurrentQuest == null
				? new { current_quest = (object)null }
				: new { current_quest = (object)new { quest_id = a.CurrentQuest }, next_quest = new { quest_id = State.NextQuest(a.CurrentQuest) } };
			return Json(new {
				user_info = new {
					day_id = Str(a.DayId), nick_name = a.Name, max_map_id = Str(a.MaxMapId), my_gold = Str(a.Gold), my_cash = Str(a.Cash),
					my_fish = Str(a.Fish), my_exp = Str(a.Exp), my_level = Str(a.Level), my_limit_fish = Str(a.LimitFish),
				},
				play_info = new { serv_time = Date(DateTime.Now) },
				quest,
				map_info = a.Map.Select(i => ItemJson(i)).ToList(),
			});
		});

		// Deltas to the totals plus at most one action; "1" = applied, "0" = refused (nothing changed).
		On(app, s, "map.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			JsonElement action = default;
			if (r.Body.ValueKind == JsonValueKind.Object && r.Body.TryGetProperty("actions", out JsonElement list)) {
				if (list.ValueKind == JsonValueKind.Array && list.GetArrayLength() > 0) action = list[0];
				else if (list.ValueKind == JsonValueKind.Object) action = list;
			}
			if (action.ValueKind == JsonValueKind.Object && !Apply(s, a, action)) return Text("0");
			a.Level += r.Long("my_level");
			a.Gold += r.Long("my_gold");
			a.Cash += r.Long("my_cash");
			a.Fish += r.Long("my_fish");
			a.Exp += r.Long("my_exp");
			return Text("1");
		});

		// mode=start records the quest being played; without mode the quest is done and the next one is current.
		On(app, s, "quest_system.php", r => {
			Account a = s.Find(r["day_id"]);
			string quest = r["quest_id"];
			if (a == null || string.IsNullOrEmpty(quest)) return Text("0");
			a.CurrentQuest = r["mode"] == "start" ? quest : State.NextQuest(quest);
			return Text("1");
		});

		MapMissions(app, s);
		MapTrade(app, s);
	}

	/// <summary>One map.php action on the account's island; false when it does not apply.</summary>
	static bool Apply(State s, Account a, JsonElement action) {
		Dictionary<string, string> v = action.EnumerateObject().ToDictionary(p => p.Name, p => Req.Scalar(p.Value));
		string Get(string key) => v.TryGetValue(key, out string x) ? x : null;
		string command = Get("command");
		if (command == null) return true;
		if (!long.TryParse(Get("map_id"), out long mapId)) return false;
		MapItem item = a.Map.FirstOrDefault(i => i.MapId == mapId);
		switch (command) {
			case "create":
				string itemId = Get("item_id");
				if (item != null || string.IsNullOrEmpty(itemId)) return false;
				a.Map.Add(new MapItem {
					MapId = mapId, ItemId = itemId, ItemType = State.TypeOf(itemId), Level = State.LevelOf(itemId),
					X = Get("map_x") ?? "0", Y = Get("map_y") ?? "0", Z = Get("map_z") ?? "0",
					Rotate = Get("item_rotate") ?? "1", CatchExp = Get("catch_exp") ?? "0",
				});
				a.MaxMapId = Math.Max(a.MaxMapId, mapId);
				return true;
			case "delete":
				return item != null && a.Map.Remove(item);
		}
		if (item == null) return false;
		switch (command) {
			case "start":
				item.Clear();
				Work(s, item, Get("end_time"));
				item.CatchGold = Get("catch_gold") ?? "0";
				item.CatchExp = Get("catch_exp") ?? "0";
				item.CatchFish = Get("catch_fish") ?? "0";
				if (!string.IsNullOrEmpty(Get("item_type"))) item.ItemType = Get("item_type");
				return true;
			case "end":
			case "end_cash":
				item.Clear();
				// A house starts its next cycle at once (HouseController.ProcessEnd sends its duration), with the same catch.
				if (command == "end" && Get("item_gubun") == "2" && Get("end_time") != null) Work(s, item, Get("end_time"));
				// A ship's catch is added to its total.
				if (Get("fish_count") != null) item.FishCount = Str(Num(item.FishCount) + Num(Get("fish_count")));
				return true;
			case "move":
				item.X = Get("map_x") ?? item.X;
				item.Y = Get("map_y") ?? item.Y;
				item.Z = Get("map_z") ?? item.Z;
				return true;
			case "rotate":
				item.Rotate = Get("item_rotate") ?? item.Rotate;
				return true;
			case "update":
				item.Level = Get("item_level") ?? item.Level;
				if (!string.IsNullOrEmpty(Get("next_item_id"))) item.ItemId = Get("next_item_id");
				if (Get("is_fish_reset") == "true") item.FishCount = "0";
				return true;
		}
		return false;
	}

	/// <summary>The item works from now for the given seconds, under a new system_id.</summary>
	static void Work(State s, MapItem item, string seconds) {
		item.CatchYn = "N";
		item.SystemId = Str(s.NewSystemId());
		item.StartTime = DateTime.Now;
		item.EndTime = item.StartTime.Value.AddSeconds(Math.Max(0, Num(seconds)));
	}

	static double Num(string x) =>
		double.TryParse(x, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0;

	static object MissionJson(Mission m) => new {
		mission_id = Str(m.Id), is_complete = m.Complete ? "Y" : "N", mission_character = m.T.Character, ment = m.T.Ment,
		purpose = m.T.Purpose, use_cash = Str(m.T.UseCash), progress_count = Str(m.Progress), purpose_count = Str(m.T.PurposeCount),
		purpose_type = m.T.PurposeType, purpose_behavior = m.T.PurposeBehavior, reward_gold = Str(m.T.RewardGold),
		reward_cash = Str(m.T.RewardCash), reward_fish = Str(m.T.RewardFish), reward_exp = Str(m.T.RewardExp),
	};

	static void MapMissions(WebApplication app, State s) {
		On(app, s, "mission_begin.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("N");
			s.TodaysMissions(a, true);
			return Text("Y");
		});

		// A slot whose mission is done (or not begun) is "empty".
		On(app, s, "mission_list.php", r => {
			Account a = s.Find(r["day_id"]);
			List<Mission> today = a == null ? new List<Mission>() : s.TodaysMissions(a, false);
			object Slot(int k) => k < today.Count && !today[k].Complete ? MissionJson(today[k]) : "empty";
			return Json(new { case_1 = Slot(0), case_2 = Slot(1) });
		});

		On(app, s, "mission_progress.php", r => {
			Mission m = s.Missions.FirstOrDefault(x => Str(x.Id) == r["mission_id"]);
			bool applies = m != null && !m.Complete && m.T.PurposeBehavior == r["behavior"] && m.T.PurposeType == r["behavior_type"];
			if (applies) m.Progress = Math.Min(m.T.PurposeCount, m.Progress + Math.Max(0, r.Long("behavior_count")));
			return Json(new {
				is_applied = applies ? "Y" : "N",
				is_complete = m != null && m.Progress >= m.T.PurposeCount ? "Y" : "N",
				purpose_count = Str(m?.T.PurposeCount ?? 0),
				progress_count = Str(m?.Progress ?? 0),
			});
		});

		// Done by progress, or by paying the mission's use_cash (use_cash > 0); the server credits the rewards.
		On(app, s, "mission_complete.php", r => {
			Mission m = s.Missions.FirstOrDefault(x => Str(x.Id) == r["mission_id"]);
			Account a = m == null ? null : s.Find(m.DayId);
			bool pay = r.Long("use_cash") > 0;
			bool ok = a != null && !m.Complete && (pay ? a.Cash >= m.T.UseCash : m.Progress >= m.T.PurposeCount);
			if (!ok) return Json(new { is_complete = "N", reward_exp = "0", reward_gold = "0", reward_cash = "0", reward_fish = "0" });
			if (pay) a.Cash -= m.T.UseCash;
			m.Complete = true;
			a.Exp += m.T.RewardExp;
			a.Gold += m.T.RewardGold;
			a.Cash += m.T.RewardCash;
			a.Fish += m.T.RewardFish;
			return Json(new {
				is_complete = "Y", reward_exp = Str(m.T.RewardExp), reward_gold = Str(m.T.RewardGold),
				reward_cash = Str(m.T.RewardCash), reward_fish = Str(m.T.RewardFish),
			});
		});

		// The number of today's missions, registering them if needed ("0" only for an unknown account).
		On(app, s, "mission_check.php", r => {
			Account a = s.Find(r["day_id"]);
			return Text(a == null ? "0" : Str(s.TodaysMissions(a, true).Count));
		});
	}

	static void MapTrade(WebApplication app, State s) {
		On(app, s, "market_exchange_rate.php", r => Json(new { fish_rate = Str(Rules.FishRate), coin_rate = Str(Rules.CoinRate) }));

		On(app, s, "market_merchant_vessel.php", r => {
			Trade t = s.Find(r["day_id"])?.Trade;
			if (t == null) {
				return Json(new { export_type = (string)null, export_count = (string)null, import_type = (string)null,
					import_count = (string)null, is_possible_finish = (string)null, remain_time = (string)null });
			}
			bool due = t.FinishAt <= DateTime.Now;
			return Json(new {
				export_type = t.ExportType, export_count = Str(t.ExportCount), import_type = t.ImportType, import_count = Str(t.ImportCount),
				is_possible_finish = due ? "Y" : "N",
				remain_time = due ? null : Str((long)Math.Ceiling((t.FinishAt - DateTime.Now).TotalSeconds)),
			});
		});

		// The server takes the export; coin comes back as fish and fish as coin, at the rates above.
		On(app, s, "market_exchange_start.php", r => {
			Account a = s.Find(r["day_id"]);
			string type = r["export_type"];
			long count = r.Long("export_count");
			if (a == null || a.Trade != null || count <= 0 || (type != "coin" && type != "fish")) return Text("N");
			if (type == "coin") {
				if (a.Gold < count) return Text("N");
				a.Gold -= count;
			} else {
				if (a.Fish < count) return Text("N");
				a.Fish -= count;
			}
			a.Trade = new Trade {
				ExportType = type, ExportCount = count,
				ImportType = type == "coin" ? "fish" : "coin",
				ImportCount = count * (type == "coin" ? Rules.FishRate : Rules.CoinRate) / 100,
				FinishAt = DateTime.Now.AddSeconds(Rules.TradeSeconds),
			};
			return Text("Y");
		});

		// Hands over the import when the ship is back (or at once for cash) and ends the trade.
		On(app, s, "market_exchange_end.php", r => {
			Account a = s.Find(r["day_id"]);
			Trade t = a?.Trade;
			bool now = r["immediately"] == "Y";
			long cash = Math.Max(0, r.Long("cash"));
			if (t == null || (!now && t.FinishAt > DateTime.Now) || (now && a.Cash < cash)) {
				long left = t == null ? 0 : Math.Max(0, (long)Math.Ceiling((t.FinishAt - DateTime.Now).TotalSeconds));
				return Json(new { is_finish = "N", import_type = "", import_count = "0", remain_time = Str(left) });
			}
			if (now) a.Cash -= cash;
			if (t.ImportType == "coin") a.Gold += t.ImportCount;
			else a.Fish += t.ImportCount;
			a.Trade = null;
			return Json(new { is_finish = "Y", import_type = t.ImportType, import_count = Str(t.ImportCount) });
		});
	}
}
