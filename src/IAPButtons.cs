/*
 * Handles store buttons through the Soomla store. Each purchase button buys its item when the
 * balance is below one; when the item is already owned, it writes the matching ObscuredPrefs flag
 * and applies it. Restore is only tried when there is a connection.
 */
using UnityEngine;
using Soomla.Store;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class IAPButtons : MonoBehaviour {


	public GameObject[] removeAdsButtons;

	public CheckInternetConnection internetConnection;

	public UnityEngine.UI.Text restoreErrorText;

	public RestorePopUp restorePopUp;
	public SkinsUnlockChecker skinChecker;


	void Start () {


	}

	public void RemoveAds () {
	
		Debug.Log("Click REMOVE ADS button");

		if (StoreInventory.GetItemBalance(TouchdownIAPAssets.NO_ADS.ItemId) < 1) {
		
			StoreInventory.BuyItem(TouchdownIAPAssets.NO_ADS.ItemId);
		
		} else {
		
			Debug.Log("You already have that item");

			// Saved at once; HideRemoveAds is a static flag that the remove-ads button checks
			// every frame and then clears.
			ObscuredPrefs.SetBool("no_ads", true);
			ObscuredPrefs.Save();

			AppSettings.HideRemoveAds = true;
		}
	}

	public void UnlockAllCharacters () {

		Debug.Log("Click UNLOCK ALL button");

		if (StoreInventory.GetItemBalance(TouchdownIAPAssets.UNLOCK_ALL.ItemId) < 1) {
			
			StoreInventory.BuyItem(TouchdownIAPAssets.UNLOCK_ALL.ItemId);
			
		} else {
			
			Debug.Log("You already have that item");

			ObscuredPrefs.SetBool("unlock_all", true);
			ObscuredPrefs.Save();

			// Lets the skin checker pick up the newly written unlock_all flag.
			skinChecker.CheckUnlocks();
		}

	}

	public void RestorePurchases () {

		if (internetConnection.internetConnection) {
		
			try
			{
				SoomlaStore.RestoreTransactions();
			}
			catch (Exception e)
			{
				UnityEngine.Debug.Log("SOOMLA/UNITY" + e.Message);
			}

			// The pop-up closes whether or not restoring threw; failures are only logged.
			restorePopUp.HidePopUp();

		} else {

			restoreErrorText.text = "NO\nINTERNET\nCONNECTION";
		}
	}
}
