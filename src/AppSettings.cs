using UnityEngine;

/// <summary>
/// Game state shared between the scripts; the play screens write most of it.
/// </summary>
public static class AppSettings
{

	public static bool IsGameStarted;
	public static bool IsLevelRestarted;
	public static bool WatchedRewardedGift;
	public static bool IsInGift;
	public static bool HideRemoveAds;

	public static int ActualPlayerSkin;

	// The last score; IOSShare drops any fraction when it shares it.
	public static float Level;
}
