using UnityEngine;

public class CheckInternetConnection : MonoBehaviour
{

	public bool internetConnection;

	// Update is called once per frame
	void Update ()
	{

		internetConnection = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
