/*
 * Runs the skin shop screen. The player steps through 40 entries, indexed 0 to 39 by
 * AppSettings.ActualPlayerSkin, and sees each entry's name, its unlock requirement or "UNLOCKED",
 * and the arrow, select, unlock and like buttons that fit it. OnEnable sets a starting button
 * layout and fills in the best and total scores. Update then rebuilds the layout every frame from
 * ObscuredPrefs: a bool pref keyed by the entry's number decides whether it is unlocked, and the
 * int pref "newSkin" holds the index of a pending new skin that drives a badge on the forward
 * arrow. Entry 37 unlocks through LikeButtonUnlock, which schedules two timed calls, and other
 * scripts reach the live shop through GetInstance.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Every inspector reference below is used without a null check in Update and the Switch helpers,
/// so each one must be assigned in the scene.
/// </summary>
public class ShopControllerScript : MonoBehaviour {

    /// <summary>
    /// Set in Awake and returned by GetInstance; it stays null until a shop has run Awake, and if
    /// several shops wake, the last one is kept.
    /// </summary>
    static ShopControllerScript instance;
    /// <summary>
    /// Provides CheckUnlocks, which OnEnable calls when everything is unlocked, and the
    /// hasNotBeenSeen array that Update clears at the viewed index for entries 3 to 38.
    /// </summary>
    public SkinsUnlockChecker skinChecker;
    /// <summary>
    /// Badge on the forward arrow, shown while the pending "newSkin" index is greater than the
    /// viewed entry, meaning the new skin lies further ahead.
    /// </summary>
    public GameObject newSkinOnButton;
    /// <summary>
    /// Back arrow; backBlocked on the next line is its disabled twin, and SwitchBack always shows
    /// exactly one of the two.
    /// </summary>
    public GameObject back;
    public GameObject backBlocked;
    /// <summary>
    /// Forward arrow and, on the next line, its disabled twin, toggled as a pair by SwitchForeward
    /// in the same way as the back pair.
    /// </summary>
    public GameObject foreward;
    public GameObject forewardBlocked;
    /// <summary>
    /// Shown by SwitchUnlock and by entry 39, hidden by every SwitchSelect call; entry 37 hides it
    /// directly.
    /// </summary>
    public GameObject unlock;
    /// <summary>
    /// Select button; selectBlocked is its disabled twin, and SwitchSelect shows one of them
    /// depending on whether the viewed entry is unlocked.
    /// </summary>
    public GameObject select;
    public GameObject selectBlocked;
    /// <summary>
    /// Like button, hidden on every entry except 37 while pref "37" is still false.
    /// </summary>
    public GameObject like;
    /// <summary>
    /// Per-entry "new" marker, hidden first in each case and shown again when isNew is true at the
    /// viewed index.
    /// </summary>
    public GameObject newSkin;
	/// <summary>
	/// Hidden at the top of each Update and shown again only by case 39, so it appears only on the
	/// unlock-all entry.
	/// </summary>
	public GameObject restoreFlag;
	/// <summary>
	/// Closed on every OnEnable, so reopening the shop never starts with this popup open.
	/// </summary>
	public GameObject restorePopUp;
    /// <summary>
    /// total and best are written once in OnEnable from the "total" and "best" int prefs; they are
    /// not refreshed while the shop stays open.
    /// </summary>
    public Text total;
    public Text best;
    /// <summary>
    /// infoText shows either the requirement string for the viewed entry or texts[0] once that
    /// entry is unlocked; nameText always shows names[id].
    /// </summary>
    public Text infoText;
    public Text nameText;

    /// <summary>
    /// Requirement captions indexed by entry number: 40 strings for indexes 0 to 39, one for each
    /// case in Update. Index 0 doubles as the caption for any unlocked entry. Each "\n" breaks a
    /// caption onto a new line in the Text component. Adding an entry needs a string here, a name
    /// in the next array and a new case.
    /// </summary>
    private string[] texts = {"UNLOCKED", "SCORE A TOUCHDOWN", "SCORE 2 TOUCHDOWNS", "SCORE 4\nOR\nTOTAL TDs 15", "SCORE 5\nOR\nTOTAL TDs 30", "SCORE 6\nOR\nTOTAL TDs 45",
    "SCORE 3 TDs\n3 TIMES\nIN A ROW", "SCORE 5 TDs\n3 TIMES\nIN A ROW", "SCORE 7\nOR\nTOTAL TDs 70", "SCORE 8\nOR\nTOTAL TDs 80", "SCORE 6 TDs\n3 TIMES\nIN A ROW",
    "SCORE 9\nOR\nTOTAL TDs 90", "SCORE 10\nOR\nTOTAL TDs 100", "SCORE 12\nOR\nTOTAL TDs 110", "SCORE 7 TDs\n3 TIMES\nIN A ROW", "SCORE 13\nOR\nTOTAL TDs 120", "SCORE 15\nOR\nTOTAL TDs 130",
    "SCORE 9 TDs\n3 TIMES\nIN A ROW", "SCORE 10 TDs\n3 TIMES\nIN A ROW", "SCORE 17\nOR\nTOTAL TDs 140", "SCORE 18\nOR\nTOTAL TDs 150", "SCORE 12 TDs\n3 TIMES\nIN A ROW", "SCORE 19\nOR\nTOTAL TDs 180", "SCORE 20\nOR\nTOTAL TDs 200",
    "GET ON THE FIELD\n10 TIMES", "GET ON THE FIELD\n15 TIMES", "GET ON THE FIELD\n25 TIMES", "GET ON THE FIELD\n35 TIMES", "GET ON THE FIELD\n50 TIMES", "GET ON THE FIELD\n75 TIMES", "GET ON THE FIELD\n100 TIMES", "GET ON THE FIELD\n150 TIMES", "GET ON THE FIELD\n200 TIMES", "GET ON THE FIELD\n250 TIMES", "GET ON THE FIELD\n300 TIMES",
    "SCORE 25\nOR\nTOTAL TDs 250", "SCORE 35\nOR\nTOTAL TDs 350", "LIKE US ON FB", "GRHAAAARGH!", "UNLOCK ALL\nTEAMS"};

    /// <summary>
    /// Display names, also 40 entries, paired with texts by index. Index 39 labels the unlock-all
    /// entry rather than a team.
    /// </summary>
    private string[] names = {"TEAM BLUE", "TEAM GREEN", "TEAM VIOLET", "ST LOUIS", "PITTSBURGH", "ATLANTA", "MINNEAPOLIS", "NEW ORLEANS", "SEATTLE", "HUSTON", "DENVER", "NASHVILLE", "DALLAS", "MIAMI", "BOSTON",
    "OAKLAND", "SAN FRANCISCO", "CHICAGO", "INDIANAPOLIS", "KANSAS", "PHOENIX", "CINCINNATI", "GREEN BAY", "NEW YORK", "PHILADELPHIA", "TAMPA BAY", "DETROIT", "BUFFALO", "CHARLOTTE",
    "JACKSONVILLE", "BALTIMORE", "WASHINGTON", "SAN DIEGO", "CLEVELAND", "NEW YORK", "MR. DEVIL", "THE REBEL", "TOUCHDOWN HERO", "LEFT SHARK", "UNLOCK ALL"};

    /// <summary>
    /// Per-entry "new" flags, taken from SkinsUnlockChecker.isNew in OnEnable and in
    /// ReCheckAfterBuyingUnlockAll. Update reads indexes 1 to 38, so the array must have at least
    /// 39 elements or those cases throw.
    /// </summary>
    public bool[] isNew;
    public PlayerSpawnerScript spawnerScript;
    public GameCenterController gameCenterController;
    /// <summary>
    /// Its internetConnection flag gates LikeButtonUnlock: when it is false, likeError is shown and
    /// nothing is scheduled.
    /// </summary>
    public CheckInternetConnection internetConnection;

    /// <summary>
    /// Error panel opened by ShowLikeError and closed by HideLikeError.
    /// </summary>
    public GameObject likeError;

    private void Awake()
    {
        // Registers this shop for GetInstance before any OnEnable or Update runs on it.
        instance = this;
    }

    /// <summary>
    /// Runs each time the shop becomes active. It sets a starting layout that Update then
    /// overwrites for the viewed entry.
    /// </summary>
    void OnEnable()
    {
        // Reloads the flags so that skins unlocked since the last visit get their markers.
        isNew = SkinsUnlockChecker.isNew;

        // Starting layout: back blocked, forward open, and the unlock button in place of select.
        // Update replaces all of this for indexes 0 to 39, but for any other index only the arrows
        // change.
        SwitchBack(false);
        SwitchForeward(true);
        SwitchUnlock();
        // Scores are read only here, so a score changed while the shop is open shows only after
        // the next enable.
        best.text = ObscuredPrefs.GetInt("best").ToString();
        total.text = ObscuredPrefs.GetInt("total").ToString();
        // When "unlock_all" is set, the checker is asked to run its unlock pass again before the
        // player browses.
        if (ObscuredPrefs.GetBool("unlock_all"))
        {
            skinChecker.CheckUnlocks();
        }
		restorePopUp.SetActive (false);
    }

    void Start()
    {   
    }

     void Update()
     {
         // Read fresh every frame, so any change to AppSettings.ActualPlayerSkin shows on the next
         // frame without calling into this class.
         int id = AppSettings.ActualPlayerSkin;
		// Cleared before the switch so that only case 39 leaves it on.
		restoreFlag.SetActive (false);
         // Cases 1 to 36 follow one pattern. Set the caption and name, hide like, and show the new
         // marker if isNew is set. Enable select and swap the caption to texts[0] if the entry's
         // bool pref is true, otherwise show selectBlocked. Open both arrows, reset "newSkin" to 0
         // if it equals this index, and show the badge only if "newSkin" is still greater.
         // Example: with "newSkin" 5, viewing 3 lights the badge (5 > 3); viewing 5 resets it to
         // 0, then 0 > 5 fails and the badge goes off.
         switch (id)
         {
             // Entry 0 has no unlock pref and is always selectable. The forward arrow is not set
             // here, so it keeps whatever state OnEnable or an earlier frame left.
             case (0):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 // From entry 0, back is blocked when "unlock_all" is true and open otherwise.
                 if (ObscuredPrefs.GetBool("unlock_all"))
                 {
                     SwitchBack(false);
                 }
                 else
                 {
                     SwitchBack(true);
                 }
                 SwitchSelect(true);
                 // Entry 0 never clears "newSkin", so any pending index above 0 lights the badge
                 // here; for example, "newSkin" 3 shows it.
                 if (ObscuredPrefs.GetInt("newSkin") > 0)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 break;
             // Entry 1 shows "SCORE A TOUCHDOWN" while pref "1" is false.
             case (1):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 // Reading isNew here is the first array access in this switch, so a short or null
                 // isNew fails from entry 1 on.
                 if (isNew[1])
                 {
                     newSkin.SetActive(true);
                 }
                 // An unlocked entry gets a live select button and the caption "UNLOCKED" in place
                 // of its requirement.
                 if (ObscuredPrefs.GetBool("1"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 // Viewing the pending skin clears the pending index, so the badge stops pointing
                 // at it. The read on the next check sees the updated 0.
                 if (ObscuredPrefs.GetInt("newSkin") == 1)
                 {
                     // Logs the reset only for this entry; the later cases reset silently.
                     Debug.Log("resetting newSkin pref from 1 to 0");
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 // The test is strictly greater, so a pending index equal to the viewed entry
                 // never lights the badge, even before the reset.
                 if (ObscuredPrefs.GetInt("newSkin") > 1)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 break;
             // Entry 2 shows "SCORE 2 TOUCHDOWNS" until pref "2" is true; a pending "newSkin" of 2
             // is cleared here.
             case (2):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[2])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("2"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 2)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 2)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 break;
             // Entry 3 shows its requirement over three lines ("SCORE 4", "OR", "TOTAL TDs 15").
             // From this entry on, each case also clears its own hasNotBeenSeen flag in the
             // checker.
             case (3):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[3])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("3"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 3)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 3)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 // Marks entry 3 as seen in the checker every frame it is viewed; hasNotBeenSeen
                 // needs indexes up to 38 for the cases that follow.
                 skinChecker.hasNotBeenSeen[3] = false;
                 break;
             // Entry 4 asks for 5 in a game or 30 in total. A pending "newSkin" of 6 would keep
             // the badge lit here, because 6 > 4.
             case (4):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[4])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("4"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 4)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 4)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[4] = false;
                 break;
             // Entry 5 asks for 6 or a total of 45. It is unlocked when pref "5" is true;
             // otherwise selectBlocked stays shown.
             case (5):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[5])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("5"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 5)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 5)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[5] = false;
                 break;
             // Entry 6 is the first streak entry ("SCORE 3 TDs 3 TIMES IN A ROW"); its unlock is
             // read from pref "6" like the others.
             case (6):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[6])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("6"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 6)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 6)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[6] = false;
                 break;
             // Entry 7 is the streak entry for 5 TDs. Viewing it with "newSkin" 7 resets the pref
             // to 0 and hides the badge in the same frame.
             case (7):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[7])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("7"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 7)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 7)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[7] = false;
                 break;
             // Entry 8 asks for 7 or a total of 70. The caption switches to "UNLOCKED" only while
             // pref "8" reads true.
             case (8):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[8])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("8"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 8)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 8)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[8] = false;
                 break;
             // Entry 9 asks for 8 or a total of 80. With "newSkin" 12 the badge stays lit, since
             // 12 > 9.
             case (9):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[9])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("9"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 9)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 9)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[9] = false;
                 break;
             // Entry 10 is the streak entry for 6 TDs. Its "new" marker comes from isNew[10],
             // loaded in OnEnable.
             case (10):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[10])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("10"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 10)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 10)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[10] = false;
                 break;
             // Entry 11 asks for 9 or a total of 90; both arrows are forced open.
             case (11):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[11])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("11"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 11)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 11)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[11] = false;
                 break;
             // Entry 12 asks for 10 or a total of 100. A pending index of 12 is cleared here, so
             // later entries no longer show the badge for it.
             case (12):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[12])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("12"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 12)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 12)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[12] = false;
                 break;
             // Entry 13 asks for 12 or a total of 110, read from pref "13".
             case (13):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[13])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("13"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 13)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 13)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[13] = false;
                 break;
             // Entry 14 is the streak entry for 7 TDs. Viewing it marks index 14 as seen in the
             // checker.
             case (14):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[14])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("14"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 14)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 14)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[14] = false;
                 break;
             // Entry 15 asks for 13 or a total of 120. With "newSkin" 15 the badge goes off here,
             // because the pref is reset before the comparison.
             case (15):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[15])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("15"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 15)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 15)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[15] = false;
                 break;
             // Entry 16 asks for 15 or a total of 130.
             case (16):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[16])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("16"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 16)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 16)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[16] = false;
                 break;
             // Entry 17 is the streak entry for 9 TDs, unlocked through pref "17".
             case (17):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[17])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("17"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 17)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 17)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[17] = false;
                 break;
             // Entry 18 is the streak entry for 10 TDs. Any pending index from 19 upward keeps the
             // badge on.
             case (18):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[18])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("18"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 18)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 18)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[18] = false;
                 break;
             // Entry 19 asks for 17 or a total of 140.
             case (19):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[19])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("19"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 19)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 19)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[19] = false;
                 break;
             // Entry 20 asks for 18 or a total of 150; an unlocked entry shows "UNLOCKED" instead.
             case (20):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[20])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("20"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 20)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 20)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[20] = false;
                 break;
             // Entry 21 is the streak entry for 12 TDs, the last streak caption in the table.
             case (21):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[21])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("21"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 21)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 21)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[21] = false;
                 break;
             // Entry 22 asks for 19 or a total of 180.
             case (22):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[22])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("22"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 22)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 22)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[22] = false;
                 break;
             // Entry 23 asks for 20 or a total of 200, the last of the score-or-total entries
             // before the field-count group.
             case (23):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[23])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("23"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 23)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 23)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[23] = false;
                 break;
             // Entry 24 starts the field-count entries ("GET ON THE FIELD 10 TIMES"), running
             // through index 34.
             case (24):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[24])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("24"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 24)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 24)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[24] = false;
                 break;
             // Entry 25 asks to get on the field 15 times, read from pref "25".
             case (25):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[25])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("25"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 25)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 25)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[25] = false;
                 break;
             // Entry 26 asks for 25 times on the field. A pending "newSkin" of 30 keeps the badge
             // on here (30 > 26).
             case (26):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[26])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("26"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 26)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 26)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[26] = false;
                 break;
             // Entry 27 asks for 35 times on the field.
             case (27):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[27])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("27"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 27)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 27)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[27] = false;
                 break;
             // Entry 28 asks for 50 times on the field.
             case (28):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[28])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("28"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 28)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 28)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[28] = false;
                 break;
             // Entry 29 asks for 75 times on the field.
             case (29):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[29])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("29"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 29)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 29)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[29] = false;
                 break;
             // Entry 30 asks for 100 times on the field; viewing it with "newSkin" 30 clears the
             // pref.
             case (30):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[30])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("30"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 30)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 30)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[30] = false;
                 break;
             // Entry 31 asks for 150 times on the field.
             case (31):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[31])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("31"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 31)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 31)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[31] = false;
                 break;
             // Entry 32 asks for 200 times on the field.
             case (32):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[32])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("32"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 32)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 32)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[32] = false;
                 break;
             // Entry 33 asks for 250 times on the field.
             case (33):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[33])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("33"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 33)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 33)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[33] = false;
                 break;
             // Entry 34 asks for 300 times on the field, the last field-count entry.
             case (34):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[34])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("34"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 34)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 34)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[34] = false;
                 break;
             // Entry 35 returns to score-or-total: 25 in a game or 250 in total.
             case (35):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[35])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("35"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 35)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 35)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[35] = false;
                 break;
             // Entry 36 asks for 35 or a total of 350, the last entry that uses the shared pattern
             // unchanged.
             case (36):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[36])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("36"))
                 {
                     SwitchSelect(true);
                     infoText.text = texts[0];
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 36)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 36)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[36] = false;
                 break;
             // Entry 37 does not call SwitchSelect. Select, selectBlocked and unlock are all
             // hidden directly, and the like button takes their place while the entry is locked.
             case (37):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 select.SetActive(false);
                 selectBlocked.SetActive(false);
                 unlock.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[37])
                 {
                     newSkin.SetActive(true);
                 }
                 // While pref "37" is false the like button shows. Once ChangeLikeToSelect sets
                 // it, this branch swaps to select and the "UNLOCKED" caption on every later
                 // frame.
                 if (!ObscuredPrefs.GetBool("37"))
                 {
                     like.SetActive(true);
                 }
                 else
                 {
                     like.SetActive(false);
                     select.SetActive(true);
                     infoText.text = texts[0];
                 }
                 // Unlike the earlier cases, the seen flag is cleared before the arrows are set.
                 // The two steps do not depend on each other.
                 skinChecker.hasNotBeenSeen[37] = false;
                 SwitchBack(true);
                 SwitchForeward(true);
                 if (ObscuredPrefs.GetInt("newSkin") == 37)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 37)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 break;
             // Entry 38 shows "GRHAAAARGH!". Unlike the other entries, unlocking it keeps this
             // caption instead of switching to texts[0].
             case (38):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 newSkin.SetActive(false);
                 if (isNew[38])
                 {
                     newSkin.SetActive(true);
                 }
                 if (ObscuredPrefs.GetBool("38"))
                 {
                     SwitchSelect(true);
                 }
                 else
                 {
                     SwitchSelect(false);
                 }
                 SwitchBack(true);
                 // Forward is blocked on entry 38, while entry 39 below blocks back, so the arrows
                 // never open a step from 38 toward 39.
                 SwitchForeward(false);
                 if (ObscuredPrefs.GetInt("newSkin") == 38)
                 {
                     ObscuredPrefs.SetInt("newSkin", 0);
                 }
                 if (ObscuredPrefs.GetInt("newSkin") > 38)
                 {
                     newSkinOnButton.SetActive(true);
                 }
                 else
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 skinChecker.hasNotBeenSeen[38] = false;
                 break;
             // Entry 39 is the unlock-all offer. It reads no unlock pref or isNew flag, hides both
             // select buttons, shows unlock, blocks back, opens forward and turns the restore
             // button on.
             case (39):
                 infoText.text = texts[id];
                 nameText.text = names[id];
                 like.SetActive(false);
                 select.SetActive(false);
                 selectBlocked.SetActive(false);
                 unlock.SetActive(true);
                 SwitchBack(false);
                 SwitchForeward(true);
                 newSkin.SetActive(false);
				 restoreFlag.SetActive (true);
                 // The badge is only turned off when no skin is pending. With a pending value it
                 // keeps the state left by the previous frame's entry.
                 if (ObscuredPrefs.GetInt("newSkin") == 0)
                 {
                     newSkinOnButton.SetActive(false);
                 }
                 
                 break;
             // Any index outside 0 to 39 only opens both arrows. Captions and other buttons keep
             // their last state, and no array is indexed, so an out-of-range value does not throw
             // here.
             default:
                 SwitchBack(true);
                 SwitchForeward(true);
                 break;
         }
     }

    /// <summary>
    /// Shows the live back arrow and hides its blocked twin for true, and the reverse for false, so
    /// exactly one of the pair is visible.
    /// </summary>
    void SwitchBack(bool isEnabled)
    {
        if (isEnabled)
        {
            back.SetActive(true);
            backBlocked.SetActive(false);
        }
        else
        {
            back.SetActive(false);
            backBlocked.SetActive(true);
        }
    }

    /// <summary>
    /// With true, the like button replaces select; selectBlocked and unlock are left as they are.
    /// </summary>
    void SwitchLike(bool isEnabled)
    {
        if (isEnabled)
        {
            like.SetActive(true);
            select.SetActive(false);
        }
        else
        {
            back.SetActive(false);
            select.SetActive(true);
        }
    }   

    /// <summary>
    /// Mirrors SwitchBack for the forward pair: true shows the live arrow, false shows the blocked
    /// one.
    /// </summary>
    void SwitchForeward(bool isEnabled)
    {
        if (isEnabled)
        {
            foreward.SetActive(true);
            forewardBlocked.SetActive(false);
        }
        else
        {
            foreward.SetActive(false);
            forewardBlocked.SetActive(true);
        }
    }

    /// <summary>
    /// Shows select or selectBlocked, then always hides unlock. That is why Update's calls undo the
    /// unlock button shown by SwitchUnlock in OnEnable.
    /// </summary>
    void SwitchSelect(bool isEnabled)
    {
        if (isEnabled)
        {
            select.SetActive(true);
            selectBlocked.SetActive(false);
        }
        else
        {
            select.SetActive(false);
            selectBlocked.SetActive(true);
        }
        unlock.SetActive(false);
    }

    /// <summary>
    /// Hides both select buttons and shows unlock; OnEnable calls it to set the starting layout.
    /// </summary>
    void SwitchUnlock()
    {
        select.SetActive(false);
        selectBlocked.SetActive(false);
        unlock.SetActive(true);
    }

    /// <summary>
    /// With a connection, schedules LikeUnlock after 0.1 s and ChangeLikeToSelect after 2 s. Invoke
    /// finds methods by their string names, so the strings must be kept in step if either method is
    /// renamed.
    /// </summary>
    public void LikeButtonUnlock()
    {
        // The connection flag is read once, at the press; the timed calls do not check it again.
        if (internetConnection.internetConnection)
        {
            Invoke("LikeUnlock", 0.1f);
            Invoke("ChangeLikeToSelect", 2f);
        }
        else
        {
            ShowLikeError();
        }
    }

    /// <summary>
    /// Stores the "liked" flag, saves it and opens the external page with Application.OpenURL. This
    /// does not unlock entry 37; that waits for ChangeLikeToSelect.
    /// </summary>
    void LikeUnlock()
    {
        ObscuredPrefs.SetBool("liked", true);
        // Saving before OpenURL writes the flag before the app hands off to the browser.
        ObscuredPrefs.Save();
        Application.OpenURL("https://www.facebook.com/examplestudio");        
        Debug.Log("Liked on facebook!");
    }

    /// <summary>
    /// Unlocks entry 37 by setting pref "37", saves it and swaps like for select right away. Update
    /// reaches the same layout from the pref on its next frame while entry 37 is viewed.
    /// </summary>
    void ChangeLikeToSelect()
    {        
        ObscuredPrefs.SetBool("37", true);
        Debug.Log("unlocking HERO by button");
        ObscuredPrefs.Save();
        like.SetActive(false);
        select.SetActive(true);
        // Achievements are checked only when the platform's local user is signed in.
        if (Social.localUser.authenticated)
        {
            gameCenterController.CheckAchievements();
        }

    }

    /// <summary>
    /// Opens the error panel; it stays open until HideLikeError is called.
    /// </summary>
    void ShowLikeError()
    {
        likeError.SetActive(true);
    }

    /// <summary>
    /// Public so a UI control can close the error panel.
    /// </summary>
    public void HideLikeError()
    {
        likeError.SetActive(false);
    }

    /// <summary>
    /// Only reloads the "new" flags; Update picks up the changed unlock prefs on its own during the
    /// next frames.
    /// </summary>
    public void ReCheckAfterBuyingUnlockAll()
    {        
        isNew = SkinsUnlockChecker.isNew;
    }

    /// <summary>
    /// Returns the shop registered in Awake, or null if no shop has woken yet.
    /// </summary>
    public static ShopControllerScript GetInstance()
    {
        return instance;
    }
}
