// Stand-in for UnityEngine.Debug: logs go to stderr when the environment variable GAME_LOG is set; errors are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static List<string> Errors = new List<string>();	// every LogError since Runtime.Reset (host-facing)
		static bool echo { get { return Environment.GetEnvironmentVariable("GAME_LOG") != null; } }

		public static void Log(object message)
		{
			if (echo) Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			lock (Errors) Errors.Add(text);
			if (echo) Console.Error.WriteLine("ERROR: " + text);
		}
	}
}
