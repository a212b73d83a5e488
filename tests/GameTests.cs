/*
 * Drives 201_Game and 301_Result through the Boot harness and checks what a player sees: the stage
 * table's run through loop one's three stages into loop two, pausing, the game-over menu, and the
 * result screen with its ads. Each test boots on a fresh data folder, and the values a run should
 * start from are put in PlayerPrefs before ToGame. HoldUntilGameOver ends a run by pressing below
 * the ship until the menu shows. It returns the displayed score, which the tests compare with the
 * saved Capital and HeighestSale, with the menu texts and with the share URL built from system
 * texts. GameDebugTests visits the result screen in a debug build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Boot
{
	/// <summary>The main copy of a Fonter text (its outline copies are _1 to _8).</summary>
	protected static string Text( string name ) { return GameObject.Find( name + "_0" ).GetComponent<GUIText>().text; }
	/// <summary>
	/// Null when no goCharactorText object is found, so the Play callback below records captions
	/// only on frames that show one.
	/// </summary>
	protected static string Caption { get { GameObject g = GameObject.Find( "goCharactorText" ); return g == null ? null : g.GetComponent<UnityEngine.UI.Text>().text; } }
	protected static string SysText( int id ) { return SingletonMonoBehaviour<DataManager>.Instance.getSysText( id ); }
	protected static bool Shown( string name ) { return GameObject.Find( name ) != null; }

	/// <summary>
	/// Plays from the ready time through loop one and stops once the display reads loop two, stage
	/// one, collecting stage displays, captions and watched objects on the way.
	/// </summary>
	[Fact]
	public void TheStageTableDrivesWavesBossesStagesAndLoops()
	{
		ToGame();
		// the ready time: the stage-one caption and logo, no enemy yet
		Assert.Equal( "Stage 1: open for business!", Caption );
		Assert.Contains( "[logo_stage1]", Screen );
		Assert.Equal( "1 - 1 / Shot: 1", Text( "goDispStage" ) );
		Assert.Equal( "0", Text( "goScore" ) );
		Assert.False( Shown( "goHumanNormal" ) );
		Frames( 150 );
		Assert.True( Shown( "goHumanNormal" ) );

		var stages = new HashSet<string>();
		var captions = new HashSet<string>();
		var seen = new HashSet<string>();
		string[] watch = { "goItemPower", "goItemGossip", "goUFO", "goBossRoyceNormal", "goHelicopter", "goBossSaurus", "goMibLimousine", "goBossRoyceEx" };
		// score holds the previous frame's display, so the callback can take the gain of a single
		// frame; bossPay stays 0 until it is set.
		int score = 0, bossPay = 0;
		Play( 12000, () =>
		{
			int now = int.Parse( Text( "goScore" ) );
			// Once the first boss has been seen and is gone, that frame's gain is taken as its
			// pay: a display going from 1200 to 1500 gives 300. A gain of 0 leaves bossPay at 0,
			// so a later frame is tried.
			if( bossPay == 0 && seen.Contains( "goBossRoyceNormal" ) && !Shown( "goBossRoyceNormal" ) ) bossPay = now - score;
			score = now;
			stages.Add( Text( "goDispStage" ) );
			if( Caption != null ) captions.Add( Caption );
			foreach( string n in watch ) if( Shown( n ) ) seen.Add( n );
			// Play also returns early on a game over with no continue to tap, and the asserts
			// below then fail.
			return Text( "goDispStage" ).StartsWith( "2 - 1" );
		} );

		// Where keeps watch's order and drops names never seen, so equality means all eight names
		// appeared at least once.
		Assert.Equal( watch, watch.Where( seen.Contains ) );
		Assert.Contains( stages, s => s.StartsWith( "1 - 2" ) );
		Assert.Contains( stages, s => s.StartsWith( "1 - 3" ) );
		Assert.StartsWith( "2 - 1", Text( "goDispStage" ) );
		// power items raised the shot level
		Assert.Contains( stages, s => s.StartsWith( "1 - 1 / Shot: " ) && s != "1 - 1 / Shot: 1" );
		Assert.Subset( captions, new HashSet<string> { "A tough one is coming!", "Here comes the boss!", "Stage clear!", "Stage 2: open for business!", "Stage 3: open for business!" } );
		// enemies were hit and killed, the mid-bosses and bosses too; the first boss pays 300, once
		Assert.Contains( Host.Sounds, s => s.StartsWith( "_gachiyo_doka3 " ) );
		Assert.Contains( Host.Sounds, s => s.StartsWith( "_gachiyo_doka " ) );
		Assert.Contains( Host.Sounds, s => s.StartsWith( "_pirohashi_gekido " ) );
		Assert.Contains( Host.Sounds, s => s.StartsWith( "_pirohashi_gekido_2 " ) );
		// bossPay is the whole gain of one frame, so anything else scored in that frame adds to
		// the 300; up to 20 more is accepted.
		Assert.InRange( bossPay, 300, 320 );
		// the first boss's gossip was caught
		Assert.Equal( 1, PlayerPrefs.GetInt( "Gossip1018" ) );

		// standing still ends the run; after loop 1 a release build offers no continue, and restart moves to the middle
		for( int i = 0; i < 3000 && !Shown( "goGameOverMenu" ); i++ ) Frames( 1 );
		Assert.True( Shown( "goGameOverMenu" ) );
		Assert.False( Shown( "goContinue" ) );
		// Compared to three decimal places, since the position is a float.
		Assert.Equal( 0.4f, GameObject.Find( "goReStart" ).transform.position.x, 3 );
	}

	/// <summary>Holds the pointer still below the ship until a hit ends the run.</summary>
	protected int HoldUntilGameOver()
	{
		// Each Press holds the pointer at (0, -5) for one frame; if no menu shows within 3000
		// frames, the assert below fails.
		for( int i = 0; i < 3000 && !Shown( "goGameOverMenu" ); i++ ) Press( 0, -5f );
		Assert.True( Shown( "goGameOverMenu" ) );
		Release();
		Frames( 30 );
		// The returned number is the one the tests expect to be added to Capital and shown on the
		// menu.
		return int.Parse( Text( "goScore" ) );
	}

	/// <summary>The menu's texts (main copies), in order: "Sales", the score, "Best sales", the best.</summary>
	protected static string[] MenuTexts()
	{
		// Walks the menu's whole subtree and keeps only GUIText components whose object name ends
		// in _0, so each Fonter text counts once and not for its outline copies.
		return Below( GameObject.Find( "goGameOverMenu" ).transform ).Select( c => c.GetComponent<GUIText>() )
			.Where( t => t != null && t.name.EndsWith( "_0" ) ).Select( t => t.text ).ToArray();
	}
	static IEnumerable<Transform> Below( Transform t )
	{
		// Each child is yielded before its own descendants, a depth-first pre-order walk over the
		// children the enumerator gives.
		foreach( Transform c in t ) { yield return c; foreach( Transform g in Below( c ) ) yield return g; }
	}

	[Fact]
	public void ThePauseButtonStopsEverythingUntilResumed()
	{
		ToGame();
		Frames( 200 );
		// Before pausing, the return button sits at x -4.7; pausing moves it to -2.7.
		Assert.Equal( new Vector3( -4.7f, -4.98f, 0 ), GameObject.Find( "goReturnButton" ).transform.position );
		TapObject( "goPauseButton" );
		Frames( 60 );
		// the resume button sits on the ship, the return button has slid in
		Assert.Contains( "goPauseButton (0.00, -4.50) [button_resume]", Screen );
		Assert.Contains( "goReturnButton (-2.70, -4.98) [button_return]", Screen );
		// While paused nothing on screen changes, so the whole screen dump after 120 more frames
		// must match this one.
		string paused = Screen;
		Frames( 120 );
		Assert.Equal( paused, Screen );

		// Pressing where the resume button sits taps it; no Release follows, so the pointer is
		// still held during the next 30 frames, in which a goQ6Shot object is expected.
		Press( 0, -4.5f );
		Frames( 30 );
		Assert.Contains( "goPauseButton (2.50, -4.98) [button_pause]", Screen );
		Assert.Contains( "goReturnButton (-4.70, -4.98) [button_return]", Screen );
		Assert.NotEqual( paused, Screen );
		Assert.True( Shown( "goQ6Shot" ) );
	}

	[Fact]
	public void GameOverAddsTheScoreAndItsMenuSharesContinuesAndReturns()
	{
		ToGame();
		// With nothing saved before, Capital and HeighestSale must both equal the first run's
		// score.
		int first = HoldUntilGameOver();
		Assert.True( first > 0 );
		Assert.Equal( first, PlayerPrefs.GetInt( "Capital" ) );
		Assert.Equal( first, PlayerPrefs.GetInt( "HeighestSale" ) );
		// the score is the best: Maribel's high-score reaction
		Assert.Equal( new[] { "Sales", first.ToString(), "Best sales", first.ToString() }, MenuTexts() );
		Assert.Contains( GameObject.Find( "goMaribelFace" ).GetComponent<SpriteRenderer>().sprite.name, new[] { "face_maribel_02_moenikkori", "face_maribel_24_yaruki" } );
		// The gossip text must be one of system texts 1031 to 1033, in their default strings with
		// every ‡ removed.
		Assert.Contains( GameObject.Find( "goGossipText" ).GetComponent<UnityEngine.UI.Text>().text,
			new[] { 1031, 1032, 1033 }.Select( id => SingletonMonoBehaviour<DataManager>.Instance.getSysTextDefaultString( id ).Replace( "‡", "" ) ) );
		foreach( string b in new[] { "goContinue", "goReStart", "goTwitter" } ) Assert.True( Shown( b ), b );
		Assert.Equal( -2.7f, GameObject.Find( "goReturnButton" ).transform.position.x, 3 );

		TapObject( "goTwitter" );
		// The share URL is the intent address followed by the escaped, space-joined texts: for a
		// new best 6003, the score, 6092, 6013, then 6096 and 6094.
		Assert.Equal( "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL( SysText( 6003 ) + " " + first + " " + SysText( 6092 ) + " " + SysText( 6013 ) + " " + SysText( 6096 ) + " " + SysText( 6094 ) ), Host.OpenedUrls.Last() );

		// continue: the menu goes, the run goes on from a score of 0
		TapObject( "goContinue" );
		Frames( 2 );
		Assert.False( Shown( "goGameOverMenu" ) );
		Assert.Equal( "0", Text( "goScore" ) );
		int second = HoldUntilGameOver();
		// Capital adds every run's score while HeighestSale keeps the larger: runs of 400 then 250
		// give 650 and 400.
		Assert.Equal( first + second, PlayerPrefs.GetInt( "Capital" ) );
		Assert.Equal( Math.Max( first, second ), PlayerPrefs.GetInt( "HeighestSale" ) );

		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
		// The lobby shows the Capital total on the main copy of goCapitalText2.
		Assert.Equal( ( first + second ).ToString(), GameObject.Find( "goCapitalText2_0" ).GetComponent<GUIText>().text );
	}

	[Fact]
	public void ALowerScoreKeepsTheBestAndRestartBeginsANewRun()
	{
		// Set before the game boots, so the run starts with 5 banked and a best this run is
		// expected to stay under.
		PlayerPrefs.SetInt( "Capital", 5 );
		PlayerPrefs.SetInt( "HeighestSale", 100000 );
		ToGame();
		int score = HoldUntilGameOver();
		Assert.Equal( 5 + score, PlayerPrefs.GetInt( "Capital" ) );
		Assert.Equal( 100000, PlayerPrefs.GetInt( "HeighestSale" ) );
		Assert.Equal( new[] { "Sales", score.ToString(), "Best sales", "100000" }, MenuTexts() );
		// far below the best: Maribel's poorest reaction and the poor-sales share text
		Assert.Contains( GameObject.Find( "goMaribelFace" ).GetComponent<SpriteRenderer>().sprite.name,
			new[] { "face_maribel_05_sirome", "face_maribel_11_ikari", "face_maribel_23_bibiri", "face_maribel_20_neoki" } );
		TapObject( "goTwitter" );
		Assert.Equal( "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL( SysText( 6001 ) + " " + score + " " + SysText( 6091 ) + " " + SysText( 6011 ) + " " + SysText( 6096 ) + " " + SysText( 6094 ) ), Host.OpenedUrls.Last() );
		// no pausing under the menu
		TapObject( "goPauseButton" );
		Assert.Equal( "button_pause", GameObject.Find( "goPauseButton" ).GetComponent<SpriteRenderer>().sprite.name );

		// Restart stays in 201_Game and begins again from the ready time, with the score at 0 and
		// the stage-one caption.
		TapObject( "goReStart" );
		Frames( 60 );
		Assert.Equal( "201_Game", Scene );
		Assert.False( Shown( "goGameOverMenu" ) );
		Assert.Equal( "0", Text( "goScore" ) );
		Assert.Equal( "Stage 1: open for business!", Caption );
	}

	/// <summary>Loads the result screen by name, as the start's load command does, and lets it play out.</summary>
	protected void ToResult()
	{
		Application.LoadLevel( "301_Result" );
		Host.Frame();
		Frames( 150 );
	}

	[Fact]
	public void TheResultCelebratesANewBestSharesItShowsTheAdAndReturns()
	{
		ToGame();
		int score = HoldUntilGameOver();
		// Clearing the sounds leaves only the result screen's voice lines to search below.
		Host.Sounds.Clear();
		ToResult();
		Assert.Equal( "301_Result", Scene );
		// Single means exactly one interstitial line in the log, which has not been cleared since
		// boot.
		Assert.Single( Host.Log, "Log: AdLantis: interstitial ADLANTIS_INTERSTITIAL_PUBLISHER_ID" );
		// the score is the best: a high-score line, its face, its words and its share text go together
		string[] voices = { "sys1031", "sys1032", "sys1033", "sys1045" };
		string[] faces = { "face_maribel_02_moenikkori", "face_maribel_02_moenikkori", "face_maribel_24_yaruki", "face_maribel_18_darasinakuninmari" };
		// k is the first of the four high-score voices heard and picks the matching face, message
		// and share text: hearing sys1033 gives k 2, face_maribel_24_yaruki, message 1015 and
		// share text 6015.
		int k = Array.FindIndex( voices, v => Host.Sounds.Any( x => x.StartsWith( v + " " ) ) );
		Assert.True( k >= 0, string.Join( ", ", Host.Sounds ) );
		Assert.True( Shown( "goHeighestScore" ) );
		Assert.Equal( faces[ k ], GameObject.Find( "goMaribel" ).GetComponent<SpriteRenderer>().sprite.name );
		Assert.Equal( SysText( 1013 + k ), Text( "goMessageObject" ) );
		TapObject( "goTwitter" );
		Assert.Equal( "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL( SysText( 6003 ) + " " + score + " " + SysText( 6092 ) + " " + SysText( 6013 + k ) + " " + SysText( 6096 ) + " " + SysText( 6094 ) ), Host.OpenedUrls.Last() );

		TapObject( "goReturnButton" );
		WaitFor( "101_Lobby" );
	}

	[Fact]
	public void APoorResultHasNoCelebrationAndTheAdComesOnTheFirstVisitAndEveryFifth()
	{
		PlayerPrefs.SetInt( "Capital", 5 );
		PlayerPrefs.SetInt( "HeighestSale", 100000 );
		ToGame();
		int score = HoldUntilGameOver();
		Host.Sounds.Clear();
		ToResult();
		Assert.False( Shown( "goHeighestScore" ) );
		// The trailing space in each prefix makes only those exact sound names match.
		Assert.Contains( Host.Sounds, x => new[] { "sys1040 ", "sys1041 ", "sys1042 " }.Any( x.StartsWith ) );
		TapObject( "goTwitter" );
		Assert.Equal( "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL( SysText( 6001 ) + " " + score + " " + SysText( 6091 ) + " " + SysText( 6011 ) + " " + SysText( 6096 ) + " " + SysText( 6094 ) ), Host.OpenedUrls.Last() );

		// The first entry is the ToResult load above; visits two to six reload 301_Result with a
		// cleared log, so the interstitial is expected on the first and the sixth load, five loads
		// apart.
		var ads = new List<bool>();
		for( int visit = 1; visit <= 6; visit++ )
		{
			if( visit > 1 ) { Host.Log.Clear(); Application.LoadLevel( "301_Result" ); Frames( 5 ); }
			ads.Add( Host.Log.Contains( "Log: AdLantis: interstitial ADLANTIS_INTERSTITIAL_PUBLISHER_ID" ) );
		}
		Assert.Equal( new[] { true, false, false, false, false, true }, ads );
	}
}

public class GameDebugTests : Boot
{
	/// <summary>
	/// true sets UNITY_DEBUG_BUILD to 1 before the game boots.
	/// </summary>
	public GameDebugTests() : base( true ) { }

	[Fact]
	public void ADebugBuildShowsNoInterstitial()
	{
		Start();
		WaitFor( "101_Lobby" );
		Application.LoadLevel( "301_Result" );
		WaitFor( "301_Result" );
		Assert.NotNull( GameObject.Find( "goReturnButton" ) );
		// No AdLantis line of any kind is logged, not just no interstitial.
		Assert.DoesNotContain( Host.Log, l => l.StartsWith( "Log: AdLantis" ) );
	}
}
