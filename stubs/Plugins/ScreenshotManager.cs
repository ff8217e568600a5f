// Stand-in for the ScreenshotManager plug-in: saves screenshots into a gallery folder under persistentDataPath.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
	public static event Action ScreenshotFinishedSaving;
	public static event Action ImageFinishedSaving;

	/// <summary>The gallery: a folder under persistentDataPath, one folder an album.</summary>
	public static string Gallery (string albumName) { return Path.Combine (Application.persistentDataPath, "Gallery", albumName); }

	/// <summary>After the frame is drawn, writes the screen (blank: nothing is rendered) as a PNG into the album.</summary>
	public static IEnumerator Save (string fileName, string albumName, bool callback)
	{
		yield return new WaitForEndOfFrame ();
		Texture2D screen = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
		screen.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		string folder = Gallery (albumName);
		Directory.CreateDirectory (folder);
		File.WriteAllBytes (Path.Combine (folder, fileName + "_" + DateTime.Now.ToString ("yyyyMMddHHmmssfff") + ".png"), screen.EncodeToPNG ());
		if (callback && ScreenshotFinishedSaving != null) ScreenshotFinishedSaving ();
	}

	/// <summary>Copies an existing image file into the gallery.</summary>
	public static IEnumerator SaveExisting (string filePath, bool callback)
	{
		yield return null;
		string folder = Gallery ("Existing");
		Directory.CreateDirectory (folder);
		File.Copy (filePath, Path.Combine (folder, Path.GetFileName (filePath)), true);
		if (callback && ImageFinishedSaving != null) ImageFinishedSaving ();
	}
}
