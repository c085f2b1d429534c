using UnityEngine;

public class AchievementsButton : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Hides itself once play starts; an inactive object gets no Update calls, so it stays
		// hidden.
		if (AppSettings.IsGameStarted) {
		
			gameObject.SetActive (false);
		}
	}
}
