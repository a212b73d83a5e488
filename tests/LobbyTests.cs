/*
 * Covers the lobby, options and sponsor scenes. That includes first-run save setup, the shown sale
 * and capital, scene changes through the fade, the title call and Maribel's taps. It also checks
 * the news window and banner, and option rows that save, clamp and apply their values. Tests write
 * PlayerPrefs before Start and read back the save, Host's recorded sounds, addresses and log,
 * GUIText contents and WebViewObject state. LobbyDebugTests runs with debugBuild set to reach the
 * memory-info, data-reset and share controls at fixed tap points.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LobbyTests : Boot
{
	string Text( string name ) { return GameObject.Find( name ).GetComponent<GUIText>().text; }
	/// <summary>
	/// Fetches the game's own system text by id, so addresses and labels are compared against its
	/// table rather than copied into the tests.
	/// </summary>
	string SysText( int id ) { return SingletonMonoBehaviour<DataManager>.Instance.getSysText( id ); }
	WebViewObject WebView { get { return GameObject.Find( "WebViewObject" ).GetComponent<WebViewObject>(); } }

	void ToLobby()
	{
		Start();
		WaitFor( "101_Lobby" );
	}

	[Fact]
	public void FirstRunInitialisesTheSaveAndTheLobbyShowsIt()
	{
		ToLobby();
		// An empty save writes the syokika log line, default options and gossip keys, and both
		// totals show 0.
		Assert.Contains( "Log: syokika", Host.Log );
		Assert.Equal( 100, PlayerPrefs.GetInt( "OptionSE" ) );
		Assert.True( PlayerPrefs.HasKey( "Gossip1001" ) );
		Assert.Equal( "0", Text( "goHighestSalesText2_0" ) );
		Assert.Equal( "0", Text( "goCapitalText2_0" ) );
	}

	[Fact]
	public void ASavedGameIsKeptAndItsSaleAndCapitalShown()
	{
		PlayerPrefs.SetInt( "Capital", 1234 );
		PlayerPrefs.SetInt( "HeighestSale", 5678 );
		// A voice setting of 40 is expected back as volume 0.4 on the title call.
		PlayerPrefs.SetInt( "OptionVoice", 40 );
		ToLobby();
		Assert.DoesNotContain( "Log: syokika", Host.Log );
		Assert.Equal( "5678", Text( "goHighestSalesText2_0" ) );
		Assert.Equal( "1234", Text( "goCapitalText2_0" ) );
		// the title call is heard at the saved voice volume
		Assert.Matches( "^(sys1001|sys1002|sys2001|sys2002|sys3003) 0.4$", Host.Sounds.Last() );
	}

	[Fact]
	public void PlayGossipAndSettingsLoadTheirScenesThroughTheFade()
	{
		ToLobby();
		// Each pair is a lobby button and its scene. Just after the tap the lobby is still loaded
		// and a fade is running. The loop stops at 201_Game without returning.
		foreach( var b in new[] { new[] { "goGossip", "401_Gossip" }, new[] { "goSettings", "701_Option" }, new[] { "goPlayButton", "201_Game" } } )
		{
			TapObject( b[ 0 ] );
			Assert.Equal( "101_Lobby", Scene );
			Assert.True( SingletonMonoBehaviour<FadeManager>.Instance.isFading );
			WaitFor( b[ 1 ] );
			if( b[ 1 ] == "201_Game" ) break;
			TapObject( "goReturnButton" );
			WaitFor( "101_Lobby" );
		}
	}

	[Fact]
	public void TappingMaribelChangesHerFaceAndLine()
	{
		ToLobby();
		SpriteRenderer face = GameObject.Find( "goMaribel" ).GetComponent<SpriteRenderer>();
		string before = face.sprite.name;
		for( int i = 0; i < 5; i++ )
		{
			// Each of five taps at Maribel's spot adds exactly one sys12xx sound at volume 1, and
			// by the end her sprite has changed.
			int heard = Host.Sounds.Count;
			Tap( -1.6f, -5.4f );
			Assert.Matches( "^sys12[0-2][0-9] 1$", Host.Sounds.Last() );
			Assert.Equal( heard + 1, Host.Sounds.Count );
		}
		Assert.NotEqual( before, face.sprite.name );
	}

	[Fact]
	public void TheNewsWindowShowsItsPageUntilClosedThenTheLodgeBannerOpensItsAddress()
	{
		ToLobby();
		// The news view opens system text 9302 and is visible. The close button removes the close
		// and backdrop objects, and one frame later the view is hidden.
		Assert.Equal( SysText( 9302 ), WebView.url );
		Assert.True( WebView.visibility );
		TapObject( "goButtonNewsClose" );
		Frames( 1 );
		Assert.Null( GameObject.Find( "goButtonNewsClose" ) );
		Assert.Null( GameObject.Find( "goButtonNewsBg" ) );
		Assert.False( WebView.visibility );
		TapObject( "goLodgeBanner" );
		Assert.Equal( new[] { SysText( 9002 ) }, Host.OpenedUrls );
	}

	[Fact]
	public void TheTitleCallPlaysOnTheFirstVisitAndAfterAResultOnly()
	{
		// Counts only the five title-call names followed by a space, so other sys sounds are left
		// out.
		Func<int> calls = () => Host.Sounds.Count( s => System.Text.RegularExpressions.Regex.IsMatch( s, "^(sys1001|sys1002|sys2001|sys2002|sys3003) " ) );
		ToLobby();
		Assert.Equal( 1, calls() );
		TapObject( "goSettings" );
		WaitFor( "701_Option" );
		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
		Assert.Equal( 1, calls() );
		Application.LoadLevel( "301_Result" );
		WaitFor( "301_Result" );
		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
		Assert.Equal( 2, calls() );
	}

	void ToOptions()
	{
		ToLobby();
		TapObject( "goSettings" );
		WaitFor( "701_Option" );
	}

	/// <summary>
	/// Taps a row's minus or plus button, named with the key as prefix. It checks the shown value,
	/// the saved int and the last sound's name and volume. For example, OptionSE 100 minus gives 95
	/// and the button sound at 0.95.
	/// </summary>
	void Push( string key, string button, string shown, string heard )
	{
		TapObject( key + button );
		Assert.Equal( shown, Text( key + "goVolumeValue_0" ) );
		Assert.Equal( int.Parse( shown ), PlayerPrefs.GetInt( key ) );
		Assert.Equal( heard, Host.Sounds.Last() );
	}

	[Fact]
	public void EachRowChangesSavesAndAppliesItsValue()
	{
		ToOptions();
		// Volumes start at 100, so one minus gives 95 and each music row previews at 0.95.
		// OptionMoveAdjust starts at 0 and has no sound of its own, so the SE sound stays the last
		// one heard.
		Push( "OptionGame", "goMinus", "95", "rock-loop1-2-game 0.95" );
		Push( "OptionNormal", "goMinus", "95", "TAM_loop02x3 0.95" );
		Push( "OptionVoice", "goMinus", "95", "sys1076 0.95" );
		Push( "OptionSE", "goMinus", "95", "_gachiyo_piko 0.95" );
		Push( "OptionMoveAdjust", "goMinus", "-1", "_gachiyo_piko 0.95" );
		Push( "OptionMoveAdjust", "goPlus", "0", "_gachiyo_piko 0.95" );
		Push( "OptionMoveAdjust", "goPlus", "1", "_gachiyo_piko 0.95" );
		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
		TapObject( "goPlayButton" );
		WaitFor( "201_Game" );
		// A move adjust of 1 gives flickAjast 1.01, that is 1 + value / 100.
		Assert.Equal( 1.01f, SingletonMonoBehaviour<InputManager>.Instance.flickAjast, 4 );
	}

	[Fact]
	public void ValuesStayWithinTheirRanges()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "OptionNormal", 100 );
		PlayerPrefs.SetInt( "OptionSE", 5 );
		PlayerPrefs.SetInt( "OptionMoveAdjust", -100 );
		ToOptions();
		// SE 5 minus gives 0 and stays there, so every later button sound plays at volume 0.
		// Normal stays at 100 on plus, and move adjust stays at -100 on minus.
		Push( "OptionSE", "goMinus", "0", "_gachiyo_piko 0" );
		Push( "OptionSE", "goMinus", "0", "_gachiyo_piko 0" );
		Push( "OptionNormal", "goPlus", "100", "_gachiyo_piko 0" );
		Push( "OptionMoveAdjust", "goMinus", "-100", "_gachiyo_piko 0" );
		Push( "OptionMoveAdjust", "goPlus", "-99", "_gachiyo_piko 0" );
	}

	[Fact]
	public void SponsorOpensTheCreditsAndBackReturnsToTheOptions()
	{
		ToOptions();
		TapObject( "goSponsor" );
		WaitFor( "801_Sponsor" );
		// The sponsor scene writes the staff-roll page and its stylesheet into persistentDataPath,
		// and the web view opens the page by file address.
		string html = Path.Combine( Application.persistentDataPath, "staffroll_write.html" );
		Assert.Contains( "staffroll_style_android.css", File.ReadAllText( html ) );
		Assert.StartsWith( "body", File.ReadAllText( Path.Combine( Application.persistentDataPath, "staffroll_style_android.css" ) ) );
		WebViewObject web = GameObject.Find( "WebViewObject" ).GetComponent<WebViewObject>();
		Assert.Equal( "file://" + html, web.url );
		Assert.True( web.visibility );
		// The label's first line is system text 5003 with 5.00 appended. The second line is a time
		// within ten minutes of the assembly's last write.
		string[] label = Text( "goBuildDate_0" ).Split( '\n' );
		Assert.Equal( SysText( 5003 ) + "5.00", label[ 0 ] );
		DateTime built = File.GetLastWriteTime( typeof( x801_Sponsor ).Assembly.Location );
		Assert.InRange( DateTime.ParseExact( label[ 1 ], "yyyy/MM/dd HH:mm:ss", null ), built.AddMinutes( -10 ), built.AddMinutes( 10 ) );
		TapObject( "goReturnButton" );
		WaitFor( "701_Option" );
	}
}

public class LobbyDebugTests : Boot
{
	/// <summary>
	/// Every test here runs with debugBuild set, for the debug controls tapped below.
	/// </summary>
	public LobbyDebugTests() : base( debugBuild: true ) { }

	void ToLobby()
	{
		Start();
		WaitFor( "101_Lobby" );
	}

	/// <summary>
	/// A round trip through options reloads the lobby, which is when saved changes show and a
	/// cleared save is set up again.
	/// </summary>
	void ReenterLobby()
	{
		TapObject( "goSettings" );
		WaitFor( "701_Option" );
		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
	}

	[Fact]
	public void MemoryInfoUnlocksTheGossipsInterviewsAndCapitalItNames()
	{
		ToLobby();
		// The memory-info tap point unlocks some keys and leaves others at 0. Capital 100000 and
		// the PlusMove on the gossip button appear only after reentering.
		Tap( 1.5f, 0f );
		Assert.Equal( 1, PlayerPrefs.GetInt( "Gossip1003" ) );
		Assert.Equal( 1, PlayerPrefs.GetInt( "GossipNew1031" ) );
		Assert.Equal( 0, PlayerPrefs.GetInt( "Gossip1004" ) );
		Assert.Equal( 1, PlayerPrefs.GetInt( "Interview1021" ) );
		Assert.Equal( 1, PlayerPrefs.GetInt( "InterviewPow1023" ) );
		Assert.Equal( 0, PlayerPrefs.GetInt( "InterviewPow1017" ) );
		ReenterLobby();
		Assert.Equal( "100000", GameObject.Find( "goCapitalText2_0" ).GetComponent<GUIText>().text );
		Assert.NotNull( GameObject.Find( "goGossip" ).GetComponent<PlusMove>() );
	}

	[Fact]
	public void DataResetClearsTheSaveAndTheLobbyInitialisesItAgain()
	{
		PlayerPrefs.SetInt( "Capital", 500 );
		ToLobby();
		// Data reset deletes the save at once, but it is not set up again until the lobby reloads.
		Tap( -2.3f, 0f );
		Assert.False( PlayerPrefs.HasKey( "Capital" ) );
		Assert.DoesNotContain( "Log: syokika", Host.Log );
		ReenterLobby();
		Assert.Contains( "Log: syokika", Host.Log );
		Assert.Equal( "0", GameObject.Find( "goCapitalText2_0" ).GetComponent<GUIText>().text );
	}

	[Fact]
	public void TweetOpensTheShareAddress()
	{
		ToLobby();
		// The share button must open exactly one address.
		TapObject( "goTwitter" );
		Assert.Equal( new[] { "https://twitter.com/intent/tweet?text=test" }, Host.OpenedUrls );
	}
}
