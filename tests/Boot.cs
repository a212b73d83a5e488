using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Boots the game as example/ does, on a fresh data folder, and reads what a player would see.</summary>
public abstract class Boot : IDisposable
{
	protected Boot( bool debugBuild = false, string language = "English" )
	{
		string data = Path.Combine( Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString( "N" ) );
		Environment.SetEnvironmentVariable( "UNITY_DATA_PATH", data );
		Environment.SetEnvironmentVariable( "UNITY_DEBUG_BUILD", debugBuild ? "1" : "0" );
		Environment.SetEnvironmentVariable( "UNITY_LANGUAGE", language );
		Environment.SetEnvironmentVariable( "UNITY_NO_EXTERNAL_STORAGE", null );
		Host.Output = null;
		Host.Reset();
	}

	/// <summary>The start's own steps: the managers, then scene 001_General.</summary>
	protected void Start()
	{
		new GameObject( "SystemInstance" ).AddComponent<SystemInstance>();
		Application.LoadLevel( "001_General" );
		Host.Frame();
	}

	protected void Frames( int n ) { Host.Frames( n ); }
	protected void Tap( float x, float y ) { Host.Tap( x, y ); }
	protected string Screen { get { return Host.Show(); } }
	protected string Scene { get { return Application.loadedLevelName; } }

	/// <summary>Runs frames until the scene is loaded (at most ten seconds of play).</summary>
	protected void WaitFor( string scene )
	{
		for( int i = 0; i < 600 && Scene != scene; i++ ) Host.Frame();
		Assert.Equal( scene, Scene );
		Host.Frames( 5 );
	}

	/// <summary>Taps the centre of the active object of that name.</summary>
	protected void TapObject( string name )
	{
		GameObject g = GameObject.Find( name );
		Assert.True( g != null, name + " is not on the screen:\n" + Screen );
		Tap( g.transform.position.x, g.transform.position.y );
	}

	/// <summary>From the start to 201_Game through the lobby's Play button.</summary>
	protected void ToGame()
	{
		Start();
		WaitFor( "101_Lobby" );
		TapObject( "goPlayButton" );
		WaitFor( "201_Game" );
	}

	/// <summary>Holds the pointer at a world point (a press, or a move while held) for one frame; Release lifts it.</summary>
	protected void Press( float x, float y ) { Host.Pointer( x, y, true ); Host.Frame(); }
	protected void Release() { Host.Release(); Host.Frame(); }

	/// <summary>
	/// Plays 201_Game as a player would: holds the pointer above the ship (clear of the pause button; the ship fires
	/// while it is held) and steers it under a falling item, else the boss, else the lowest enemy, out of the way of
	/// what comes close. On a game over it taps continue when there is one (and continues is set), else it stops.
	/// Stops when done() holds or after max frames.
	/// </summary>
	protected void Play( int max, Func<bool> done, bool continues = true )
	{
		float px = 0, py = 0;
		bool held = false;
		for( int i = 0; i < max && !done(); i++ )
		{
			if( GameObject.Find( "goGameOverMenu" ) != null )
			{
				if( !continues || GameObject.Find( "goContinue" ) == null ) return;
				Release();
				TapObject( "goContinue" );
				held = false;
				continue;
			}
			Vector3 ship = GameObject.Find( "goSideFlicker" ).transform.position;
			if( !held ) { px = ship.x; py = ship.y + 1; held = true; }
			GameObject t = new[] { "goItemPower", "goItemGossip" }.Select( n => GameObject.Find( n ) ).FirstOrDefault( g => g != null && g.transform.position.y > ship.y - 0.3f )
				?? GameObject.FindGameObjectsWithTag( "tagEnemy" ).Where( g => g.GetComponent<CircleCollider2D>() != null && g.transform.position.y > ship.y + 1 && g.transform.position.y < 5.5f )
					.OrderByDescending( g => g.GetComponent<AbstractEnemyBase>().intEnemyKind ).ThenBy( g => g.transform.position.y ).FirstOrDefault();
			float tx = t != null ? Mathf.Clamp( t.transform.position.x, -3f, 3f ) : 0;
			GameObject d = GameObject.FindGameObjectsWithTag( "tagEnemyShot" ).Concat( GameObject.FindGameObjectsWithTag( "tagEnemy" ).Where( g => g.GetComponent<CircleCollider2D>() != null ) )
				.Where( g => Mathf.Abs( g.transform.position.x - ship.x ) < 0.9f && g.transform.position.y - ship.y > -0.5f && g.transform.position.y - ship.y < 2.5f )
				.OrderBy( g => g.transform.position.y ).FirstOrDefault();
			if( d != null ) tx = ship.x + ( d.transform.position.x > ship.x || ship.x > 2.5f ? -1.5f : 1.5f );
			px += Mathf.Clamp( tx - ship.x, -0.15f, 0.15f );
			Press( px, py );
		}
	}

	public void Dispose() { Host.Reset(); }
}
