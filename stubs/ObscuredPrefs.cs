// Stand-in for the anti-cheat prefs (CodeStage.AntiCheat.ObscuredTypes): values are stored as they
// are in prefs.txt in Application.persistentDataPath, one key=value a line, and written at every
// change, so they last across runs as prefs do when the game quits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "prefs.txt"); } }

		static Dictionary<string, string> Read ()
		{
			Dictionary<string, string> values = new Dictionary<string, string> ();
			if (File.Exists (FilePath)) {
				foreach (string line in File.ReadAllLines (FilePath)) {
					int equals = line.IndexOf ('=');
					if (equals > 0) {
						values [line.Substring (0, equals).Trim ()] = line.Substring (equals + 1).Trim ();
					}
				}
			}
			return values;
		}

		static void Write (string key, string value)
		{
			Dictionary<string, string> values = Read ();
			values [key] = value;
			File.WriteAllLines (FilePath, values.Select (pair => pair.Key + "=" + pair.Value));
		}

		public static int GetInt (string key)
		{
			string value;
			int number;
			return Read ().TryGetValue (key, out value) && int.TryParse (value, out number) ? number : 0;
		}

		public static void SetInt (string key, int value)
		{
			Write (key, value.ToString ());
		}

		public static bool GetBool (string key, bool defaultValue = false)
		{
			string value;
			return Read ().TryGetValue (key, out value) ? value == "true" : defaultValue;
		}

		public static void SetBool (string key, bool value)
		{
			Write (key, value ? "true" : "false");
		}

		public static void Save ()
		{
			Console.WriteLine ("[Prefs] saved to " + FilePath);
		}
	}
}
