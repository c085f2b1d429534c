/*
 * Tests of SkinsUnlockChecker: CheckUnlocks grants skins from the saved goals and marks them in
 * the static isNew array, and newSkin keeps the highest newly granted id. IsNewInShop and
 * ResetIsNew follow which new pages the shop has shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkinTests : MenuTest
{
	[Fact]
	public void CheckUnlocksUnlocksExactlyTheSkinsWhoseGoalsAreMet ()
	{
		Start ("best=4", "total=30", "gamesplayed=12", "5x3=true", "liked=true");
		Menu<SkinsUnlockChecker> ().CheckUnlocks ();
		Assert.Equal (new [] { 1, 2, 3, 4, 7, 24, 37 }, OwnedSkins ());
		Assert.Equal (37, Pref ("newSkin"));
	}

	[Fact]
	public void UnlockAllUnlocksEverySkinButMarksOnlyTheNewOnes ()
	{
		Start ("unlock_all=true", "1=true");
		Menu<SkinsUnlockChecker> ().CheckUnlocks ();
		Assert.Equal (Enumerable.Range (1, 38), OwnedSkins ());
		// Skin 1 was owned before unlock_all, so only the others are marked new.
		Assert.False (SkinsUnlockChecker.isNew [1]);
		Assert.True (SkinsUnlockChecker.isNew [2]);
		Assert.True (SkinsUnlockChecker.isNew [38]);
		Assert.Equal (38, Pref ("newSkin"));
	}

	[Fact]
	public void SeenPagesLeaveTheHighestUnseenAndResetKeepsUnseenMarks ()
	{
		Start ("best=5");
		SkinsUnlockChecker checker = Menu<SkinsUnlockChecker> ();
		checker.CheckUnlocks ();
		// Before any page is seen, the highest new skin is 4.
		Assert.Equal (4, checker.IsNewInShop ());

		// Pages 3 and 4 record that they were seen; pages 1 and 2 never do.
		Run ("click ShopButton", "click Foreward", "click Foreward", "click Foreward", "click Foreward");
		Assert.Equal (2, checker.IsNewInShop ());
		checker.ResetIsNew ();
		// isNew covers ids 0 to 39 here, and only 1 and 2, which were never shown, remain marked.
		Assert.Equal (new [] { 1, 2 }, Enumerable.Range (0, 40).Where (i => SkinsUnlockChecker.isNew [i]));
	}

	[Fact]
	public void AchievementsAreReportedOnlyWhenSignedIn ()
	{
		Start ("best=1");
		Menu<SkinsUnlockChecker> ().CheckUnlocks ();
		Assert.Contains ("[Social] achievement ACHIEVEMENT_ID_1 progress 100", Output);

		Social.localUser = new LocalUser { refusesSignIn = true };
		Start ("best=2");
		Menu<SkinsUnlockChecker> ().CheckUnlocks ();
		// With sign-in refused, no achievement is sent, yet skin 2 is still granted.
		Assert.DoesNotContain ("ACHIEVEMENT_ID_2", Output);
		Assert.True (Owned ("2"));
	}
}
