// Title-scene jobs J1-J9, from the program's start.
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each test builds its own Harness inside a using block, so a program run, its server state
	/// and its saved settings belong to that one test. Most tests first sign up or log in, then log
	/// out or restart, and check both the screen and game.State.
	/// </summary>
	public class TitleTests
	{
		/// <summary>
		/// The one account most tests sign up with. "secret1" has 7 characters, inside the 6 to 16
		/// that J2 asks for; "abc" has 3 and is refused.
		/// </summary>
		const string Email = "ann@example.com", Password = "secret1";

		[Fact]
		public void J1_VersionCheckShowsTitleAndNotice()
		{
			using (Harness game = new Harness())
			{
				// The 4 seconds let the version check finish. "show" returns what is on screen as
				// text, and both the sign-up button and the notice are looked for in it.
				string shown = game.Do("wait 4", "show");
				Assert.Contains("Button_SignUp(Clone)", shown);
				Assert.Contains("Welcome to the island!", shown);
			}
		}

		[Fact]
		public void J1_AnotherClientVersionShowsTheWarningAndItsStoreAddress()
		{
			// A server version other than the client's takes the title down the warning branch
			// instead of the normal title.
			using (Harness game = new Harness(latestVersion: "9.9"))
			{
				game.Do("wait 4");
				Assert.True(game.Find("Panel_WarningVersion").activeSelf);
				Assert.Equal("A new version is out. Please update the game.", game.Get<SpriteText>("VersionMsg").Text);
				// With the warning up, the title's sign-up button is never created.
				Assert.Null(game.Find("Button_SignUp(Clone)"));

				game.Do("click Button_GoUrl");
				// The go-url button opens the store address the harness's server gave, seen
				// through Runtime.LastOpenedUrl.
				Assert.Equal(game.Url, Runtime.LastOpenedUrl);
			}
		}

		[Fact]
		public void J2_SignUpMakesTheAccountAndKeepsItsCredentials()
		{
			using (Harness game = new Harness())
			{
				Account account = game.SignUpAndLogin(Email, Password);

				// The server keeps e-mail and password encrypted; decrypting with LogoMain's key
				// gives back what was typed.
				Assert.Equal(Email, Decrypt(game, account.Email));
				Assert.Equal(Password, Decrypt(game, account.Password));
				// The saved prefs hold the same encrypted strings as the server's account, not the
				// plain text.
				Assert.Equal(account.Email, PlayerPrefs.GetString("e-mail"));
				Assert.Equal(account.Password, PlayerPrefs.GetString("password"));
				Assert.Contains("Button_Play(Clone)", game.Controls());
				Assert.Null(game.Find("Popup_SignUp(Clone)"));
			}
		}

		// null leaves the field as the popup brought it up (its guide text in it).
		[Theory]
		[InlineData(null, Password, "Enter your e-mail and password.")]
		[InlineData(Email, "", "Enter your e-mail and password.")]
		[InlineData("ann.example.com", Password, "This is not an e-mail address.")]
		[InlineData(Email, "abc", "Password: 6 to 16 characters")]
		[InlineData("taken@example.com", Password, "This e-mail is already signed up.")]
		public void J2_SignUpRefusals(string email, string password, string guide)
		{
			using (Harness game = new Harness())
			{
				// An existing account makes the "taken" case possible. Logging out clears the
				// saved e-mail, so the check below shows that a refused sign-up saves nothing.
				game.SignUpAndLogin("taken@example.com", Password);
				game.LogOut();

				game.SignUp(email, password);

				Assert.Equal(guide, Warning(game));
				// Only the first account exists, so no refused case created a second one.
				Assert.Single(game.State.Accounts);
				Assert.Equal("", PlayerPrefs.GetString("e-mail"));
			}
		}

		[Fact]
		public void J3_LogInSetsTheAccountAndKeepsItsCredentials()
		{
			using (Harness game = new Harness())
			{
				Account account = game.SignUpAndLogin(Email, Password);
				// The nickname is set directly on the server's account so the login has one to
				// bring back.
				account.Nickname = "Ann";
				game.LogOut();

				game.LogIn(Email, Password);

				Assert.Equal(account.DayId.ToString(), game.Get<UID_Info>("UID").dayId);
				Assert.Equal(account.Email, PlayerPrefs.GetString("e-mail"));
				Assert.Equal(account.Password, PlayerPrefs.GetString("password"));
				// The nickname the server gave: Play goes to the island without asking for one.
				game.Do("click Button_Play(Clone)", "wait 3");
				Assert.Equal("Level", Application.loadedLevelName);
				Assert.Equal("Ann", game.Get<UID_Info>("UID").Nickname);
			}
		}

		[Fact]
		public void J3_ALaterStartLogsInWithTheSavedCredentials()
		{
			using (Harness game = new Harness())
			{
				Account account = game.SignUpAndLogin(Email, Password);

				// Restarting keeps the saved prefs. Reaching the title then logs in on its own,
				// which shows as the logout button and the UID's dayId.
				game.Start();
				game.Title();

				Assert.Equal(account.DayId.ToString(), game.Get<UID_Info>("UID").dayId);
				Assert.Contains("Button_EmailLogout(Clone)", game.Controls());
			}
		}

		[Theory]
		[InlineData("bob@example.com", Password, "No account has this e-mail.")]
		[InlineData(Email, "wrong99", "Wrong password.")]
		public void J3_LogInRefusals(string email, string password, string guide)
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);
				game.LogOut();

				game.LogIn(email, password);

				Assert.Equal(guide, Warning(game));
				Assert.Equal("", PlayerPrefs.GetString("e-mail"));
				Assert.Contains("Button_EmailLogin(Clone)", game.Controls());
			}
		}

		[Fact]
		public void J4_ForgotPasswordMailsIt()
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);
				game.LogOut();

				// The mail is recorded in game.State.SentMails with the plain e-mail and password,
				// not the encrypted ones.
				Forgot(game, Email);

				Assert.Equal("Your password was sent to your e-mail.", Warning(game));
				var mail = Assert.Single(game.State.SentMails);
				Assert.Equal((Email, Password), (mail.Email, mail.Password));
				// The warning stays up a few seconds; after it the forgot popup is gone too.
				game.Do("wait 4");
				Assert.Null(game.Find("Popup_Forgot(Clone)"));
			}
		}

		[Theory]
		[InlineData(null, "Enter your e-mail and password.")]
		[InlineData("ann.example.com", "This is not an e-mail address.")]
		[InlineData("bob@example.com", "No account has this e-mail.")]
		public void J4_ForgotPasswordRefusals(string email, string guide)
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);
				game.LogOut();

				Forgot(game, email);

				Assert.Equal(guide, Warning(game));
				Assert.Empty(game.State.SentMails);
			}
		}

		[Fact]
		public void J5_LogOutAfterACancelClearsTheCredentials()
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);

				// Cancel must keep the credentials and the Play button; only the later confirmed
				// logout clears them.
				game.Do("click Button_EmailLogout(Clone)", "click Button_LogoutCancel");
				Assert.NotEqual("", PlayerPrefs.GetString("e-mail"));
				Assert.Contains("Button_Play(Clone)", game.Controls());

				game.LogOut();
				Assert.Equal("", PlayerPrefs.GetString("e-mail"));
				Assert.Equal("", PlayerPrefs.GetString("password"));
				string[] controls = game.Controls();
				Assert.Contains("Button_EmailLogin(Clone)", controls);
				Assert.Contains("Button_SignUp(Clone)", controls);
				Assert.DoesNotContain("Button_Play(Clone)", controls);
			}
		}

		[Fact]
		public void J6_FacebookSignInRefusedLeavesTheTitleLoggedOut()
		{
			using (Harness game = new Harness())
			{
				game.Title();

				// The refused Facebook sign-in must leave no dayId, no server account and the
				// logged-out title buttons.
				game.Do("click Button_FacebookLogin(Clone)", "wait 1");

				Assert.True(string.IsNullOrEmpty(game.Get<UID_Info>("UID").dayId));
				Assert.Empty(game.State.Accounts);
				string[] controls = game.Controls();
				Assert.Contains("Button_FacebookLogin(Clone)", controls);
				Assert.Contains("Button_SignUp(Clone)", controls);
				Assert.DoesNotContain("Button_FacebookLogout(Clone)", controls);
			}
		}

		[Fact]
		public void J7_NicknameThenPlayLoadsTheIslandWithTheUidKept()
		{
			using (Harness game = new Harness())
			{
				Account account = game.SignUpAndLogin(Email, Password);
				UID_Info uid = game.Get<UID_Info>("UID");

				// Play names the account "Ann" and loads the island scene.
				game.Play("Ann");

				Assert.Equal("Ann", account.Nickname);
				Assert.Equal("Level", Application.loadedLevelName);
				// The same UID object must survive the scene change from Logo to Level and carry
				// the dayId and nickname.
				Assert.Same(uid, game.Get<UID_Info>("UID"));
				Assert.Equal(account.DayId.ToString(), uid.dayId);
				Assert.Equal("Ann", uid.Nickname);
				Assert.Null(game.Find("LogoMain"));
			}
		}

		[Theory]
		[InlineData("", "Choose a nickname")]
		[InlineData("Bob", "This nickname is taken.")]
		public void J7_NicknameRefusals(string nickname, string guide)
		{
			using (Harness game = new Harness())
			{
				// A server-only account takes the nickname "Bob" before sign-up, so the second
				// case hits the taken check.
				game.State.NewAccount().Nickname = "Bob";
				Account account = game.SignUpAndLogin(Email, Password);

				game.Do("click Button_Play(Clone)", "type Panel_Nickname " + nickname, "click Button_NicknameOK(Clone)", "wait 1");

				// A refused nickname keeps the player on the Logo scene, and the account stays
				// without one.
				Assert.Equal("Logo", Application.loadedLevelName);
				Assert.Null(account.Nickname);
				Assert.Equal(guide, game.Get<SpriteText>("Text_InputNickNameGuide").Text);
			}
		}

		[Fact]
		public void J8_DropOutDeletesTheAccountAndLogsOut()
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);

				// Deletion takes two steps: the password opens a confirmation question, and only
				// its check button deletes the account.
				DropOutWith(game, Password);
				Assert.Equal("Really delete your account?", game.Get<SpriteText>("Text_DropOutGuide").Text);
				game.Do("click Button_DropOutCheck", "wait 1");
				Assert.Equal("Your account was deleted. Goodbye.", game.Get<SpriteText>("Text_DropOutGuide").Text);
				Assert.Empty(game.State.Accounts);

				// After deletion the logout OK clears the saved e-mail and brings back the sign-up
				// button.
				game.Do("click Button_DropOutOk", "click Button_LogoutOK");
				Assert.Equal("", PlayerPrefs.GetString("e-mail"));
				Assert.Contains("Button_SignUp(Clone)", game.Controls());
			}
		}

		[Theory]
		[InlineData("", "Enter your password.")]
		[InlineData("wrong99", "Wrong password.")]
		public void J8_DropOutRefusals(string password, string guide)
		{
			using (Harness game = new Harness())
			{
				game.SignUpAndLogin(Email, Password);

				// A refused password shows its guide and never opens the confirmation, so the
				// account stays.
				DropOutWith(game, password);

				Assert.Equal(guide, game.Get<SpriteText>("Text_DropOutInputGuide").Text);
				Assert.Single(game.State.Accounts);
				Assert.DoesNotContain("Button_DropOutCheck", game.Controls());
			}
		}

		[Fact]
		public void J9_TermsAndCreditsOpenAndClose()
		{
			using (Harness game = new Harness())
			{
				// The country is set before game.Start, and the title is reached again so the
				// sign-up is built for it.
				game.Country = "KOR";	// the terms are offered on the Korean sign-up only
				game.Start();
				game.Title();

				game.Do("click Button_SignUp(Clone)", "click Button_DetailSignUp(Clone)");
				Assert.NotNull(game.Find("Popup_Provision(Clone)"));
				game.Do("click Button_ProvisionOk");
				Assert.Null(game.Find("Popup_Provision(Clone)"));

				// Back returns from the sign-up popup to the title, where the credit button is.
				game.Do("click Button_Back(Clone)", "click Button_Credit(Clone)");
				Assert.NotNull(game.Find("Popup_Credit(Clone)"));
				game.Do("click Button_CreditClose(Clone)");
				Assert.Null(game.Find("Popup_Credit(Clone)"));
			}
		}

		[Fact]
		public void J9_SoundTurnedOffStaysOffAfterARestart()
		{
			using (Harness game = new Harness())
			{
				game.Title();

				// The Sound_On button turns sound off: it saves Sound as 1 and pauses the
				// AudioListener.
				game.Do("click Button_Setting(Clone)", "click Button_Sound_On(Clone)");
				Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
				Assert.True(AudioListener.pause);

				// Resetting the pause by hand means that on restart only the saved Sound pref can
				// pause it again, and the settings then show the Sound_Off button.
				AudioListener.pause = false;	// as a new process starts
				game.Start();
				game.Title();
				Assert.True(AudioListener.pause);
				game.Do("click Button_Setting(Clone)");
				Assert.Contains("Button_Sound_Off(Clone)", game.Controls());
			}
		}

		// ---- steps

		// The guide text LogoMain shows for a few seconds.
		static string Warning(Harness game)
		{
			// The warning text must be read soon after the action, since it is shown only for a
			// few seconds.
			return game.Get<SpriteText>("Text_Warning(Clone)").Text;
		}

		static string Decrypt(Harness game, string aes)
		{
			// The key comes from the LogoMain object, so this is called while the title scene is
			// loaded.
			return CryptUtil.AESDecryptString(aes, game.Get<LogoMain>("LogoMain").GetHashKey());
		}

		// From the login popup to the forgot-password popup, the e-mail typed (null: left as it came up) and sent.
		static void Forgot(Harness game, string email)
		{
			game.Do("click Button_EmailLogin(Clone)", "click Button_Forgot(Clone)");
			// With null the field keeps the text the popup came up with, which the refusal test
			// expects to be treated as no e-mail.
			if (email != null) game.Do("type TextField_EMail(Clone) " + email);
			game.Do("click Button_ForgotOk(Clone)", "wait 1");
		}

		// The account deletion window opened and the password typed and sent.
		static void DropOutWith(Harness game, string password)
		{
			// The password is typed even when empty, so the empty case sends an empty field.
			game.Do("click Button_DropOut(Clone)", "type TextField_DropOutInput " + password, "click Button_DropOutOk", "wait 1");
		}
	}
}
