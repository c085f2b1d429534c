/*
 * Tests of the skin shop's pages: opening the shop, paging with the Foreward and Back arrows
 * around a ring from 0 to 39, the page of skin 37 that a like unlocks, and the texts and buttons
 * each page shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : MenuTest
{
	// Page 39 blocks the back arrow, so skins 37 and 38 are reached going forward from 0.
	static void Forward (int pages)
	{
		Run (Enumerable.Repeat ("click Foreward", pages).ToArray ());
	}

	[Fact]
	public void ShopShowsScoresPagesAndWraps ()
	{
		// Skin 1 is owned and skin 2 is marked as new, so the shop button carries the new-skin
		// badge.
		Start ("best=4", "total=20", "1=true", "newSkin=2");
		Run ("click ShopButton");
		Assert.Equal ("4", TextOf ("Best"));
		Assert.Equal ("20", TextOf ("Total"));
		Assert.True (Shown ("NewSkinOnButton"));

		Run ("click Foreward");
		Assert.Equal ("UNLOCKED", TextOf ("Info"));
		Assert.True (Shown ("Select"));

		Run ("click Foreward");
		Assert.Equal ("TEAM VIOLET", TextOf ("Name"));
		Assert.Equal ("SCORE 2 TOUCHDOWNS", TextOf ("Info"));
		Assert.True (Shown ("SelectBlocked"));
		// Visiting the new skin's page clears newSkin and the badge.
		Assert.Equal (0, Pref ("newSkin"));
		Assert.False (Shown ("NewSkinOnButton"));

		Run ("click Back", "click Back", "click Back");
		// Three steps back from page 2 pass 1 and 0 and wrap to 39, the page with restore and
		// unlock-all.
		Assert.Equal (39, AppSettings.ActualPlayerSkin);
		Assert.True (Shown ("RestoreFlag"));
		Assert.True (Shown ("Unlock"));
		Assert.True (Shown ("BackBlocked"));
		Run ("click Foreward");
		Assert.Equal (0, AppSettings.ActualPlayerSkin);
	}

	[Fact]
	public void LikeSavesOpensThePageAndUnlocksTheHero ()
	{
		Start ();
		Run ("click ShopButton");
		Forward (37);
		Assert.True (Shown ("Like"));
		Run ("click Like", "wait 0.2");
		Assert.True (Owned ("liked"));
		Assert.Contains ("[URL]", Output);
		// The like is saved and the page opened at once, but skin 37 is granted only after the
		// further 2 s wait.
		Assert.False (Owned ("37"));
		Run ("wait 2");
		Assert.True (Owned ("37"));
		Assert.True (Shown ("Select"));
		Assert.False (Shown ("Like"));
	}

	[Fact]
	public void LikeWithoutInternetShowsTheError ()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		Start ();
		Run ("click ShopButton");
		Forward (37);
		// Without internet the like is not saved, and an error shows instead.
		Run ("click Like", "wait 2.5");
		Assert.True (Shown ("LikeError"));
		Assert.False (Owned ("liked"));
		Run ("click CloseLikeError");
		Assert.False (Shown ("LikeError"));
	}

	[Fact]
	public void PagesThatDifferFromTheOthers ()
	{
		// Skin 37 owned: select without its blocked twin; skin 38 keeps its goal text.
		Start ("37=true", "38=true");
		Run ("click ShopButton");
		Forward (38);
		Assert.Equal ("LEFT SHARK", TextOf ("Name"));
		Assert.Equal ("GRHAAAARGH!", TextOf ("Info"));
		Assert.True (Shown ("ForewardBlocked"));
		Run ("click Back");
		Assert.Equal ("UNLOCKED", TextOf ("Info"));
		Assert.True (Shown ("Select"));
		Assert.False (Shown ("Like"));

		// An id out of range only opens both arrows; the page stays as it was.
		Run ("set ActualPlayerSkin 45");
		Assert.True (Shown ("Back"));
		Assert.True (Shown ("Foreward"));
		// Page 37, reached by the Back click, is still on show.
		Assert.Equal ("TOUCHDOWN HERO", TextOf ("Name"));

		// With everything bought, the back arrow of skin 0 is blocked.
		Start ("unlock_all=true");
		Run ("click ShopButton");
		Assert.True (Shown ("BackBlocked"));
	}
}
