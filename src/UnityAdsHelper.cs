using UnityEngine;
using UnityEngine.Advertisements;

public static class UnityAdsHelper
{

	const string rewardedPlacement = "rewardedVideo";

	// A null zone asks for the default rewarded placement.
	public static bool isReady (string zone)
	{
		return Advertisement.IsReady (zone ?? rewardedPlacement);
	}

	public static void ShowAdRewarded ()
	{
		Advertisement.Show (rewardedPlacement, new ShowOptions { resultCallback = HandleShowResult });
	}

	static void HandleShowResult (ShowResult result)
	{

		// Only a finished ad earns the gift; GiftController.Update picks the flag up.
		if (result == ShowResult.Finished) {

			AppSettings.WatchedRewardedGift = true;

		} else {

			Debug.Log ("Rewarded ad " + result);
		}
	}
}
