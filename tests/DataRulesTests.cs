using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the data tables drive: the stage table's phases, the gossip checks, the interview scripts.</summary>
public class DataRulesTests : Boot
{
	[Fact]
	public void AStagesPhasesRunInOrderUpToTheNextStage()
	{
		ToGame();
		StageController sc = GameObject.Find( "goStageController" ).GetComponent<StageController>();
		var phases = new List<int>();
		bool midBoss = false, boss = false;
		// the ship shoots while held and is steered under the mid-boss and the boss
		Play( 3000, () =>
		{
			if( phases.Count == 0 || phases[ phases.Count - 1 ] != sc.fase ) phases.Add( sc.fase );
			midBoss |= sc.fase == 22 && GameObject.Find( "goUFO" ) != null;
			boss |= sc.fase == 42 && GameObject.Find( "goBossRoyceNormal" ) != null;
			return sc.stage != 1;
		}, false );
		// stage 1's phases, then stage 2's first
		Assert.Equal( new[] { 11, 12, 21, 22, 31, 32, 41, 42, 51, 11 }, phases );
		// 22 and 42 end only by shooting down the mid-boss and the boss
		Assert.True( midBoss && boss );
		Assert.Equal( new[] { 1, 2 }, new[] { sc.loop, sc.stage } );
		Assert.False( GameObject.Find( "goGameOverMenu" ) != null );
		NothingMissing();
	}

	[Fact]
	public void AGossipComesOnlyAfterItsPrerequisiteAndWithEnoughFound()
	{
		ToGame();
		// the controller the game built, asked as a customer's drop asks it
		GossipController gc = GameObject.Find( "goGossipController" ).GetComponent<GossipController>();
		Func<HashSet<string>> picks = () => { var s = new HashSet<string>(); for( int i = 0; i < 600; i++ ) s.Add( gc.getActiveGossip() ); return s; };

		// nothing found: free gossips come, and "" (a power item) for a blocked pick
		HashSet<string> p = picks();
		Assert.Contains( "1001", p );
		Assert.Contains( "1011", p );
		Assert.Contains( "", p );
		foreach( string id in new[] { "1012", "1015", "1019", "1023", "1030", "1031" } ) Assert.DoesNotContain( id, p );	// prerequisite
		foreach( string id in new[] { "1004", "1013", "1016", "1018", "1021" } ) Assert.DoesNotContain( id, p );	// progress 2 to 4

		// its prerequisite found, 1012 comes; one found is short of progress 2
		PlayerPrefs.SetInt( "Gossip1011", 1 );
		p = picks();
		Assert.Contains( "1012", p );
		Assert.DoesNotContain( "1004", p );
		Assert.DoesNotContain( "1015", p );

		// two found: progress 2 is met (1004, 1021), progress 3 is not (1013, 1018)
		PlayerPrefs.SetInt( "Gossip1001", 1 );
		p = picks();
		Assert.Contains( "1004", p );
		Assert.Contains( "1021", p );
		Assert.DoesNotContain( "1013", p );
		Assert.DoesNotContain( "1018", p );

		// 1018 found (three): 1019 follows it; 1030 has its prerequisite but needs five found
		PlayerPrefs.SetInt( "Gossip1018", 1 );
		p = picks();
		Assert.Contains( "1013", p );
		Assert.Contains( "1019", p );
		Assert.DoesNotContain( "1030", p );
		PlayerPrefs.SetInt( "Gossip1002", 1 );
		PlayerPrefs.SetInt( "Gossip1003", 1 );
		p = picks();
		Assert.Contains( "1030", p );
		Assert.DoesNotContain( "1031", p );
	}

	[Fact]
	public void AnInterviewScriptStepsATextATapToEndAndItsFlagRaisesTheShotLevel()
	{
		int[] ids = { 1001, 1002, 1018, 1021, 1030, 1031 };
		PlayerPrefs.SetInt( "Capital", 0 );
		foreach( int id in ids ) PlayerPrefs.SetInt( "InterviewNew" + id, 2 );	// seen: the interview list offers them
		Start();
		WaitFor( "101_Lobby" );
		DataManager dm = SingletonMonoBehaviour<DataManager>.Instance;
		Assert.Equal( 0, dm.getGrowth() );

		// no interview selected: the on-air screen plays 9999, which sets no flag
		Application.LoadLevel( "601_InterviewOnAir" );
		WaitFor( "601_InterviewOnAir" );
		StepToEnd( 9999 );
		Assert.Equal( 0, dm.getGrowth() );

		for( int k = 0; k < ids.Length; k++ )
		{
			Application.LoadLevel( "501_InterviewList" );
			WaitFor( "501_InterviewList" );
			TapObject( "goInterview" + ids[ k ] );
			WaitFor( "601_InterviewOnAir" );
			Frames( 60 );	// taps are ignored until the screen has faded in
			Assert.Equal( 0, PlayerPrefs.GetInt( "InterviewPow" + ids[ k ] ) );
			StepToEnd( ids[ k ] );
			Assert.Equal( 1, PlayerPrefs.GetInt( "InterviewPow" + ids[ k ] ) );
			Assert.Equal( k + 1, dm.getGrowth() );
		}

		Application.LoadLevel( "101_Lobby" );
		WaitFor( "101_Lobby" );
		TapObject( "goPlayButton" );
		WaitFor( "201_Game" );
		Assert.Equal( "1 - 1 / Shot: 7", GameObject.Find( "goDispStage_0" ).GetComponent<GUIText>().text );
		NothingMissing();
	}

	/// <summary>No resource failed to load, no row was unknown.</summary>
	static void NothingMissing() { Assert.DoesNotContain( Host.Log, l => l.StartsWith( "Warning:" ) || l.StartsWith( "Error:" ) ); }

	/// <summary>Taps the message board until the advertising screen; each tap shows the script's next TEXT row.</summary>
	void StepToEnd( int id )
	{
		string[] rows = ( Resources.Load( "Csv/csv_Utf8/interview_" + id ) as TextAsset ).text.Split( '\n' );
		string[] texts = rows.Select( r => r.Split( ',' ) ).Where( c => c.Length > 12 && c[ 2 ] == "TEXT" ).Select( c => c[ 12 ] ).ToArray();
		var shown = new List<string>();
		for( int tap = 0; tap < 20 && Scene == "601_InterviewOnAir"; tap++ )
		{
			shown.Add( GameObject.Find( "goAdvText" ).GetComponent<UnityEngine.UI.Text>().text );
			TapObject( "goMessageBord" );
			Frames( 90 );
		}
		Assert.Equal( texts, shown );
		WaitFor( "611_Advertise" );
	}
}
