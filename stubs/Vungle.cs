// Stand-in for the Vungle ad service: no Vungle advert is ever loaded here.
using System;

public static class Vungle
{
	public static bool isAdvertAvailable ()
	{
		return false;
	}

	public static void playAd (bool incentivized, string user)
	{
		Console.WriteLine ("[Ads] Vungle ad for " + user + ": none is loaded here");
	}
}
