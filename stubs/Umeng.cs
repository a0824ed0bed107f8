// Stand-in for the Umeng analytics SDK, a service: each call prints what it was given.
namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			UnityEngine.Debug.Log("Umeng: analytics started, key " + appKey + ", channel " + channelId);
		}
	}

	public static class GA
	{
		public static void StartLevel(string level)
		{
			UnityEngine.Debug.Log("Umeng: level " + level + " started");
		}
	}
}
