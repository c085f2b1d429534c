using UnityEngine;

/// <summary>
/// Shows the remaining touchdown count once at Start; it is not refreshed later.
/// </summary>
public class GiftNextTDs : MonoBehaviour
{

	public GiftController giftController;

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = giftController.nextGift.ToString ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
