using UnityEngine;

public class DisableForAndroid : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
	{

		// Deactivates its object as soon as it loads; nothing is checked first.
		gameObject.SetActive (false);
	}

}
