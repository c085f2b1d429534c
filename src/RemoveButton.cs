using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RemoveButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		HideButton();
	}

	public void HideButton () {

		if (ObscuredPrefs.GetBool("no_ads")) {
		
			gameObject.SetActive(false);
		} 
	}
	
	// Update is called once per frame
	void Update () {

		// Polled each frame; the flag is cleared after use. The button hides only if no_ads is
		// saved.
		if (AppSettings.HideRemoveAds)
			{

				HideButton();

				AppSettings.HideRemoveAds = false;
			}
	}
}
