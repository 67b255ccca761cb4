// The scene builders by scene name: Runtime.LoadScene hands the name of every scene the code loads to Build.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void Build(string name)
		{
			switch (name)
			{
				case "Logo": LogoScene.Build(); break;
				case "Level": LevelScene.Build(); break;
				case "LevelFriend": LevelFriendScene.Build(); break;
				default: Debug.LogError("Level '" + name + "' couldn't be loaded: the host builds no such scene"); break;
			}
		}
	}
}
