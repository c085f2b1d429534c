/*
 * Shares a screenshot with a score message through the native ActivityView share sheet.
 * ShareScreenshot, started from the button, captures the screen to a PNG in persistent storage,
 * reads it back with WWW and shares the loaded bytes. takeCapture shares the encoded bytes
 * directly, and the two loadFromFile routines share a file given by path. Every route fills
 * imgBytes and imgLength before calling Share.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class IOSShare : MonoBehaviour {
	
	private string streamingImg = string.Empty;
	
	private string textForSharing = "Touchdown Hero";
	private string subjectTitle = "Touchdown Hero";

	private ActivityView.UIActivityType[] excludedActivities;
	private string destination;

	private int score;

	byte[] imgBytes;
	uint imgLength;

	// For the share button, which can't start a coroutine itself.
	public void ShareScreenshotButton ()
	{
		StartCoroutine (ShareScreenshot ());
	}

	public IEnumerator ShareScreenshot ()
	{
		
		// ReadPixels has to wait for the end of the frame so the rendered image is complete.
		yield return new WaitForEndOfFrame();

		// RGB24 drops alpha; the texture is destroyed as soon as it is encoded.
		var screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenTexture.ReadPixels( new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		Destroy(screenTexture);
		// The file is named by local time down to the second.
		string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(destination, dataToSave);

		// The saved file is read back through a file URL, and the share uses these loaded bytes
		// rather than dataToSave.
		using var www = new WWW("file://" + destination);

		yield return www;
		
		if(www.error == null)
		{
			imgBytes = www.bytes;
			imgLength = (uint)imgBytes.Length;

			// An empty read stops the coroutine without sharing.
			if (imgLength == 0) {
				
				Debug.Log("Image bytes array is null");
				yield break;
			}
			
			// The score in the message is AppSettings.Level cast to int.
			score = (int)AppSettings.Level;

			textForSharing = "Just scored " + score + " in Touchdown Hero! Try to beat that! http://share.example http://studio.example";

			ActivityView.Share(textForSharing, subjectTitle, imgBytes, imgLength);
		
		}else
		{
			Debug.Log("Error load image : "+www.error);
		}
	}

	/// <summary>
	/// Same load and share as the second half of ShareScreenshot, but for a path the caller
	/// supplies.
	/// </summary>
	IEnumerator loadFromFile2(string imagePath)
	{
		

		using var www = new WWW(imagePath);
		
		yield return www;
		
		if(www.error == null)
		{
			imgBytes = www.bytes;
			imgLength = (uint)imgBytes.Length;
			
			if (imgLength == 0) {
				
				Debug.Log("Image bytes array is null");
				yield break;
			}
			
			score = (int)AppSettings.Level;
			
			textForSharing = "Just scored " + score + " in Touchdown Hero! Try to beat that! http://share.example http://studio.example";
			
			ActivityView.Share(textForSharing, subjectTitle, imgBytes, imgLength);
			
		}else
		{
			Debug.Log("Error load image : "+www.error);
		}

	}

	/// <summary>
	/// Shares the encoded PNG straight from memory, with no file written.
	/// </summary>
	IEnumerator takeCapture()
	{
		
		yield return new WaitForEndOfFrame();
		
		// Create a texture the size of the screen
		var screenshot = new Texture2D(Screen.width, Screen.height);
		screenshot.ReadPixels( new Rect(0.0f, 0.0f, Screen.width, Screen.height), 0, 0);
		screenshot.Apply();
		
		imgBytes = screenshot.EncodeToPNG();
		Destroy(screenshot);
		imgLength = (uint)imgBytes.Length;
		
		Debug.Log("take capture completed!");
		
		Debug.Log("StreamingIMG = "+ streamingImg);

		score = (int) AppSettings.Level;
		
		textForSharing = "Just scored " + score + " in Touchdown Hero! Try to beat that! http://share.example http://studio.example";

		ActivityView.Share(textForSharing, subjectTitle, imgBytes, imgLength);
		
	}

	/// <summary>
	/// Unlike the other routes, this one shares the score field as it was last set instead of
	/// reading AppSettings.Level again.
	/// </summary>
	IEnumerator loadFromFile(string imagePath)
	{
		Debug.Log("load from file!");
		Debug.Log("StreamingIMG = "+ streamingImg);

		using var www = new WWW(imagePath);
		
		yield return www;
		
		if(www.error == null)
		{
			imgBytes = www.bytes;
			imgLength = (uint)imgBytes.Length;
			
			if (imgLength == 0) {
				
				Debug.Log("Image bytes array is null");
				yield break;
			}
			
			textForSharing = "Just scored " + score + " in Touchdown Hero! Try to beat that! http://share.example http://studio.example";
			
			ActivityView.Share(textForSharing, subjectTitle, imgBytes, imgLength);

			Debug.Log ("share screenshot completed!");
			
		}else
		{
			Debug.Log("Error load image : "+www.error);
		}

	}


}
