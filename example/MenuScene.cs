// The menu scene, as a .unity file would hold it: every script of src/ on named objects, the
// public fields wired as the inspector would, and each object shown or hidden as a player first
// sees it. The art is blank sprites with names.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{

	/// <summary>
	/// Builds the scene and loads it, with dataPath as Application.persistentDataPath.
	/// </summary>
	public static void Load (string dataPath)
	{
		// Set before anything else, because PlayerLoop.Load at the end sends Awake, and
		// SoundManagerScript.Awake already reads and writes ObscuredPrefs, whose file lies in this
		// folder.
		Application.persistentDataPath = dataPath;

		GameObject menu = new GameObject ("Menu");
		// A second root beside Menu, hidden before loading. Wake skips objects that are not active
		// in the hierarchy, so the shop's behaviours get no Awake or OnEnable until ShopButton
		// shows it.
		GameObject shop = new GameObject ("Shop");
		shop.SetActive (false);

		GameObject players = Add ("Players", menu);
		PlayerSpawnerScript spawner = players.AddComponent<PlayerSpawnerScript> ();
		// Forty hidden players give skin ids 0 to 39, which the spawner's modulo by
		// pooledTypes.Length wraps around. For example, ShowPrevious from 0 gives (0 + 40 - 1) %
		// 40 = 39.
		spawner.pooledTypes = Enumerable.Range (0, 40).Select (i => {
			GameObject player = Add ("Player " + i, players, false);
			player.AddComponent<SpriteRenderer> ().sprite = Blank ("skin " + i);
			return player;
		}).ToArray ();

		// These behaviours sit on the Menu root itself, so they run as long as the menu is shown.
		SkinsUnlockChecker skinChecker = menu.AddComponent<SkinsUnlockChecker> ();
		GameCenterController gameCenter = menu.AddComponent<GameCenterController> ();
		CheckInternetConnection internet = menu.AddComponent<CheckInternetConnection> ();
		IAPButtons iap = menu.AddComponent<IAPButtons> ();
		SoundManagerScript sound = menu.AddComponent<SoundManagerScript> ();
		GiftController gift = menu.AddComponent<GiftController> ();
		menu.AddComponent<GameCenterLogin> ();
		gift.playerSpawner = spawner;
		gift.skinChecker = skinChecker;
		skinChecker.spawnerScript = spawner;
		skinChecker.gameCenterController = gameCenter;
		// A child of its own, so that the sound's output line carries the name GiftOpenSound.
		sound.giftOpen = Add ("GiftOpenSound", menu).AddComponent<AudioSource> ();

		// The touchdown gift: the flag, and its popup.
		GameObject giftFlag = Add ("GiftFlag", menu);
		gift.giftFlag = giftFlag;
		// Index 0 is the ready flag, which the flag shows first.
		gift.giftSpritesButton = new [] { Blank ("flag ready"), Blank ("flag waiting") };
		gift.giftIconFlag = giftFlag.AddComponent<Image> ();
		gift.giftIconFlag.sprite = gift.giftSpritesButton [0];
		giftFlag.AddComponent<TweenPulseLight> ();
		giftFlag.AddComponent<Button> ().onClick = gift.ShowGiftPopUp;

		// Only the popup is hidden. Its children are added shown, so they all appear with it,
		// because activeInHierarchy also checks every parent.
		GameObject popUp = Add ("GiftPopUp", menu, false);
		gift.giftPopUp = popUp;
		gift.textNext = AddText ("TextNext", popUp, "").gameObject;
		gift.textNext.AddComponent<GiftNextTDs> ().giftController = gift;
		gift.textVideo = AddText ("TextVideo", popUp, "WATCH A VIDEO TO OPEN").gameObject;
		gift.textOpenGift = AddText ("TextOpenGift", popUp, "TAP TO OPEN").gameObject;
		gift.textReward = AddText ("TextReward", popUp, "").gameObject;
		// A child of the reward text, so the badge can only be seen while the reward is.
		gift.textRewardNewBadge = AddText ("TextRewardNewBadge", gift.textReward, "NEW").gameObject;
		// A child of the video text, so it can be clicked only while that text is shown:
		// Program.Click ignores objects that are not active in the hierarchy.
		AddButton ("VideoButton", gift.textVideo, gift.ShowVideoAdButton);
		gift.gift = AddButton ("Gift", popUp, gift.ShowReward);
		gift.gift.AddComponent<Animator> ();
		gift.giftSprites = new [] { Blank ("gift"), Blank ("gift open") };
		gift.giftSprite = gift.gift.AddComponent<Image> ();
		gift.reward = Add ("Reward", popUp);
		gift.rewardSprite = Add ("RewardImage", gift.reward).AddComponent<Image> ();
		gift.giftConfetti = Add ("Confetti", popUp);
		gift.giftBottom = Add ("GiftBottom", popUp);
		gift.particles = Add ("Particles", popUp);
		gift.boom = Add ("Boom", popUp);
		gift.particleSparcle = Add ("Sparkle", popUp);
		gift.noAdError = AddText ("NoAdError", popUp, "NO VIDEO AVAILABLE").gameObject;
		AddButton ("CloseGift", popUp, gift.HideGiftPopUp);

		// The menu's buttons.
		GameObject soundButton = AddButton ("Sound", menu, null);
		soundButton.AddComponent<Image> ();
		SoundButtonUpdateScript soundUpdate = soundButton.AddComponent<SoundButtonUpdateScript> ();
		soundUpdate.mute = Blank ("sound off");
		soundUpdate.unMute = Blank ("sound on");
		// Wired only now, because the handler belongs to a component that is added after AddButton
		// creates the button.
		soundButton.GetComponent<Button> ().onClick = soundUpdate.OnClick;

		Add ("Achievements", menu).AddComponent<AchievementsButton> ();

		GameObject removeAds = Add ("RemoveAds", menu);
		// Built with Add rather than AddButton, so that one handler can start the purchase first
		// and then disable the button.
		removeAds.AddComponent<RemoveButton> ();
		DisableButtonForFewSeconds disable = removeAds.AddComponent<DisableButtonForFewSeconds> ();
		removeAds.AddComponent<Button> ().onClick = () => {
			iap.RemoveAds ();
			disable.DisableButton ();
		};
		iap.removeAdsButtons = new [] { removeAds };

		// The first SetActive(true) on the shop makes ShownChanged wake its behaviours.
		GameObject shopButton = AddButton ("ShopButton", menu, () => shop.SetActive (true));
		gift.newSkinMenuButton = shopButton.AddComponent<NewSkinMenuButton> ();
		GameObject newSkinOnButton = AddText ("NewSkinOnButton", shopButton, "NEW").gameObject;
		// Hidden from the start; ShopControllerScript receives it through newSkinOnButton.
		newSkinOnButton.SetActive (false);

		GameObject share = Add ("Share", menu);
		share.AddComponent<Button> ().onClick = share.AddComponent<IOSShare> ().ShareScreenshotButton;

		GameObject noInternet = Add ("NoInternetError", menu);
		NoInternetError noInternetError = noInternet.AddComponent<NoInternetError> ();
		noInternetError.internetErrorPopUp = AddText ("InternetErrorPopUp", noInternet, "NO INTERNET CONNECTION").gameObject;
		noInternetError.internetErrorPopUpGameOver = AddText ("InternetErrorPopUpGameOver", noInternet, "NO INTERNET CONNECTION").gameObject;
		AddButton ("CloseInternetError", noInternetError.internetErrorPopUp, noInternetError.HideError);
		AddButton ("CloseInternetErrorGameOver", noInternetError.internetErrorPopUpGameOver, noInternetError.HideError);
		// AddText has no shown argument, so the popups are hidden only after their close buttons
		// have been added under them.
		noInternetError.internetErrorPopUp.SetActive (false);
		noInternetError.internetErrorPopUpGameOver.SetActive (false);

		Add ("Camera", menu).AddComponent<GizmosCameraScript> ();
		GameObject ground = Add ("Ground", menu);
		// The ground is 12.5 by 1 at y = -9, and the ball has a radius of 0.5 at the origin.
		ground.AddComponent<BoxCollider2D> ().size = new Vector2 (12.5f, 1);
		ground.AddComponent<GizmosColliders2DScript> ();
		ground.transform.position = new Vector3 (0, -9, 0);
		GameObject ball = Add ("Ball", menu);
		ball.AddComponent<CircleCollider2D> ().radius = 0.5f;
		ball.AddComponent<GizmosColliders2DScript> ();
		Add ("DisableForAndroid", menu).AddComponent<DisableForAndroid> ();
		Add ("DisableForIOS", menu).AddComponent<DisableForIOS> ();
		AddText ("HoldToPlay", menu, "HOLD TO PLAY").gameObject.AddComponent<HoldToPlayRestarted> ();

		// The shop, hidden until ShopButton shows it.
		ShopControllerScript shopController = shop.AddComponent<ShopControllerScript> ();
		shopController.skinChecker = skinChecker;
		shopController.spawnerScript = spawner;
		shopController.gameCenterController = gameCenter;
		shopController.internetConnection = internet;
		shopController.newSkinOnButton = newSkinOnButton;
		shopController.back = AddButton ("Back", shop, spawner.ShowPrevious);
		shopController.backBlocked = Add ("BackBlocked", shop);
		shopController.foreward = AddButton ("Foreward", shop, spawner.ShowNext);
		shopController.forewardBlocked = Add ("ForewardBlocked", shop);
		shopController.unlock = AddButton ("Unlock", shop, iap.UnlockAllCharacters);
		// Its handler is null, so Program.Click ignores taps on it until a handler is assigned.
		shopController.select = AddButton ("Select", shop, null);
		shopController.selectBlocked = Add ("SelectBlocked", shop);
		shopController.like = AddButton ("Like", shop, shopController.LikeButtonUnlock);
		shopController.likeError = AddText ("LikeError", shop, "NO INTERNET CONNECTION").gameObject;
		AddButton ("CloseLikeError", shopController.likeError, shopController.HideLikeError);
		// Hidden for the same reason as the internet error popups.
		shopController.likeError.SetActive (false);
		shopController.newSkin = AddText ("NewSkin", shop, "NEW").gameObject;
		shopController.best = AddText ("Best", shop, "");
		shopController.total = AddText ("Total", shop, "");
		shopController.infoText = AddText ("Info", shop, "");
		shopController.nameText = AddText ("Name", shop, "");

		shopController.restoreFlag = Add ("RestoreFlag", shop);
		RestorePopUp restorePopUp = shopController.restoreFlag.AddComponent<RestorePopUp> ();
		shopController.restoreFlag.AddComponent<Button> ().onClick = restorePopUp.ShowPopUp;
		// One hidden object serves both as the popup's own field and as the shop controller's.
		restorePopUp.popUp = shopController.restorePopUp = Add ("RestorePopUp", shop, false);
		AddButton ("Restore", restorePopUp.popUp, iap.RestorePurchases);
		AddButton ("CloseRestore", restorePopUp.popUp, restorePopUp.HidePopUp);
		iap.restoreErrorText = AddText ("RestoreError", restorePopUp.popUp, "");
		iap.restorePopUp = restorePopUp;
		iap.internetConnection = internet;
		iap.skinChecker = skinChecker;
		AddButton ("CloseShop", shop, () => shop.SetActive (false));

		// Called last, so that Awake and OnEnable find every field wired. Menu is passed before
		// shop, so the menu's objects come first in Objects.
		PlayerLoop.Load (menu, shop);
	}

	/// <summary>The loaded scene's object of that name, or null.</summary>
	public static GameObject Find (string name)
	{
		// Hidden objects are included. With duplicate names the first match wins, and Objects
		// lists the Menu tree before the Shop tree, each parent before its children.
		return PlayerLoop.Objects.FirstOrDefault (o => o.name == name);
	}

	/// <summary>
	/// The parent must not be null, since its transform is read. Setting the child hidden here does
	/// not reach the player loop, because the object is not yet in a loaded scene.
	/// </summary>
	static GameObject Add (string name, GameObject parent, bool shown = true)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.transform.parent = parent.transform;
		gameObject.SetActive (shown);
		return gameObject;
	}

	/// <summary>
	/// The onClick argument may be null; such a button ignores taps until a handler is set.
	/// </summary>
	static GameObject AddButton (string name, GameObject parent, Action onClick)
	{
		GameObject gameObject = Add (name, parent);
		gameObject.AddComponent<Button> ().onClick = onClick;
		return gameObject;
	}

	/// <summary>
	/// The label is always added shown; callers that want it hidden call SetActive(false)
	/// afterwards.
	/// </summary>
	static Text AddText (string name, GameObject parent, string text)
	{
		Text label = Add (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The sprite carries only a name, which Program.Show prints in brackets.
	/// </summary>
	static Sprite Blank (string name)
	{
		return new Sprite { name = name };
	}
}
