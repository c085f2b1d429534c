using Soomla.Store;

/// <summary>
/// The store's goods; the ids are the ones defined on the stores.
/// </summary>
public static class TouchdownIAPAssets
{

	public static readonly VirtualGood NO_ADS = new VirtualGood ("no_ads");

	public static readonly VirtualGood UNLOCK_ALL = new VirtualGood ("unlock_all");
}
