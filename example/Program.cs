// Does the host's part for the menu scripts: loads the menu scene, runs its frames, and passes a
// player's commands from standard input, one a line, each followed by one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{

	const float frameTime = 1f / 30;

	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : ".");

		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>
	/// Loads the menu scene with dataPath as Application.persistentDataPath, and runs one frame.
	/// </summary>
	public static void Start (string dataPath)
	{
		MenuScene.Load (dataPath);
		PlayerLoop.Frame (frameTime);
	}

	/// <summary>
	/// One command: click NAME, wait SECONDS, show, set NAME VALUE or gizmos; then one frame.
	/// </summary>
	public static void Run (string line)
	{
		string[] words = line.Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words [0] : "";
		float seconds;

		if (command == "click" && words.Length == 2) {
			Click (words [1]);
		} else if (command == "wait" && words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (float waited = 0; waited < seconds; waited += frameTime) {
				PlayerLoop.Frame (frameTime);
			}
		} else if (command == "show" && words.Length == 1) {
			Show ();
		} else if (command == "set" && words.Length == 3) {
			Set (words [1], words [2]);
		} else if (command == "gizmos" && words.Length == 1) {
			foreach (MonoBehaviour behaviour in PlayerLoop.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
				PlayerLoop.Send (behaviour, "OnDrawGizmos");
			}
		} else {
			Console.WriteLine ("Unknown command: " + line);
		}

		PlayerLoop.Frame (frameTime);
	}

	// A tap does nothing on a hidden object or a button that is not interactable, as in Unity.
	static void Click (string name)
	{
		GameObject target = MenuScene.Find (name);
		if (target == null) {
			Console.WriteLine ("No object named " + name);
			return;
		}
		Button button = target.GetComponent<Button> ();
		if (target.activeInHierarchy && button != null && button.interactable && button.onClick != null) {
			// Like Unity, an exception in a handler is printed and play goes on.
			try {
				button.onClick ();
			} catch (Exception e) {
				Console.WriteLine (e);
			}
		}
	}

	static void Show ()
	{
		foreach (GameObject shown in PlayerLoop.Objects.Where (o => o.activeInHierarchy)) {
			string line = shown.name;
			Text text = shown.GetComponent<Text> ();
			if (text != null && text.text != "") {
				line += " \"" + text.text.Replace ("\n", " ") + "\"";
			}
			Image image = shown.GetComponent<Image> ();
			SpriteRenderer renderer = shown.GetComponent<SpriteRenderer> ();
			Sprite sprite = image ? image.sprite : renderer ? renderer.sprite : null;
			if (sprite != null) {
				line += " [" + sprite.name + "]";
			}
			Button button = shown.GetComponent<Button> ();
			if (button && !button.interactable) {
				line += " (locked)";
			}
			Console.WriteLine (line);
		}
	}

	// The play screens, which are not among these scripts, write this state.
	static void Set (string name, string value)
	{
		FieldInfo field = typeof (AppSettings).GetField (name, BindingFlags.Public | BindingFlags.Static);
		try {
			field.SetValue (null, Convert.ChangeType (value, field.FieldType, CultureInfo.InvariantCulture));
		} catch (Exception) {
			Console.WriteLine ("Cannot set " + name + " to " + value);
		}
	}
}
