using UnityEngine;

public class DisableForIOS : MonoBehaviour
{
	// Use this for initialization
	void Awake ()
	{
		
	}
	
}
