// Stand-in for Game Center, reached through Unity's Social API (a sign-in service): the local
// player signs in at once unless a test makes the sign-in refuse; leaderboards and achievements
// are only printed.
using System;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated;

		/// <summary>Set by a test to make the next sign-in fail.</summary>
		public bool refusesSignIn;

		public void Authenticate (Action<bool> callback)
		{
			authenticated = !refusesSignIn;
			Console.WriteLine ("[Social] sign-in " + (authenticated ? "accepted" : "refused"));
			callback (authenticated);
		}
	}

	public class Leaderboard
	{
		public string id;
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser ();

		public static Leaderboard CreateLeaderboard ()
		{
			return new Leaderboard ();
		}

		public static void ShowLeaderboardUI ()
		{
			Console.WriteLine ("[Social] leaderboard UI shown");
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine ("[Social] achievement " + achievementID + " progress " + progress);
			callback (localUser.authenticated);
		}
	}
}
