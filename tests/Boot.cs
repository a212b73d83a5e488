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

	public void Dispose() { Host.Reset(); }
}
