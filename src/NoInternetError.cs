using UnityEngine;

public class NoInternetError : MonoBehaviour
{
	public GameObject internetErrorPopUp;
	public GameObject internetErrorPopUpGameOver;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Both popups always toggle together, so one call covers the game-over screen as well.
	/// </summary>
	public void ShowError ()
	{

		internetErrorPopUp.SetActive (true);
		internetErrorPopUpGameOver.SetActive (true);
	}

	public void HideError ()
	{

		internetErrorPopUp.SetActive (false);
		internetErrorPopUpGameOver.SetActive (false);
	}
}
