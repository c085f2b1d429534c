using UnityEngine;

public class GameCenterLogin : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Sign-in runs once per Start; results arrive in ProcessAuthentication.
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	// This function gets called when Authenticate completes
	// Note that if the operation is successful, Social.localUser will contain data from the server. 
	void ProcessAuthentication (bool success) {
		if (success) {
			Debug.Log ("Authenticated, checking achievements");

			// Cretae leader board + set id, the id is defined on the iTunes connect
			Social.CreateLeaderboard();
			Social.CreateLeaderboard().id = "LEADERBOARD_ID"; 

			// Show Default Leaderboard UI
			Social.ShowLeaderboardUI();
		
		}
		else
			Debug.Log ("Failed to authenticate");
	}
}
