// Stand-in for UnityEngine.Application: scene loads (done by Runtime at the end of the frame), URL opening and quitting.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isPlaying { get { return true; } }

		public static void LoadLevel(string name)
		{
			Runtime.RequestLoad(name, null);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			var op = new AsyncOperation();
			Runtime.RequestLoad(levelName, op);
			return op;
		}

		// Nothing is opened: Runtime.LastOpenedUrl records it.
		public static void OpenURL(string url)
		{
			Runtime.LastOpenedUrl = url;
		}

		public static void Quit()
		{
			Runtime.HasQuit = true;
		}
	}
}
