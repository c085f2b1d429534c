using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SoundButtonUpdateScript : MonoBehaviour {
	//sprites
	public Sprite mute;
	public Sprite unMute;
	
	//button
	private UnityEngine.UI.Image button;
	
	// Use this for initialization
	void Start () {
		//get button
		button = GetComponent<UnityEngine.UI.Image>();
		
		//set button to proper option
		if(ObscuredPrefs.GetBool("sound"))
		{
			button.sprite = unMute;
		}
		else
		{
			button.sprite = mute;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the button once a game starts. Update stops running on an inactive object.
		if(AppSettings.IsGameStarted)
		{
			gameObject.SetActive(false);
		}
		//if the game is muted 
		//set button to mute
		if(ObscuredPrefs.GetBool("sound"))
		{
			button.sprite = unMute;
		}
		else
		{
			button.sprite = mute;
		}
	}
	
	/// <summary>
	/// The sprite is not changed here. It updates on the next frame from the "sound" flag.
	/// </summary>
	public void OnClick()
	{
		//if sound is muted 
		//then unmute
		if(SoundManagerScript.GetInstance().muted)
		{
			SoundManagerScript.GetInstance().UnMute();
		}
		//else mute sound 
		else
		{
			SoundManagerScript.GetInstance().MuteSound();
		}
	}
}
