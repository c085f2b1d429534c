using UnityEngine;

/// <summary>
/// Toggles the restore popup object; Start and Update are empty.
/// </summary>
public class RestorePopUp : MonoBehaviour {

	public GameObject popUp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowPopUp () {

		popUp.SetActive(true);
	}

	public void HidePopUp () {

		popUp.SetActive(false);
	}
}
