using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SoundManagerScript : MonoBehaviour
{

	static SoundManagerScript instance;

	public AudioSource giftOpen;

	public bool muted;

	void Awake ()
	{

		instance = this;

		// The "sound" flag is true while sound is on; a first run starts with sound on.
		ObscuredPrefs.SetBool ("sound", ObscuredPrefs.GetBool ("sound", true));

		muted = !ObscuredPrefs.GetBool ("sound");
	}

	public static SoundManagerScript GetInstance ()
	{
		return instance;
	}

	public void MuteSound ()
	{

		muted = true;

		ObscuredPrefs.SetBool ("sound", false);
		ObscuredPrefs.Save ();
	}

	public void UnMute ()
	{

		muted = false;

		ObscuredPrefs.SetBool ("sound", true);
		ObscuredPrefs.Save ();
	}

	public void PlayGiftOpen ()
	{

		if (!muted) {

			giftOpen.Play ();
		}
	}
}
