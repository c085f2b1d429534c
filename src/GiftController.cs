/*
 * Runs the gift pop-up, which is unlocked by touchdowns. Counters kept in ObscuredPrefs decide
 * when a gift is due. Opening a gift, either directly or after a rewarded video, picks a skin,
 * unlocks it and sets the next target. The pop-up moves through states driven by public calls:
 * ShowGiftPopUp shows either the touchdowns still needed or the video prompt, ShowOpenGift arms
 * the gift, and ShowReward grants it. nextGift mirrors the stored "nextGiftRemaining" and is
 * refreshed by CalculateNextGiftRemaining before each check.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

using CodeStage.AntiCheat.ObscuredTypes;

public class GiftController : MonoBehaviour
{

	public Image giftIconFlag;
	public GameObject giftFlag;
	public GameObject giftPopUp;
	public GameObject textNext;
	public GameObject textVideo;
	public GameObject textOpenGift;
	public GameObject textReward;
	public GameObject textRewardNewBadge;
	public PlayerSpawnerScript playerSpawner;
	public SkinsUnlockChecker skinChecker;
	public NewSkinMenuButton newSkinMenuButton;
	public GameObject noAdError;

	public GameObject giftConfetti;
	public GameObject reward;
	public GameObject giftBottom;
	public GameObject gift;

	private Button giftButton;

	public Image giftSprite;
	public Sprite[] giftSprites;
	public Sprite[] giftSpritesButton;

	public Image rewardSprite;
	public GameObject particles;
	public GameObject boom;
	public GameObject particleSparcle;

	/// <summary>
	/// Touchdowns still needed before the next gift; zero or below means a gift is available.
	/// </summary>
	public int nextGift;

	/// <summary>
	/// Display labels indexed by rewardID; rewardID only takes values 1 to 38, so the first and
	/// last labels are never shown.
	/// </summary>
	string[] names = {
		"TEAM BLUE",
		"TEAM GREEN",
		"TEAM VIOLET",
		"ST LOUIS",
		"PITTSBURGH",
		"ATLANTA",
		"MINNEAPOLIS",
		"NEW ORLEANS",
		"SEATTLE",
		"HUSTON",
		"DENVER",
		"NASHVILLE",
		"DALLAS",
		"MIAMI",
		"BOSTON",
		"OAKLAND",
		"SAN FRANCISCO",

		"CHICAGO",
		"INDIANAPOLIS",
		"KANSAS",
		"PHOENIX",
		"CINCINNATI",
		"GREEN BAY",
		"NEW YORK",
		"PHILADELPHIA",
		"TAMPA BAY",
		"DETROIT",
		"BUFFALO",
		"CHARLOTTE",
		"JACKSONVILLE",
		"BALTIMORE",
		"WASHINGTON",
		"SAN DIEGO",
		"CLEVELAND",
		"NEW YORK",

		"MR. DEVIL",
		"THE REBEL",
		"TOUCHDOWN HERO",
		"LEFT SHARK",
		"UNLOCK ALL"
	};

	/// <summary>
	/// Skin indices 0 to 38; an index is locked while its ObscuredPrefs bool, keyed by the index
	/// string, is false.
	/// </summary>
	List<int> lockedSkins;
	List<int> allSkins;

	/// <summary>
	/// Index into allSkins, names and playerSpawner.pooledTypes for the gift being opened; set by
	/// RandomizeReward and read by ShowReward.
	/// </summary>
	int rewardID;

	// Use this for initialization
	void Awake ()
	{

	}

	void Start ()
	{
		// Setup is skipped on a level restart, so the lists and giftButton are only built on a
		// fresh load.
		if (!AppSettings.IsLevelRestarted) {
		
			HideGiftPopUp ();

			lockedSkins = new List<int> ();
			allSkins = new List<int> ();

			// The lists must be filled before the lockedSkins.Count check below.
			FillSkinsLists ();

			CalculateNextGiftRemaining ();

			Debug.Log ("Total     tds = " + ObscuredPrefs.GetInt ("total"));

			Debug.Log ("Last gift tds = " + ObscuredPrefs.GetInt ("lastGiftTDs"));

			Debug.Log ("Next gift tds = " + ObscuredPrefs.GetInt ("nextGiftTDs"));

			Debug.Log ("remaining tds = " + ObscuredPrefs.GetInt ("nextGiftRemaining"));

			Debug.Log ("gifts openned = " + ObscuredPrefs.GetInt ("giftsOpenned"));

			// With the unlock-all purchase the flag stays hidden; otherwise it shows unless every
			// skin is already unlocked.
			if (!ObscuredPrefs.GetBool ("unlock_all")) {
		
				EnableFlag ();

				if (lockedSkins.Count == 0) {
			
					DisableFlag ();
				}
			} else {
		
				DisableFlag ();

				Debug.Log ("Disabling flag");
			}

			giftButton = gift.GetComponent<Button> ();
		}
	}

	void CalculateNextGiftRemaining ()
	{

		// Remaining is the target minus the current total: a target of 17 with 12 touchdowns
		// stored gives 5, and a negative result means the target was passed.
		ObscuredPrefs.SetInt ("nextGiftRemaining", ObscuredPrefs.GetInt ("nextGiftTDs") - ObscuredPrefs.GetInt ("total"));

		nextGift = ObscuredPrefs.GetInt ("nextGiftRemaining");
	}

	// Update is called once per frame
	void Update ()
	{

		if (AppSettings.WatchedRewardedGift) {

			// Clearing the flag before opening makes each raised flag open the gift only once.
			AppSettings.WatchedRewardedGift = false;

			ShowOpenGift ();
		}
	}

	void FillSkinsLists ()
	{

		// 39 skins, indices 0 to 38, matching the range RandomizeReward draws from.
		for (int i = 0; i < 39; i++) {

			allSkins.Add (i);

			if (!ObscuredPrefs.GetBool (i.ToString ())) {

				lockedSkins.Add (i);
			}
		}
	}

	void RandomizeGiftSprite ()
	{
		// The pop-up's gift image is always reset; only the menu flag icon and its pulse depend on
		// nextGift, and at zero or below the icon is left as it was.
		giftSprite.sprite = giftSprites [0];

		if (nextGift > 0) {

			Debug.Log ("next gift in more than 0 tds");

			giftIconFlag.sprite = giftSpritesButton [1];

			giftFlag.GetComponent<TweenPulseLight> ().enabled = false;

		} else {

			giftFlag.GetComponent<TweenPulseLight> ().enabled = true;
		}
	}

	public void RandomizeReward ()
	{

		bool cond = false;

		int giftsOpenned = ObscuredPrefs.GetInt ("giftsOpenned");

		if (giftsOpenned == 0) {

			// The first gift is always skin 38.
			rewardID = 38;

			return;

		} else if (giftsOpenned <= 3) {

			// Gifts two to four redraw until they land on a skin whose unlocked flag is false.
			while (cond == false) {

				rewardID = UnityEngine.Random.Range (0, allSkins.Count);

				// Range excludes allSkins.Count, giving 0 to 38; 0 is remapped to 38, so skin 0 is
				// never a reward and 38 is twice as likely as the others.
				if (rewardID == 0) {
			
					rewardID = allSkins.Count - 1;
				}

				if (ObscuredPrefs.GetBool (rewardID.ToString ())) {

					cond = false;
				} else {

					cond = true;
				}
			}

		} else {

			// From the fifth gift on, the draw ignores ownership, so a duplicate can come up and
			// ShowReward then hides the new badge.
			rewardID = UnityEngine.Random.Range (0, allSkins.Count);

			if (rewardID == 0) {
			
				rewardID = allSkins.Count - 1;
			}
		}

		Debug.Log ("RANDOMIZED REWARD:  " + allSkins [rewardID]);
	}


	public void ShowOpenGift ()
	{
		// ANIMATIONS
		gift.GetComponent<Animator> ().enabled = true;

		reward.SetActive (true);
		
		particles.SetActive (false);
		
		textNext.SetActive (false);
		textVideo.SetActive (false);
		textOpenGift.SetActive (true);
		textReward.SetActive (false);

		RandomizeReward ();

		// Re-enables the gift button that ShowGiftPopUp disabled, so the gift can now be tapped.
		giftButton.interactable = true;
	}

	public void ShowReward ()
	{

		textNext.SetActive (false);
		textVideo.SetActive (false);
		textOpenGift.SetActive (false);
		textReward.SetActive (true);

		particles.SetActive (true);
		
		giftConfetti.SetActive (true);

		SoundManagerScript.GetInstance ().PlayGiftOpen ();

		// The burst effect is hidden after 0.35 s and the confetti after 3 s.
		Invoke ("DisableBoom", 0.35f);

		Invoke ("DisableConfetti", 3.0f);

		// The counter is raised before the schedule below, so the first opened gift reads as 1.
		ObscuredPrefs.SetInt ("giftsOpenned", ObscuredPrefs.GetInt ("giftsOpenned") + 1);

		int nextGiftValue;

		// The gap to the next gift grows from 5 to 15 to 30, then stays at 50; opening the second
		// gift at a total of 40 sets the next target to 55.
		if (ObscuredPrefs.GetInt ("giftsOpenned") == 1) {
		
			nextGiftValue = 5;

		} else if (ObscuredPrefs.GetInt ("giftsOpenned") == 2) {
		
			nextGiftValue = 15;

		} else if (ObscuredPrefs.GetInt ("giftsOpenned") == 3) {
		
			nextGiftValue = 30;

		} else {
		
			nextGiftValue = 50;
		}

		ObscuredPrefs.SetInt ("nextGiftTDs", ObscuredPrefs.GetInt ("total") + nextGiftValue);

		// The new badge is decided before the unlock is written; checking afterwards would always
		// find the skin owned.
		if (!ObscuredPrefs.GetBool (allSkins [rewardID].ToString ())) {

			textRewardNewBadge.SetActive (true);

			Debug.Log ("new skin, yay!");
	
		} else {

			textRewardNewBadge.SetActive (false);

		}

		ObscuredPrefs.SetBool (allSkins [rewardID].ToString (), true);

		Debug.Log ("unlocking character ID: " + rewardID);

		Debug.Log("actual skin before = "+playerSpawner.actualPlayer);
		// Set one below the reward before ShowNext is called; the stored current skin is then read
		// from AppSettings.ActualPlayerSkin.
		playerSpawner.actualPlayer = allSkins [rewardID] - 1;
		playerSpawner.ShowNext();
		ObscuredPrefs.SetInt ("currentSkin", AppSettings.ActualPlayerSkin);
		Debug.Log("actual skin after = "+playerSpawner.actualPlayer);
		rewardSprite.sprite = playerSpawner.pooledTypes [rewardID].GetComponent<SpriteRenderer> ().sprite;

		giftSprite.gameObject.SetActive (false);
		textOpenGift.SetActive (false);
		textReward.SetActive (true);

		textReward.GetComponent<Text> ().text = names [rewardID];
	}

	// BUTTON
	public void ShowVideoAdButton ()
	{

		// With the ad-free purchase the video is skipped; otherwise Vungle is tried first, then
		// Unity Ads, and the error shows when neither is ready.
		if (ObscuredPrefs.GetBool ("no_ads")) {

			ShowOpenGift ();

		} else {

			if (Vungle.isAdvertAvailable ()) {
			
				// The ad starts after a 0.15 s delay through Invoke.
				Invoke ("ShowRewardAdVungle", 0.15f);

			} else if (UnityAdsHelper.isReady (null)) {

				Invoke ("ShowRewardAdUnity", 0.15f);

			} else {

				ShowError ();

				Debug.Log ("NO VUNGLE or UNITY AD GIFT");
			}
		}
	}

	void ShowRewardAdUnity ()
	{

		Debug.Log ("Show UNITY reward video GIFT");

		UnityAdsHelper.ShowAdRewarded ();
	}

	void ShowRewardAdVungle ()
	{

		Debug.Log ("Show VUNGLE reward video GIFT");

		Vungle.playAd (true, "gift");
	}

	// MAIN MENU

	public void EnableFlag ()
	{

		giftFlag.SetActive (true);

		RandomizeGiftSprite ();
	}

	public void DisableFlag ()
	{

		giftFlag.SetActive (false);
	}

	public void ShowGiftPopUp ()
	{
		// HideGiftPopUp clears this flag 0.5 s after the pop-up closes.
		AppSettings.IsInGift = true;

		HideError ();

		
		giftConfetti.SetActive (false);

		reward.SetActive (false);

		giftPopUp.SetActive (true);

		gift.GetComponent<Animator> ().enabled = false;
		
		// Recomputed here because the touchdown total may have changed since Start.
		CalculateNextGiftRemaining ();

		if (nextGift > 0) {

			reward.SetActive (false);
			textNext.SetActive (true);
			textVideo.SetActive (false);
			textOpenGift.SetActive (false);
			textReward.SetActive (false);
			giftSprite.gameObject.SetActive (false);

		} else {

			reward.SetActive (true);
			textVideo.SetActive (true);
			textNext.SetActive (false);
			textOpenGift.SetActive (false);
			textReward.SetActive (false);
			giftSprite.gameObject.SetActive (true);

			// Stays off until ShowOpenGift enables it.
			giftButton.interactable = false;

			// no ads default from last gift
			if (ObscuredPrefs.GetBool ("no_ads")) {

				ShowOpenGift ();
			}
		}

		particles.SetActive (false);
		boom.SetActive (false);
	}

	public void HideGiftPopUp ()
	{

		giftConfetti.SetActive (false);

		gift.GetComponent<Animator> ().enabled = false;

		CalculateNextGiftRemaining ();

		RandomizeGiftSprite ();

		reward.SetActive (false);

		giftPopUp.SetActive (false);

		boom.SetActive (false);

		DeactivateParticles ();

		HideError ();

		Invoke ("DisableIsInGift", 0.5f);
	}

	public void ShowError ()
	{
		// The error and the sparkle particles are always toggled in opposite directions.
		noAdError.SetActive (true);
		particleSparcle.SetActive (false);
	}

	public void HideError ()
	{

		noAdError.SetActive (false);
		particleSparcle.SetActive (true);
	}

	void DisableIsInGift ()
	{

		AppSettings.IsInGift = false;
	}

	void DeactivateParticles ()
	{

		particles.SetActive (false);
	}

	void DisableBoom ()
	{

		boom.SetActive (false);
	}

	void DisableConfetti ()
	{

		giftConfetti.SetActive (false);
	}
}
