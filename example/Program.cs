// The start: the host's part and no more. It creates the object holding SystemInstance (the managers), loads
// scene 001_General and runs frames while it reads commands from standard input, one a line:
//   frames N · tap X Y · press X Y · move X Y · release · touch2 · load SCENE · show · quit
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Reset();
		new GameObject( "SystemInstance" ).AddComponent<SystemInstance>();
		Application.LoadLevel( "001_General" );
		Host.Frame();
		string line;
		while( ( line = Console.ReadLine() ) != null )
		{
			string[] a = line.Trim().Split( ' ', StringSplitOptions.RemoveEmptyEntries );
			if( a.Length == 0 ) continue;
			switch( a[ 0 ] )
			{
				case "frames": Host.Frames( int.Parse( a[ 1 ] ) ); break;
				case "tap": Host.Tap( F( a[ 1 ] ), F( a[ 2 ] ) ); break;
				case "press": Host.Pointer( F( a[ 1 ] ), F( a[ 2 ] ), true ); Host.Frame(); break;
				case "move": Host.Pointer( F( a[ 1 ] ), F( a[ 2 ] ), true ); Host.Frame(); break;
				case "release": Host.Release(); Host.Frame(); break;
				case "touch2": Host.SecondFinger( true ); Host.Frame(); Host.SecondFinger( false ); Host.Frame(); break;
				case "load": Application.LoadLevel( a[ 1 ] ); Host.Frame(); break;
				case "show": Console.Write( Host.Show() ); break;
				case "quit": return;
				default: Console.WriteLine( "unknown command: " + a[ 0 ] ); break;
			}
		}
	}

	static float F( string s ) { return float.Parse( s, CultureInfo.InvariantCulture ); }
}
