using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state (the scene, the prefs' folder, SkinsUnlockChecker.isNew).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own data folder and a fresh launch: the scene is loaded as the example loads
/// it and driven with the player's commands.
/// </summary>
public abstract class MenuTest : IDisposable
{
	readonly string dataPath = Directory.CreateTempSubdirectory ().FullName;
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected MenuTest ()
	{
		foreach (var field in typeof (AppSettings).GetFields ()) {
			field.SetValue (null, Activator.CreateInstance (field.FieldType));
		}
		SkinsUnlockChecker.isNew = null;
		Social.localUser = new LocalUser ();
		Advertisement.testAdReady = true;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		StoreInventory.SetBalanceForTest ("no_ads", 0);
		StoreInventory.SetBalanceForTest ("unlock_all", 0);
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Directory.Delete (dataPath, true);
	}

	/// <summary>Starts the game on a saved game of these key=value prefs.</summary>
	protected void Start (params string[] prefs)
	{
		File.WriteAllLines (Path.Combine (dataPath, "prefs.txt"), prefs);
		Program.Start (dataPath);
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands) {
			Program.Run (command);
		}
	}

	protected string Output { get { return output.ToString (); } }

	protected string DataPath { get { return dataPath; } }

	protected static bool Shown (string name)
	{
		return MenuScene.Find (name).activeInHierarchy;
	}

	protected static string TextOf (string name)
	{
		return MenuScene.Find (name).GetComponent<Text> ().text;
	}

	protected static bool Locked (string name)
	{
		return !MenuScene.Find (name).GetComponent<Button> ().interactable;
	}

	protected static T Menu<T> ()
	{
		return MenuScene.Find ("Menu").GetComponent<T> ();
	}

	protected static int Pref (string key)
	{
		return ObscuredPrefs.GetInt (key);
	}

	protected static bool Owned (string key)
	{
		return ObscuredPrefs.GetBool (key);
	}

	protected static IEnumerable<int> OwnedSkins ()
	{
		return Enumerable.Range (1, 38).Where (i => Owned (i.ToString ()));
	}

	protected static string[] AllSkinsBut (int locked)
	{
		return Enumerable.Range (1, 38).Where (i => i != locked).Select (i => i + "=true").ToArray ();
	}
}
