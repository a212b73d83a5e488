// Stand-in for the Unity engine: Time, Screen, Input, Camera, Application, Debug, Resources, PlayerPrefs.
// Settings come from the environment: UNITY_LANGUAGE (e.g. Japanese; English by default), UNITY_DEBUG_BUILD=1,
// UNITY_DATA_PATH (the persistent data folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Fixed at one sixtieth of a second in this stub, unlike Unity, where it is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}

	public enum KeyCode { None, Mouse0 = 323 }

	public static class Input
	{
		internal static Vector3 pointer;
		internal static bool held, second;
		static bool wasHeld, down, up;

		internal static void Reset() { pointer = Vector3.zero; held = second = wasHeld = down = up = false; }
		internal static void BeginFrame() { down = held && !wasHeld; up = !held && wasHeld; wasHeld = held; }

		public static Vector3 mousePosition { get { return pointer; } }
		public static bool GetMouseButtonDown( int b ) { return b == 0 && down; }
		public static bool GetMouseButtonUp( int b ) { return b == 0 && up; }
		public static bool GetMouseButton( int b ) { return b == 0 && held; }
		public static bool GetKeyDown( KeyCode k ) { return k == KeyCode.Mouse0 && down; }
		public static bool GetKeyUp( KeyCode k ) { return k == KeyCode.Mouse0 && up; }
		/// <summary>
		/// Here a held pointer counts as one touch and the second-finger flag adds one; Unity
		/// counts only real touches, so mouse input there gives zero.
		/// </summary>
		public static int touchCount { get { return held ? ( second ? 2 : 1 ) : 0; } }
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectsWithTag( "MainCamera" ).FirstOrDefault( o => o.GetComponent<Camera>() != null );
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }
		/// <summary>
		/// Assumes an unrotated orthographic camera even when orthographic is false, unlike Unity,
		/// which applies the camera's full projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint( Vector3 p )
		{
			Vector3 c = transform.position;
			return new Vector3( c.x + ( p.x - Screen.width / 2f ) * UnitsPerPixel, c.y + ( p.y - Screen.height / 2f ) * UnitsPerPixel, c.z + p.z );
		}
		public Vector3 WorldToScreenPoint( Vector3 p )
		{
			Vector3 c = transform.position;
			return new Vector3( ( p.x - c.x ) / UnitsPerPixel + Screen.width / 2f, ( p.y - c.y ) / UnitsPerPixel + Screen.height / 2f, p.z - c.z );
		}
	}

	public enum SystemLanguage { Japanese, English, Chinese, Korean, French, German, Spanish, Unknown }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static SystemLanguage systemLanguage;
		public static string persistentDataPath;
		public static string dataPath;
		public static string streamingAssetsPath { get { return Path.Combine( AppContext.BaseDirectory, "StreamingAssets" ); } }

		static Application() { Configure(); }
		internal static void Configure()
		{
			SystemLanguage lang;
			systemLanguage = Enum.TryParse( Environment.GetEnvironmentVariable( "UNITY_LANGUAGE" ) ?? "", true, out lang ) ? lang : SystemLanguage.English;
			Debug.isDebugBuild = Environment.GetEnvironmentVariable( "UNITY_DEBUG_BUILD" ) == "1";
			persistentDataPath = Environment.GetEnvironmentVariable( "UNITY_DATA_PATH" ) ?? Path.Combine( Path.GetTempPath(), "game-data" );
			Directory.CreateDirectory( persistentDataPath );
			dataPath = persistentDataPath;
		}
		public static void LoadLevel( string name ) { Host.LoadLevel( name ); }
		/// <summary>
		/// Only records and prints the address here; Unity opens it.
		/// </summary>
		public static void OpenURL( string url ) { Host.OpenedUrls.Add( url ); Host.Print( "OpenURL " + url ); }
	}

	public static class Debug
	{
		public static bool isDebugBuild;
		public static void Log( object m ) { Host.Print( "Log: " + m ); }
		public static void LogWarning( object m ) { Host.Print( "Warning: " + m ); }
		public static void LogError( object m ) { Host.Print( "Error: " + m ); }
		public static void LogException( Exception e ) { Host.Print( "Exception: " + e ); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		/// <summary>
		/// Re-encodes the text as UTF-8 here, unlike Unity, which gives the file's raw bytes.
		/// </summary>
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes( text ); } }
		public override string ToString() { return text; }
	}

	/// <summary>Text files under Resources/ next to the program; images and sounds are art: blank placeholders.</summary>
	public static class Resources
	{
		public static string Root = Path.Combine( AppContext.BaseDirectory, "Resources" );
		static readonly string[] ArtFolders = { "Images/", "Sounds/", "Textures/", "Sprites/", "Animation/" };

		public static Object Load( string path )
		{
			string file = TextFile( path );
			if( file != null ) return new TextAsset { name = Path.GetFileNameWithoutExtension( file ), text = File.ReadAllText( file ) };
			if( path.StartsWith( "Sounds/" ) ) return Load( path, typeof( AudioClip ) );
			if( ArtFolders.Any( f => path.StartsWith( f ) ) ) return Load( path, typeof( Texture2D ) );
			return null;
		}
		public static Object Load( string path, Type type )
		{
			if( type == typeof( TextAsset ) || type == typeof( Object ) ) return Load( path ) as TextAsset ?? ( type == typeof( Object ) ? Load( path ) : null );
			string n = Path.GetFileName( path );
			// the game scales the Images/Common/panel_* art as a small square: 8 px a side
			int px = path.StartsWith( "Images/Common/panel_" ) ? 8 : 100;
			// Any path gives a blank sprite here, even with no such file, unlike Unity, which
			// gives null for a missing asset.
			if( type == typeof( Sprite ) ) return new Sprite { name = n, texture = new Texture2D( px, px ) { name = n } };
			if( type == typeof( Texture2D ) || type == typeof( Texture ) ) return new Texture2D( px, px ) { name = n };
			if( type == typeof( AudioClip ) ) return new AudioClip { name = n };
			return null;
		}
		public static T Load<T>( string path ) where T : Object { return (T)Load( path, typeof( T ) ); }
		/// <summary>
		/// Does nothing in this stub; Unity unloads unreferenced assets.
		/// </summary>
		public static void UnloadUnusedAssets() { }

		static string TextFile( string path )
		{
			string dir = Path.GetDirectoryName( Path.Combine( Root, path ) );
			if( !Directory.Exists( dir ) ) return null;
			string n = Path.GetFileName( path );
			return Directory.GetFiles( dir ).FirstOrDefault( f => Path.GetFileNameWithoutExtension( f ) == n );
		}
	}

	/// <summary>Kept in a file (PlayerPrefs.txt) under the persistent data folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath { get { return Path.Combine( Application.persistentDataPath, "PlayerPrefs.txt" ); } }

		internal static void Reload()
		{
			values = new Dictionary<string, string>();
			if( File.Exists( FilePath ) )
				foreach( string line in File.ReadAllLines( FilePath ) )
				{
					int tab = line.IndexOf( '\t' );
					if( tab > 0 ) values[ line.Substring( 0, tab ) ] = line.Substring( tab + 1 );
				}
		}
		static Dictionary<string, string> Values { get { if( values == null ) Reload(); return values; } }
		static void Set( string key, string value ) { Values[ key ] = value; Save(); }

		public static void SetInt( string key, int value ) { Set( key, value.ToString( CultureInfo.InvariantCulture ) ); }
		public static int GetInt( string key ) { return GetInt( key, 0 ); }
		public static int GetInt( string key, int def ) { int v; return Values.ContainsKey( key ) && int.TryParse( Values[ key ], out v ) ? v : def; }
		public static bool HasKey( string key ) { return Values.ContainsKey( key ); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void Save()
		{
			Directory.CreateDirectory( Application.persistentDataPath );
			File.WriteAllLines( FilePath, Values.Select( kv => kv.Key + "\t" + kv.Value ) );
		}
	}
}
