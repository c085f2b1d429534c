/*
 * Grants skins once stored progress thresholds are met, and tracks which granted skins the player
 * has not yet looked at. CheckUnlocks reads counters and flags from ObscuredPrefs. For each skin
 * index whose own key is still false and whose condition holds, or when the unlock_all flag is
 * set, it writes that key true and marks the index in both the shared static isNew array and the
 * per-instance hasNotBeenSeen array. It then stores the highest marked index under newSkin, saves
 * the prefs, and asks the game center controller to check achievements if the local user is signed
 * in. Awake must run before the other methods because it sizes both arrays from the spawner's
 * pooled types; ResetIsNew later clears isNew for entries this instance no longer marks as unseen.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class SkinsUnlockChecker : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before Awake runs, since its pooledTypes array supplies both the skin list
    /// and the length of the flag arrays.
    /// </summary>
    public PlayerSpawnerScript spawnerScript;
    /// <summary>
    /// Cached copy of the spawner's pooled types; IsNewInShop fetches it again if it is still null,
    /// so that method can run even before Awake.
    /// </summary>
    private GameObject[] skinsArray;
    /// <summary>
    /// Static, so it is shared by all instances and outlives any single instance; an entry is true
    /// when that skin was granted and still counts as new. It is only allocated when null, so a
    /// later Awake keeps earlier flags.
    /// </summary>
    public static bool[] isNew;
    /// <summary>
    /// Per-instance and recreated on every Awake, so it starts all false for each new instance;
    /// CheckUnlocks sets an entry true when it grants that skin, and both ResetIsNew and
    /// IsNewInShop read it.
    /// </summary>
    public bool[] hasNotBeenSeen;
    /// <summary>
    /// Used only at the end of CheckUnlocks, and only when the local user is authenticated.
    /// </summary>
    public GameCenterController gameCenterController;

    void Awake()
    {
        //get skins array
        skinsArray = spawnerScript.pooledTypes;

        // Guarding on null keeps isNew entries from an earlier instance; the array's length is
        // fixed by whichever instance allocated it first.
        if(isNew == null)
        {
            isNew = new bool[spawnerScript.pooledTypes.Length];
        }
        // Each Awake starts with no unseen skins, even when isNew still carries flags from before.
        hasNotBeenSeen = new bool[spawnerScript.pooledTypes.Length];
    }

    // Use this for initialization
    void Start()
    {
    }
    
    /// <summary>
    /// Clears the static new flag for every skin this instance does not mark as unseen, and leaves
    /// flagged skins new. It reads indices 0 to 39, so both arrays need at least 40 entries, or
    /// this throws IndexOutOfRangeException.
    /// </summary>
    public void ResetIsNew()
    {
        for(int i = 0; i < 40; i++)
        {
            if(!hasNotBeenSeen[i])
            {
                isNew[i] = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Each block below has the form (!key &amp;&amp; condition) || (unlock_all &amp;&amp; !key).
    /// Because &amp;&amp; binds tighter than ||, a skin whose key is already true is skipped either
    /// way, so each block fires at most once per key across sessions. The blocks are independent,
    /// so one call can grant several skins. For example, with best = 4 and total = 10, keys 1, 2
    /// and 3 are set (best &gt;= 1, &gt;= 2, &gt;= 4), while 4 is not, since it needs best &gt;= 5
    /// or total &gt;= 30. Index 0 is never granted here.
    /// </summary>
    public void CheckUnlocks()
    {
        if(!ObscuredPrefs.GetBool("1") && ObscuredPrefs.GetInt("best") >= 1 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("1"))
        {
            ObscuredPrefs.SetBool("1", true);
            Debug.Log("unlocking team green");
            isNew[1] = true;
            hasNotBeenSeen[1] = true;
        }
        if(!ObscuredPrefs.GetBool("2") && ObscuredPrefs.GetInt("best") >= 2 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("2"))
        {
            ObscuredPrefs.SetBool("2", true);
            Debug.Log("unlocking team violet");
            isNew[2] = true;
            hasNotBeenSeen[2] = true;
        }
        // From here, score skins accept either the best value or the total value, whichever
        // reaches its threshold first; for example, total = 15 grants this one even with best = 0.
        if(!ObscuredPrefs.GetBool("3") && (ObscuredPrefs.GetInt("best") >= 4 || ObscuredPrefs.GetInt("total") >= 15) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("3"))
        {
            ObscuredPrefs.SetBool("3", true);
            Debug.Log("unlocking st louis");
            isNew[3] = true;
            hasNotBeenSeen[3] = true;
        }
        if(!ObscuredPrefs.GetBool("4") && (ObscuredPrefs.GetInt("best") >= 5 || ObscuredPrefs.GetInt("total") >= 30) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("4"))
        {
            ObscuredPrefs.SetBool("4", true);
            Debug.Log("unlocking pittsburgh");
            isNew[4] = true;
            hasNotBeenSeen[4] = true;
        }
        if(!ObscuredPrefs.GetBool("5") && (ObscuredPrefs.GetInt("best") >= 6 || ObscuredPrefs.GetInt("total") >= 45) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("5"))
        {
            ObscuredPrefs.SetBool("5", true);
            Debug.Log("unlocking atlanta");
            isNew[5] = true;
            hasNotBeenSeen[5] = true;
        }
        // This block, and the others keyed on strings like 3x3, depend only on a stored bool flag
        // being true, not on any counter.
        if(!ObscuredPrefs.GetBool("6") && ObscuredPrefs.GetBool("3x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("6"))
        {
            ObscuredPrefs.SetBool("6", true);
            Debug.Log("unlocking minneapolis");
            isNew[6] = true;
            hasNotBeenSeen[6] = true;
        }
        if(!ObscuredPrefs.GetBool("7") && ObscuredPrefs.GetBool("5x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("7"))
        {
            ObscuredPrefs.SetBool("7", true);
            Debug.Log("unlocking new orl");
            isNew[7] = true;
            hasNotBeenSeen[7] = true;
        }
        if(!ObscuredPrefs.GetBool("8") && (ObscuredPrefs.GetInt("best") >= 7 || ObscuredPrefs.GetInt("total") >= 70) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("8"))
        {
            ObscuredPrefs.SetBool("8", true);
            Debug.Log("unlocking seattle");
            isNew[8] = true;
            hasNotBeenSeen[8] = true;
        }
        if(!ObscuredPrefs.GetBool("9") && (ObscuredPrefs.GetInt("best") >= 8 || ObscuredPrefs.GetInt("total") >= 80) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("9"))
        {
            ObscuredPrefs.SetBool("9", true);
            Debug.Log("unlocking huston");
            isNew[9] = true;
            hasNotBeenSeen[9] = true;
        }
        if(!ObscuredPrefs.GetBool("10") && ObscuredPrefs.GetBool("6x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("10"))
        {
            ObscuredPrefs.SetBool("10", true);
            Debug.Log("unlocking denver");
            isNew[10] = true;
            hasNotBeenSeen[10] = true;
        }
        if(!ObscuredPrefs.GetBool("11") && (ObscuredPrefs.GetInt("best") >= 9 || ObscuredPrefs.GetInt("total") >= 90) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("11"))
        {
            ObscuredPrefs.SetBool("11", true);
            Debug.Log("unlocking nashville");
            isNew[11] = true;
            hasNotBeenSeen[11] = true;
        }
        if(!ObscuredPrefs.GetBool("12") && (ObscuredPrefs.GetInt("best") >= 10 || ObscuredPrefs.GetInt("total") >= 100) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("12"))
        {
            ObscuredPrefs.SetBool("12", true);
            Debug.Log("unlocking cowboys");
            isNew[12] = true;
            hasNotBeenSeen[12] = true;
        }
        if(!ObscuredPrefs.GetBool("13") && (ObscuredPrefs.GetInt("best") >= 12 || ObscuredPrefs.GetInt("total") >= 110) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("13"))
        {
            ObscuredPrefs.SetBool("13", true);
            Debug.Log("unlocking miami");
            isNew[13] = true;
            hasNotBeenSeen[13] = true;
        }
        if(!ObscuredPrefs.GetBool("14") && ObscuredPrefs.GetBool("7x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("14"))
        {
            ObscuredPrefs.SetBool("14", true);
            Debug.Log("unlocking patriots");
            isNew[14] = true;
            hasNotBeenSeen[14] = true;
        }
        if(!ObscuredPrefs.GetBool("15") && (ObscuredPrefs.GetInt("best") >= 13 || ObscuredPrefs.GetInt("total") >= 120) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("15"))
        {
            ObscuredPrefs.SetBool("15", true);
            Debug.Log("unlocking oakland");
            isNew[15] = true;
            hasNotBeenSeen[15] = true;
        }
        if(!ObscuredPrefs.GetBool("16") && (ObscuredPrefs.GetInt("best") >= 15 || ObscuredPrefs.GetInt("total") >= 130) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("16"))
        {
            ObscuredPrefs.SetBool("16", true);
            Debug.Log("unlocking reds");
            isNew[16] = true;
            hasNotBeenSeen[16] = true;
        }
        if(!ObscuredPrefs.GetBool("17") && ObscuredPrefs.GetBool("9x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("17"))
        {
            ObscuredPrefs.SetBool("17", true);
            Debug.Log("unlocking chicago");
            isNew[17] = true;
            hasNotBeenSeen[17] = true;
        }
        if(!ObscuredPrefs.GetBool("18") && ObscuredPrefs.GetBool("10x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("18"))
        {
            ObscuredPrefs.SetBool("18", true);
            Debug.Log("unlocking indiana");
            isNew[18] = true;
            hasNotBeenSeen[18] = true;
        }
        if(!ObscuredPrefs.GetBool("19") && (ObscuredPrefs.GetInt("best") >= 17 || ObscuredPrefs.GetInt("total") >= 140) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("19"))
        {
            ObscuredPrefs.SetBool("19", true);
            Debug.Log("unlocking kansas");
            isNew[19] = true;
            hasNotBeenSeen[19] = true;
        }
        if(!ObscuredPrefs.GetBool("20") && (ObscuredPrefs.GetInt("best") >= 18 || ObscuredPrefs.GetInt("total") >= 150) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("20"))
        {
            ObscuredPrefs.SetBool("20", true);
            Debug.Log("unlocking phoenix");
            isNew[20] = true;
            hasNotBeenSeen[20] = true;
        }
        if(!ObscuredPrefs.GetBool("21") && ObscuredPrefs.GetBool("12x3") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("21"))
        {
            ObscuredPrefs.SetBool("21", true);
            Debug.Log("unlocking cincinatti");
            isNew[21] = true;
            hasNotBeenSeen[21] = true;
        }
        if(!ObscuredPrefs.GetBool("22") && (ObscuredPrefs.GetInt("best") >= 19 || ObscuredPrefs.GetInt("total") >= 180) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("22"))
        {
            ObscuredPrefs.SetBool("22", true);
            Debug.Log("unlocking green bay");
            isNew[22] = true;
            hasNotBeenSeen[22] = true;
        }
        if(!ObscuredPrefs.GetBool("23") && (ObscuredPrefs.GetInt("best") >= 20 || ObscuredPrefs.GetInt("total") >= 200) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("23"))
        {
            ObscuredPrefs.SetBool("23", true);
            Debug.Log("unlocking new york j");
            isNew[23] = true;
            hasNotBeenSeen[23] = true;
        }
        // Indices 24 to 34 depend only on the gamesplayed counter, with thresholds rising from 10
        // to 300; for example, gamesplayed = 40 grants 24, 25, 26 and 27.
        if(!ObscuredPrefs.GetBool("24") && ObscuredPrefs.GetInt("gamesplayed") >= 10 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("24"))
        {
            ObscuredPrefs.SetBool("24", true);
            Debug.Log("unlocking phili");
            isNew[24] = true;
            hasNotBeenSeen[24] = true;
        }
        if(!ObscuredPrefs.GetBool("25") && ObscuredPrefs.GetInt("gamesplayed") >= 15 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("25"))
        {
            ObscuredPrefs.SetBool("25", true);
            Debug.Log("unlocking tampa bay");
            isNew[25] = true;
            hasNotBeenSeen[25] = true;
        }
        if(!ObscuredPrefs.GetBool("26") && ObscuredPrefs.GetInt("gamesplayed") >= 25 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("26"))
        {
            ObscuredPrefs.SetBool("26", true);
            Debug.Log("unlocking lions");
            isNew[26] = true;
            hasNotBeenSeen[26] = true;
        }
        if(!ObscuredPrefs.GetBool("27") && ObscuredPrefs.GetInt("gamesplayed") >= 35 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("27"))
        {
            ObscuredPrefs.SetBool("27", true);
            Debug.Log("unlocking buffalo");
            isNew[27] = true;
            hasNotBeenSeen[27] = true;
        }
        if(!ObscuredPrefs.GetBool("28") && ObscuredPrefs.GetInt("gamesplayed") >= 50 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("28"))
        {
            ObscuredPrefs.SetBool("28", true);
            Debug.Log("unlocking charlotte");
            isNew[28] = true;
            hasNotBeenSeen[28] = true;
        }
        if(!ObscuredPrefs.GetBool("29") && ObscuredPrefs.GetInt("gamesplayed") >= 75 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("29"))
        {
            ObscuredPrefs.SetBool("29", true);
            Debug.Log("unlocking jacksonville");
            isNew[29] = true;
            hasNotBeenSeen[29] = true;
        }
        if(!ObscuredPrefs.GetBool("30") && ObscuredPrefs.GetInt("gamesplayed") >= 100 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("30"))
        {
            ObscuredPrefs.SetBool("30", true);
            Debug.Log("unlocking baltimore");
            isNew[30] = true;
            hasNotBeenSeen[30] = true;
        }
        if(!ObscuredPrefs.GetBool("31") && ObscuredPrefs.GetInt("gamesplayed") >= 150 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("31"))
        {
            ObscuredPrefs.SetBool("31", true);
            Debug.Log("unlocking washington");
            isNew[31] = true;
            hasNotBeenSeen[31] = true;
        }
        if(!ObscuredPrefs.GetBool("32") && ObscuredPrefs.GetInt("gamesplayed") >= 200 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("32"))
        {
            ObscuredPrefs.SetBool("32", true);
            Debug.Log("unlocking san diego");
            isNew[32] = true;
            hasNotBeenSeen[32] = true;
        }
        if(!ObscuredPrefs.GetBool("33") && ObscuredPrefs.GetInt("gamesplayed") >= 250 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("33"))
        {
            ObscuredPrefs.SetBool("33", true);
            Debug.Log("unlocking Cleveland");
            isNew[33] = true;
            hasNotBeenSeen[33] = true;
        }
        if(!ObscuredPrefs.GetBool("34") && ObscuredPrefs.GetInt("gamesplayed") >= 300 || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("34"))
        {
            ObscuredPrefs.SetBool("34", true);
            Debug.Log("unlocking new york g");
            isNew[34] = true;
            hasNotBeenSeen[34] = true;
        }
        if(!ObscuredPrefs.GetBool("35") && (ObscuredPrefs.GetInt("best") >= 25 || ObscuredPrefs.GetInt("total") >= 250) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("35"))
        {
            ObscuredPrefs.SetBool("35", true);
            Debug.Log("unlocking devil");
            isNew[35] = true;
            hasNotBeenSeen[35] = true;
        }
        if(!ObscuredPrefs.GetBool("36") && (ObscuredPrefs.GetInt("best") >= 35 || ObscuredPrefs.GetInt("total") >= 350) || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("36"))
        {
            ObscuredPrefs.SetBool("36", true);
            Debug.Log("unlocking rebel");
            isNew[36] = true;
            hasNotBeenSeen[36] = true;
        }
        // Granted by the liked flag rather than by any counter.
        if(!ObscuredPrefs.GetBool("37") && ObscuredPrefs.GetBool("liked") || ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("37"))
        {
            ObscuredPrefs.SetBool("37", true);
            Debug.Log("unlocking HERO");
            isNew[37] = true;
            hasNotBeenSeen[37] = true;
        }
        // This skin has no progress condition, so it is granted only through unlock_all.
        if(ObscuredPrefs.GetBool("unlock_all") && !ObscuredPrefs.GetBool("38"))
        {
            ObscuredPrefs.SetBool("38", true);
            Debug.Log("unlocking SHARK");
            isNew[38] = true;
            hasNotBeenSeen[38] = true;
        }

        // IsNewInShop returns 0 when nothing is flagged, and index 0 is never flagged here, so a
        // result above 0 means at least one unseen skin exists. Otherwise newSkin keeps its
        // previous value. The method is evaluated twice, and both calls see the same array state,
        // so they return the same index.
        if(IsNewInShop() > 0)
        {
            ObscuredPrefs.SetInt("newSkin", IsNewInShop());
        }

        // Persists all keys set above in a single write, before the achievement check runs.
        ObscuredPrefs.Save();

        // Achievements are checked only for a signed-in Social user, so players who are not signed
        // in still get skins without any achievement call.
        if(Social.localUser.authenticated)
        {
            gameCenterController.CheckAchievements();
        }
    }

    /// <summary>
    /// Returns the highest index whose hasNotBeenSeen flag is true, or 0 when none is set. Each
    /// loop walks upward and overwrites latestNew on every match, so with indices 3 and 12 flagged
    /// the result is 12.
    /// </summary>
    public int IsNewInShop()
    {
        int latestNew = 0;
        // Fallback for calls made before Awake has cached the array; spawnerScript must still be
        // assigned.
        if(skinsArray == null)
        {
            skinsArray = spawnerScript.pooledTypes;
        }
        //check if there is any new in shop
        for(int i = 0; i < skinsArray.Length; i++)
        {
            if(hasNotBeenSeen[i])
            {
                latestNew = i;
            }
        }

        // This pass scans indices 0 to 38 whatever skinsArray's length is, so hasNotBeenSeen needs
        // at least 39 entries. The combined result is the highest flagged index found by either
        // loop.
        for(int i = 0; i < 39; i++)
        {
            if(hasNotBeenSeen[i])
            {
                latestNew = i;
            }
        }

        return latestNew;
    }
}
