using UnityEngine;

public class DisableForAndroid : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
	{

		// Deactivates its object as soon as it loads, in Android builds only.
#if UNITY_ANDROID
		gameObject.SetActive (false);
#endif
	}

}
