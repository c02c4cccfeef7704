using UnityEngine;

/// <summary>
/// Calls into the game's Android activity: each method calls the activity's method of the same
/// name with the same arguments.
/// </summary>
public class U3dCallAndroid
{
	public static void rateGame()
	{
		CallActivity("rateGame");
	}

	public static void OpenDownload(string package)
	{
		CallActivity("OpenDownload", package);
	}

	public static void ShareOther()
	{
		CallActivity("ShareOther");
	}

	public static void ShowAchievementsRequested(int level)
	{
		CallActivity("ShowAchievementsRequested", level);
	}

	public static void ShowLeaderboardsRequested(int level, int board)
	{
		CallActivity("ShowLeaderboardsRequested", level, board);
	}

	static void CallActivity(string method, params object[] args)
	{
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call(method, args);
	}
}
