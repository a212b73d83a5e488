using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class InputTests : Boot
{
	static Vector3 Ship { get { return GameObject.Find( "goSideFlicker" ).transform.position; } }
	static GameObject PauseButton { get { return GameObject.Find( "goPauseButton" ); } }
	/// <summary>The blast gauge's bar: 0.3 wide when full.</summary>
	static float Gauge { get { return GameObject.Find( "goEyeonicForce_Bar" ).transform.localScale.x; } }
	static bool Blasting { get { return GameObject.Find( "goEyeonicBlastStg" ) != null; } }

	/// <summary>A second finger for one frame while the first is held.</summary>
	void Touch2() { Host.SecondFinger( true ); Host.Frame(); Host.SecondFinger( false ); Host.Frame(); }

	[Fact]
	public void HoldingAndMovingThePointerMovesTheShipWhichFires()
	{
		ToGame();
		Assert.Equal( new Vector3( 0, -4.5f, 0 ), Ship );
		Press( 0, -5 );
		Press( 1, -4.6f );
		Assert.Equal( 1f, Ship.x, 3 );
		Assert.Equal( -4.1f, Ship.y, 3 );
		Frames( 10 );
		Assert.Contains( GameObject.FindGameObjectsWithTag( "tagQ6SHOT" ), s => s.transform.position.y > Ship.y );
		// kept on the screen
		Press( 9, 9 );
		Assert.Equal( 3.2f, Ship.x, 3 );
		Assert.Equal( 5.68f, Ship.y, 3 );
	}

	[Fact]
	public void TheMoveFollowsTheOptionFactorAndNothingMovesTheShipWhilePaused()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "OptionMoveAdjust", 50 );
		ToGame();
		Press( 0, -5 );
		Press( 1, -5 );
		Assert.Equal( 1.5f, Ship.x, 3 );
		Release();
		Press( -2, 3 );
		Press( -2.5f, 2 );
		Assert.Equal( 1.5f, Ship.x, 3 );
	}

	[Fact]
	public void LiftingThePointerPausesWithTheResumeButtonWhereTheFingerWas()
	{
		ToGame();
		Frames( 200 );
		Press( 0, -3 );
		Press( 0.5f, -3 );
		Release();
		Frames( 30 );
		// the resume button is at the finger's height above the ship; the return button is in
		Assert.Contains( "goPauseButton (0.50, -3.00) [button_resume]", Screen );
		Assert.Contains( "goReturnButton (-2.70, -4.98) [button_return]", Screen );
		string paused = Screen;
		Frames( 60 );
		Assert.Equal( paused, Screen );

		// pressing it resumes; holding plays on
		Press( 0.5f, -3 );
		Frames( 20 );
		Assert.Equal( "button_pause", PauseButton.GetComponent<SpriteRenderer>().sprite.name );
		Assert.NotEqual( paused, Screen );
		// the lift of a tap pauses again
		Release();
		Assert.Equal( "button_resume", PauseButton.GetComponent<SpriteRenderer>().sprite.name );
	}

	[Fact]
	public void ASecondFingerFiresTheBlastWhichDrainsTheGaugeAndNeedsItOverTwenty()
	{
		ToGame();
		Frames( 200 );
		Press( 0, -5 );
		Assert.Equal( 0.3f, Gauge, 3 );
		Touch2();
		Assert.True( Blasting );
		Frames( 100 );
		Assert.InRange( Gauge, 0.01f, 0.2f );
		Frames( 150 );
		Assert.False( Blasting );
		Assert.Equal( 0f, Gauge, 3 );

		// an empty gauge fires nothing; kills fill it, and over 20 it fires again
		Touch2();
		Assert.False( Blasting );
		Play( 3000, () => Gauge > 0.3f * 0.2f, false );
		Assert.Null( GameObject.Find( "goGameOverMenu" ) );
		Assert.Contains( Host.Sounds, s => s.StartsWith( "ma0049 " ) );
		Touch2();
		Assert.True( Blasting );
	}
}
