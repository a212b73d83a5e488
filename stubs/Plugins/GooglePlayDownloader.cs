// Stand-in for the Google Play expansion-file (OBB) downloader plug-in that ObbLoader calls.
// External storage is a folder under Application.persistentDataPath; with UNITY_NO_EXTERNAL_STORAGE=1
// there is none. FetchOBB prints the download it starts; a second of play later the main file is there
// (empty: no store is reached).
using System;
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
	public const string MAIN_FILE = "main.obb";
	public const string PATCH_FILE = "patch.obb";
	static string downloadFolder;
	static float downloadDone;

	// The expansion folder, or null when external storage cannot be reached.
	public static string GetExpansionFilePath()
	{
		if (Environment.GetEnvironmentVariable("UNITY_NO_EXTERNAL_STORAGE") == "1") return null;
		return Path.Combine(Application.persistentDataPath, "Android", "obb");
	}

	public static string GetMainOBBPath(string expansionFilePath)
	{
		return existing(expansionFilePath, MAIN_FILE);
	}

	public static string GetPatchOBBPath(string expansionFilePath)
	{
		return existing(expansionFilePath, PATCH_FILE);
	}

	public static void FetchOBB()
	{
		Debug.Log("GooglePlayDownloader: FetchOBB " + MAIN_FILE);
		downloadFolder = GetExpansionFilePath();
		downloadDone = Time.time + 1f;
	}

	private static string existing(string folder, string file)
	{
		string path = Path.Combine(folder, file);
		if (file == MAIN_FILE && folder == downloadFolder && Time.time >= downloadDone)
		{
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(path, new byte[0]);
			downloadFolder = null;
		}
		return File.Exists(path) ? path : null;
	}
}
