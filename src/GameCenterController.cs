using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameCenterController : MonoBehaviour
{

	/// <summary>
	/// Reports every unlocked skin (prefs "1" to "38") as a completed achievement.
	/// </summary>
	public void CheckAchievements ()
	{

		for (int i = 1; i < 39; i++) {

			if (ObscuredPrefs.GetBool (i.ToString ())) {

				// The ids are defined on the iTunes connect, one per skin.
				Social.ReportProgress ("ACHIEVEMENT_ID_" + i, 100.0, ProcessReport);
			}
		}
	}

	void ProcessReport (bool success)
	{
		if (success)
			Debug.Log ("Achievement reported");
		else
			Debug.Log ("Failed to report achievement");
	}
}
