/*
 * Tests of the purchase buttons against the store stub, whose balances SetBalanceForTest sets: a
 * purchase request grants nothing while the balance is 0, and a click grants the item once it is
 * 1.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : MenuTest
{
	[Fact]
	public void RemoveAdsGrantsNothingUnpaidAndLocksTheButtonForThreeSeconds ()
	{
		Start ();
		Run ("click RemoveAds");
		Assert.Contains ("[Store] purchase of no_ads", Output);
		Assert.False (Owned ("no_ads"));
		// The button stays locked until the 3 s wait after a request has passed.
		Assert.True (Locked ("RemoveAds"));
		Run ("wait 3");
		Assert.False (Locked ("RemoveAds"));
		Assert.True (Shown ("RemoveAds"));

		StoreInventory.SetBalanceForTest ("no_ads", 1);
		Run ("click RemoveAds");
		Assert.True (Owned ("no_ads"));
		Assert.False (Shown ("RemoveAds"));
	}

	[Fact]
	public void UnlockAllGrantsNothingUnpaidAndEverySkinWhenOwned ()
	{
		Start ();
		// Back from page 0 reaches page 39, where the Unlock button is.
		Run ("click ShopButton", "click Back", "click Unlock");
		Assert.Contains ("[Store] purchase of unlock_all", Output);
		Assert.Empty (OwnedSkins ());

		StoreInventory.SetBalanceForTest ("unlock_all", 1);
		Run ("click Unlock");
		Assert.Equal (Enumerable.Range (1, 38), OwnedSkins ());
	}

	[Fact]
	public void RestoreClosesThePopUpOrSaysThereIsNoInternet ()
	{
		Start ();
		Run ("click ShopButton", "click Back", "click RestoreFlag");
		Assert.True (Shown ("RestorePopUp"));
		Run ("click Restore");
		Assert.False (Shown ("RestorePopUp"));

		Application.internetReachability = NetworkReachability.NotReachable;
		Run ("click RestoreFlag", "click Restore");
		// Without internet, Restore keeps the pop-up open and shows the error text.
		Assert.True (Shown ("RestorePopUp"));
		Assert.Equal ("NO\nINTERNET\nCONNECTION", TextOf ("RestoreError"));
		Run ("click CloseRestore");
		Assert.False (Shown ("RestorePopUp"));
	}
}
