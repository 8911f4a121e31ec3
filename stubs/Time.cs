// Stand-in for Unity: the game's clock, in seconds, which the engine's part moves on.
namespace UnityEngine
{
	public static class Time
	{
		// Seconds since the app started
		public static float time;
	}
}
