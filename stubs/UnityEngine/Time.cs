// Stand-in for UnityEngine.Time: the game clock that Runtime.Frame advances by Runtime.FrameTime.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }	// the loop's own clock too, so waits follow the frames
		public static int frameCount { get { return Runtime.frameCount; } }
	}
}
