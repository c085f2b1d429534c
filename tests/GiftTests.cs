/*
 * Tests of the gift flag on the menu: each test starts a fresh launch on a few saved prefs, clicks
 * the flag, the video button or the gift, and then reads texts, button locks, visibility and
 * prefs. The prefs nextGiftTDs and total set how close the gift is, and giftsOpenned picks the
 * step of the schedule and of the skin roll. The no_ads pref or a failing test ad decides whether
 * the gift waits on a rewarded video first.
 */
using System.Linq;
using Xunit;

public class GiftTests : MenuTest
{
	[Fact]
	public void GiftStateAtStart ()
	{
		Start ("nextGiftTDs=27", "total=20");
		Run ("click GiftFlag");
		// 27 next minus 20 total leaves 7 to go, and the light pulses only once the two are equal.
		Assert.Equal ("7", TextOf ("TextNext"));
		Assert.False (MenuScene.Find ("GiftFlag").GetComponent<TweenPulseLight> ().enabled);

		Start ("nextGiftTDs=20", "total=20");
		Assert.True (MenuScene.Find ("GiftFlag").GetComponent<TweenPulseLight> ().enabled);

		Start ("unlock_all=true");
		Assert.False (Shown ("GiftFlag"));
	}

	[Fact]
	public void GiftPopUpShowsNextOrVideoOrOpensWithNoAds ()
	{
		Start ("nextGiftTDs=27", "total=20");
		Run ("click GiftFlag");
		Assert.True (Shown ("TextNext"));
		Assert.False (Shown ("TextVideo"));
		Assert.False (Shown ("VideoButton"));
		Assert.False (Shown ("Gift"));
		Assert.False (Shown ("TextRewardNewBadge"));

		Start ("nextGiftTDs=20", "total=20");
		Run ("click GiftFlag");
		Assert.True (Shown ("TextVideo"));
		Assert.True (Locked ("Gift"));

		Start ("no_ads=true");
		Run ("click GiftFlag");
		Assert.True (Shown ("TextOpenGift"));
		Assert.False (Locked ("Gift"));
	}

	[Fact]
	public void RewardedAdUnlocksTheGiftOrShowsTheError ()
	{
		Start ();
		// With the test ad ready, the rewarded video finishes within the 0.2 s wait, unlocks the
		// gift and leaves WatchedRewardedGift false.
		Run ("click GiftFlag", "click VideoButton", "wait 0.2");
		Assert.False (AppSettings.WatchedRewardedGift);
		Assert.False (Locked ("Gift"));
		Assert.True (Shown ("TextOpenGift"));

		UnityEngine.Advertisements.Advertisement.testAdReady = false;
		Start ();
		Run ("click GiftFlag", "click VideoButton", "wait 0.2");
		Assert.True (Shown ("NoAdError"));
		Assert.True (Locked ("Gift"));
	}

	[Fact]
	public void FirstGiftGivesLeftShark ()
	{
		Start ("total=3");
		Run ("click GiftFlag", "click VideoButton", "wait 1", "click Gift", "click Gift");
		Assert.Equal ("LEFT SHARK", TextOf ("TextReward"));
		Assert.True (Owned ("38"));
		Assert.Equal (38, Pref ("currentSkin"));
		Assert.True (Shown ("Player 38"));
		// 8 is the total of 3 plus a first gap of 5, smaller than the gaps in the theory below.
		Assert.Equal (8, Pref ("nextGiftTDs"));
		Assert.Equal (1, Pref ("giftsOpenned"));
		Assert.True (Shown ("TextRewardNewBadge"));
	}

	[Theory]
	[InlineData (1, 15)]
	[InlineData (2, 30)]
	[InlineData (3, 50)]
	public void NextGiftScheduleGrows (int giftsOpenned, int gap)
	{
		Start ("total=12", "no_ads=true", "giftsOpenned=" + giftsOpenned);
		Run ("click GiftFlag", "click Gift");
		// The gap after opening a gift grows with giftsOpenned, from 15 to 30 to 50, and is added
		// to the current total.
		Assert.Equal (12 + gap, Pref ("nextGiftTDs"));
	}

	[Fact]
	public void EarlyRollsLandOnTheLockedSkinNeverOnTeamBlue ()
	{
		// Skin 0 has no pref, so it counts as locked: only the remap keeps the roll off it.
		Start (AllSkinsBut (5).Concat (new [] { "no_ads=true", "giftsOpenned=2" }).ToArray ());
		Run ("click GiftFlag", "click Gift");
		Assert.Equal ("ATLANTA", TextOf ("TextReward"));
		Assert.Equal (5, Pref ("currentSkin"));
		Assert.True (Shown ("TextRewardNewBadge"));
	}

	[Fact]
	public void LaterRollsMayRepeatAnOwnedSkin ()
	{
		Start (AllSkinsBut (0).Concat (new [] { "no_ads=true", "giftsOpenned=4" }).ToArray ());
		Run ("click GiftFlag", "click Gift");
		Assert.NotEqual ("TEAM BLUE", TextOf ("TextReward"));
		// No new badge shows, so the roll handed out a skin that was already owned.
		Assert.False (Shown ("TextRewardNewBadge"));
	}

	[Fact]
	public void LevelRestartSkipsTheGiftSetUp ()
	{
		// Set after the constructor has reset every AppSettings field, so this launch runs as a
		// restart.
		AppSettings.IsLevelRestarted = true;
		Start ("nextGiftTDs=27", "total=20");
		Assert.DoesNotContain ("Total     tds", Output);
		Assert.Equal (0, Pref ("nextGiftRemaining"));
	}
}
