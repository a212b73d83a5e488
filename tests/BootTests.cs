/*
 * Boots the game from a fresh data folder and checks that the boot scene waits for the
 * expansion-file download before opening the lobby, or stays put and shows notice 5005 without
 * external storage.
 */
using System;
using UnityEngine;
using Xunit;

public class BootTests : Boot
{
	[Fact]
	public void BootChecksTheExpansionFilesAndOpensTheLobby()
	{
		Start();
		// the lobby waits for the main expansion file that FetchOBB downloads
		Frames( 30 );
		Assert.Equal( "001_General", Scene );
		WaitFor( "101_Lobby" );
		Assert.Contains( "Log: 04 GetExpansionFilePath", Host.Log );
		Assert.Contains( "Log: GooglePlayDownloader: FetchOBB main.obb", Host.Log );
		Assert.Contains( "goPlayButton", Screen );
	}

	[Fact]
	public void WithoutExternalStorageTheBootScreenShowsTheNoticeAndStays()
	{
		Environment.SetEnvironmentVariable( "UNITY_NO_EXTERNAL_STORAGE", "1" );
		Start();
		// WaitFor's 600 frames stand for ten seconds of play, so these 300 frames are about five
		// seconds in 001_General.
		Frames( 300 );
		Assert.Equal( "001_General", Scene );
		Assert.Contains( SingletonMonoBehaviour<DataManager>.Instance.getSysText( 5005 ), GameObject.Find( "goLoaderText" ).GetComponent<UnityEngine.UI.Text>().text );
	}
}
