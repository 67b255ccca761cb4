// Starts the server stand-in on a free loopback port and the host against it, as the program joins them.
extern alias server;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Host;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public sealed class Harness : IDisposable
	{
		public readonly WebApplication Server;
		public readonly string Url;
		public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");
		public HostSession Host;
		// The country of the next Start (the constructor's start is "ENG").
		public string Country = "ENG";

		public Harness(string latestVersion = null, string notice = null)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			Server = ServerApp.Start(Url.TrimEnd('/'), latestVersion, notice);
			Start();
		}

		// A (re)start of the program with the same saved settings.
		public HostSession Start()
		{
			Host = HostSession.Start(Url, Country, "1.0.0", PrefsFile);
			return Host;
		}

		// A second player's saved settings on the same server (jobs between two accounts).
		public readonly string OtherPrefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");

		// A (re)start of the program with the given saved settings (PrefsFile or OtherPrefsFile): the engine is one
		// program, so two accounts take turns.
		public HostSession StartAs(string prefsFile)
		{
			Host = HostSession.Start(Url, Country, "1.0.0", prefsFile);
			return Host;
		}

		public string Do(params string[] commands)
		{
			string output = "";
			foreach (string command in commands) output += Host.Do(command);
			return output;
		}

		public GameObject Find(string name) { return Host.Find(name); }

		// What the server stand-in knows.
		public server::State State { get { return (server::State)Server.Services.GetService(typeof(server::State)); } }

		// Waits out the logos and closes the server's notice: the title's buttons are up.
		public string Title()
		{
			return Do("wait 4", "click Button_NoticeClose");
		}

		// From the start: the title, then a new account by e-mail (signing up also logs in). The account on the server.
		public Account SignUpAndLogin(string email, string password)
		{
			Title();
			SignUp(email, password);
			Assert.False(string.IsNullOrEmpty(Get<UID_Info>("UID").dayId), "not signed up as " + email);
			return State.Find(Get<UID_Info>("UID").dayId);
		}

		// The sign-up popup filled in and sent; null leaves a field as it came up.
		public string SignUp(string email, string password)
		{
			string output = Do("click Button_SignUp(Clone)");
			output += Fill(email, password);
			return output + Do("click Button_AssentSignUp(Clone)", "wait 1");
		}

		// The login popup filled in and sent; null leaves a field as it came up.
		public string LogIn(string email, string password)
		{
			string output = Do("click Button_EmailLogin(Clone)");
			output += Fill(email, password);
			return output + Do("click Button_Login(Clone)", "wait 1");
		}

		public string LogOut()
		{
			return Do("click Button_EmailLogout(Clone)", "click Button_LogoutOK");
		}

		string Fill(string email, string password)
		{
			string output = email == null ? "" : Host.Do("type TextField_EMail(Clone) " + email);
			return output + (password == null ? "" : Host.Do("type TextField_Password(Clone) " + password));
		}

		// Logged in, a new account names itself and plays: the island "Level" is loaded and has read user.php.
		public string Play(string nickname)
		{
			return Do("click Button_Play(Clone)", "type Panel_Nickname " + nickname, "click Button_NicknameOK(Clone)", "wait 5");
		}

		// The controls a player can press now, as `show` lists them.
		public string[] Controls()
		{
			foreach (string line in Host.Do("show").Split('\n'))
				if (line.StartsWith("controls: ")) return line.Substring(10).Split(", ");
			return new string[0];
		}

		public T Get<T>(string name) where T : Component
		{
			GameObject go = Find(name);
			Assert.True(go != null, "no object " + name);
			return go.GetComponent<T>();
		}

		public void Dispose()
		{
			Runtime.Reset();
			Server.StopAsync().Wait();
			File.Delete(PrefsFile);
			File.Delete(OtherPrefsFile);
		}
	}
}
