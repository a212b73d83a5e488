// Stand-in for the Unity engine: Social (a sign-in service, which answers false here) and WWW (EscapeURL, and a
// request that reads a local file only).
using System;
using System.IO;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate( Action<bool> callback );
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate( Action<bool> callback ) { callback( false ); }
		}
		public static ILocalUser localUser = new LocalUser();
		public static void ReportScore( long score, string board, Action<bool> callback ) { callback( false ); }
		public static void ShowLeaderboardUI() { }
	}

	public class WWW : IDisposable
	{
		public string url, text, error;
		public byte[] bytes;
		public bool isDone = true;
		public WWW( string url )
		{
			this.url = url;
			string path = url.StartsWith( "file://" ) ? url.Substring( 7 ) : url;
			if( File.Exists( path ) ) { bytes = File.ReadAllBytes( path ); text = System.Text.Encoding.UTF8.GetString( bytes ); }
			else error = "Couldn't open " + url;
		}
		public static string EscapeURL( string s ) { return Uri.EscapeDataString( s ).Replace( "%20", "+" ); }
		public void Dispose() { }
	}
}
