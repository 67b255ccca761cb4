// Stand-in for the game's server (not the real one): the title scene's requests — version, notices,
// e-mail accounts, nickname, account deletion and the Facebook calls (no Facebook account is ever made by them).
using static ServerApp;

public static class AccountEndpoints {
	public static void Map(WebApplication app, State s) {
		On(app, s, "version.php", r => Json(new {
			version_info = new {
				version = s.LatestVersion,
				server_check = "Y",
				server_msg = "A new version is out. Please update the game.",
				url = r.Http.Scheme + "://" + r.Http.Host + "/",
			},
		}));

		On(app, s, "notice.php", r => Json(new {
			notice = s.Notices.Select(n => new {
				title = n.Title, msg1 = n.Msg1, msg2 = n.Msg2, msg3 = n.Msg3, msg4 = n.Msg4, url = n.Url, reg_date = Date(n.RegDate),
			}).ToList(),
		}));

		// e_mail and password are the client's AES forms; they are stored and compared as given.
		On(app, s, "user_email_create.php", r => {
			string email = r["e_mail"], password = r["password"];
			if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)) return Json(new { message = "0" });
			if (s.ByEmail(email) != null) return Json(new { message = "2" });
			Account a = s.NewAccount();
			a.Email = email;
			a.Password = password;
			return Json(new { message = "1", day_id = Str(a.DayId), e_mail = a.Email, password = a.Password });
		});

		On(app, s, "user_email_login.php", r => {
			Account a = s.ByEmail(r["e_mail"]);
			if (a == null) return Json(new { is_valid_email = "N", is_valid_password = "N" });
			if (a.Password != r["password"]) return Json(new { is_valid_email = "Y", is_valid_password = "N" });
			return Json(new { is_valid_email = a.Email, is_valid_password = a.Password, day_id = Str(a.DayId), nick_name = a.Nickname });
		});

		// Forgotten password: the stored forms go back and the client decrypts them for verify_mail.php.
		On(app, s, "user_email_valid.php", r => {
			Account a = s.ByEmail(r["e_mail"]);
			if (a == null) return Json(new { is_valid_email = "N" });
			return Json(new { is_valid_email = "Y", e_mail = a.Email, password = a.Password });
		});

		// The mail itself is only recorded.
		On(app, s, "verify_mail.php", r => {
			if (string.IsNullOrEmpty(r["e_mail"])) return Text("N");
			s.SentMails.Add((r["e_mail"], r["password"], DateTime.Now));
			return Text("Y");
		});

		On(app, s, "user_account.php", r => {
			Account byMail = s.ByEmail(r["e_mail"]);
			Account byFacebook = s.ByFacebook(r["facebook_id"]);
			Account a = byMail ?? byFacebook;
			return Json(new {
				has_email = byMail != null ? "Y" : "N",
				has_facebook_id = byFacebook != null ? "Y" : "N",
				password = a?.Password,
				day_id = a == null ? null : Str(a.DayId),
				nick_name = a?.Nickname,
			});
		});

		// Facebook sign-in is not rebuilt: linking an account to a Facebook id always fails.
		On(app, s, "user_facebook_create.php", r => Json(new { message = "0" }));

		// "N" = taken by another account (or no such account); otherwise the nickname is set and echoed.
		On(app, s, "user_link_nickname.php", r => {
			Account a = s.Find(r["day_id"]);
			string name = r["nick_name"];
			if (a == null || string.IsNullOrEmpty(name)) return Text("N");
			Account holder = s.ByNickname(name);
			if (holder != null && holder != a) return Text("N");
			a.Nickname = name;
			return Text(name);
		});

		On(app, s, "user_delete.php", r => {
			Account a = s.Find(r["day_id"]);
			if (a == null) return Text("0");
			s.Remove(a);
			return Text("1");
		});

		// ?uid: "1" new, "2" known. ?uid&nickname: "1" created, "2" nickname taken.
		On(app, s, "user_add.php", r => {
			string uid = r["uid"], name = r["nickname"];
			if (string.IsNullOrEmpty(uid)) return Text("0");
			Account a = s.ByFacebook(uid);
			if (name == null) return Text(a == null ? "1" : "2");
			Account holder = s.ByNickname(name);
			if (name.Length == 0 || (holder != null && holder != a)) return Text("2");
			if (a == null) {
				a = s.NewAccount();
				a.FacebookId = uid;
			}
			a.Nickname = name;
			return Text("1");
		});
	}
}
