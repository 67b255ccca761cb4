// The program's start: reads the settings, starts the title scene and runs the commands read from standard input.
//   dotnet run --project host -- [--server URL] [--country ENG] [--version V] [--prefs FILE] < commands.txt
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string server = HostSession.DefaultServer, country = "ENG", version = HostSession.DefaultVersion, prefs = "player.prefs";
			for (int i = 0; i < args.Length; i++)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i])
				{
					case "--server": server = value; break;
					case "--country": country = value; break;
					case "--version": version = value; break;
					case "--prefs": prefs = value; break;
					default:
						Console.Error.WriteLine("usage: Host [--server URL] [--country ENG] [--version V] [--prefs FILE]");
						Console.Error.WriteLine("commands on standard input, one a line: click NAME | press NAME | release NAME | type NAME TEXT | tap NAME"
							+ " | drag NAME TARGET (press on NAME, move to TARGET, release) | drag DX DY | pinch PIXELS | open PATH | wait SECONDS | show | prefs | quit");
						return 2;
				}
				if (value == null)
				{
					Console.Error.WriteLine(args[i] + " needs a value");
					return 2;
				}
				i++;
			}

			HostSession session = HostSession.Start(server, country, version, prefs);
			Console.Write(session.StartOutput);
			string line;
			while (!session.Ended && (line = Console.ReadLine()) != null)
				Console.Write(session.Do(line));
			return 0;
		}
	}
}
