// Stand-in for the Soomla store (billing): nothing is owned unless a test's own call gives it,
// and no store answers a purchase or a restore here.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public class VirtualGood
	{
		public readonly string ItemId;

		public VirtualGood (string itemId)
		{
			ItemId = itemId;
		}
	}

	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int> ();

		public static int GetItemBalance (string itemId)
		{
			int balance;
			return balances.TryGetValue (itemId, out balance) ? balance : 0;
		}

		public static void BuyItem (string itemId)
		{
			Console.WriteLine ("[Store] purchase of " + itemId + " started; no store answers here, nothing is bought");
		}

		/// <summary>For tests only: sets what the player owns of an item.</summary>
		public static void SetBalanceForTest (string itemId, int balance)
		{
			balances [itemId] = balance;
		}
	}

	public static class SoomlaStore
	{
		public static void RestoreTransactions ()
		{
			Console.WriteLine ("[Store] restore asked; no store answers here, nothing is restored");
		}
	}
}
