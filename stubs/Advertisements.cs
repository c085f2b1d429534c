// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: a test ad is always ready
// unless a test says otherwise, and it finishes at once when shown.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Set by a test to have no ad ready.</summary>
		public static bool testAdReady = true;

		public static bool IsReady (string placementId)
		{
			return testAdReady;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("[Ads] test ad " + placementId + " shown to the end");
			options.resultCallback (ShowResult.Finished);
		}
	}
}
