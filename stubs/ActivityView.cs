// Stand-in for the iOS share sheet: prints what would be shared.
using System;

public static class ActivityView
{
	public enum UIActivityType
	{
	}

	public static void Share (string text, string subject, byte[] imageBytes, uint imageLength)
	{
		Console.WriteLine ("[Share] " + subject + ": " + text + " with a " + imageLength + " byte image");
	}
}
