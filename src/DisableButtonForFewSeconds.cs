using UnityEngine;

public class DisableButtonForFewSeconds : MonoBehaviour
{

	private float disableTime = 3f;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void DisableButton ()
	{

		gameObject.GetComponent<UnityEngine.UI.Button> ().interactable = false;

		// Every call queues its own re-enable 3 s later; the earliest pending one re-enables the
		// button.
		Invoke ("EnableButton", disableTime);
	}

	void EnableButton ()
	{

		gameObject.GetComponent<UnityEngine.UI.Button> ().interactable = true;
	}

}
