/*
 * Tests of the menu's other buttons and pop-ups: sound, sign-in, share, achievements, the error
 * and restore pop-ups, platform objects and gizmos. Each test launches with empty prefs and checks
 * sprites, visibility, prefs and the lines the game writes to the captured console output.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuButtonTests : MenuTest
{
	/// <summary>
	/// Reads the name of the sprite on the object's Image, which the sound button swaps between its
	/// on and off states.
	/// </summary>
	static string SpriteOf (string name)
	{
		return MenuScene.Find (name).GetComponent<Image> ().sprite.name;
	}

	[Fact]
	public void SoundButtonMutesUnmutesAndHidesInPlay ()
	{
		Start ();
		Assert.Equal ("sound on", SpriteOf ("Sound"));
		Run ("click Sound");
		Assert.True (SoundManagerScript.GetInstance ().muted);
		Assert.Equal ("sound off", SpriteOf ("Sound"));
		Run ("click Sound");
		// Unmuting stores true under the sound pref.
		Assert.True (Owned ("sound"));
		Assert.Equal ("sound on", SpriteOf ("Sound"));
		Run ("set IsGameStarted true");
		Assert.False (Shown ("Sound"));
	}

	[Fact]
	public void SignInShowsTheLeaderboardUnlessRefused ()
	{
		Start ();
		Assert.Contains ("[Social] leaderboard UI shown", Output);

		Social.localUser = new LocalUser { refusesSignIn = true };
		// Only the output of the second launch is searched for the leaderboard line, because the
		// first launch already wrote it.
		int before = Output.Length;
		Start ();
		Assert.DoesNotContain ("leaderboard UI shown", Output.Substring (before));
		Assert.Contains ("Failed to authenticate", Output);
	}

	[Fact]
	public void ShareWritesTheScreenshotAndSharesTheScore ()
	{
		Start ();
		// A level of 4.7 is shared as a score of 4.
		Run ("set Level 4.7", "click Share", "wait 0.2");
		// The data folder is fresh for each test, so exactly one png must be the screenshot just
		// written.
		string png = Assert.Single (Directory.GetFiles (DataPath, "*.png"));
		Assert.Contains ("Just scored 4 in", Output);
		Assert.Contains ("with a " + new FileInfo (png).Length + " byte image", Output);
	}

	[Fact]
	public void AchievementsButtonHidesOncePlayStarts ()
	{
		Start ();
		Assert.True (Shown ("Achievements"));
		Run ("set IsGameStarted true");
		Assert.False (Shown ("Achievements"));
	}

	[Fact]
	public void ErrorAndRestorePopUpsShowAndHide ()
	{
		Start ();
		MenuScene.Find ("NoInternetError").GetComponent<NoInternetError> ().ShowError ();
		Assert.True (Shown ("InternetErrorPopUp"));
		Assert.True (Shown ("InternetErrorPopUpGameOver"));
		// One close button hides both error pop-ups.
		Run ("click CloseInternetErrorGameOver");
		Assert.False (Shown ("InternetErrorPopUp"));
		Assert.False (Shown ("InternetErrorPopUpGameOver"));

		RestorePopUp restore = MenuScene.Find ("RestoreFlag").GetComponent<RestorePopUp> ();
		restore.ShowPopUp ();
		Assert.True (restore.popUp.activeSelf);
		restore.HidePopUp ();
		Assert.False (restore.popUp.activeSelf);
	}

	[Fact]
	public void PlatformObjectsAfterLoad ()
	{
		Start ();
		Assert.True (Shown ("DisableForAndroid"));
		Assert.True (Shown ("DisableForIOS"));
	}

	[Fact]
	public void GizmosOutlineTheCameraAndColliders ()
	{
		Start ();
		Run ("gizmos");
		// The expected lines are matched as whole strings, so any change to the vector or colour
		// format breaks them.
		Assert.Contains ("[Gizmos] wire cube at (0, 0, 0) size (12.5, 20, 0) RGBA(0, 1, 1, 1)", Output);
		Assert.Contains ("[Gizmos] wire cube at (0, -9, 0) size (12.5, 1, 0) RGBA(0, 0, 1, 1)", Output);
		Assert.Contains ("[Gizmos] wire sphere at (0, 0, 0) radius 0.5 RGBA(1, 0, 0, 1)", Output);
	}
}
