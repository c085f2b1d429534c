using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds one player object per skin id (0 to 39) and shows only the selected one.
/// </summary>
public class PlayerSpawnerScript : MonoBehaviour
{

	public GameObject[] pooledTypes;

	public int actualPlayer;

	// Use this for initialization
	void Start ()
	{
		// Shows the skin saved by GiftController; one below it, since ShowNext moves up first.
		actualPlayer = ObscuredPrefs.GetInt ("currentSkin") - 1;

		ShowNext ();
	}

	public void ShowNext ()
	{

		actualPlayer = (actualPlayer + 1) % pooledTypes.Length;

		ShowActualPlayer ();
	}

	public void ShowPrevious ()
	{

		actualPlayer = (actualPlayer + pooledTypes.Length - 1) % pooledTypes.Length;

		ShowActualPlayer ();
	}

	void ShowActualPlayer ()
	{

		for (int i = 0; i < pooledTypes.Length; i++) {

			pooledTypes [i].SetActive (i == actualPlayer);
		}

		AppSettings.ActualPlayerSkin = actualPlayer;
	}
}
