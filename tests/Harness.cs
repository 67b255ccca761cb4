// Starts the server stand-in on a free loopback port and the host against it, as the program joins them.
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
			Host = HostSession.Start(Url, "ENG", "1.0.0", PrefsFile);
			return Host;
		}

		public string Do(params string[] commands)
		{
			string output = "";
			foreach (string command in commands) output += Host.Do(command);
			return output;
		}

		public GameObject Find(string name) { return Host.Find(name); }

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
		}
	}
}
