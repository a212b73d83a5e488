// Stand-in for the Unity engine: Social (a sign-in service, which answers false here) and WWW (EscapeURL, and a
// request that reads a local file only).
using System;
using System.IO;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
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
			public void Authenticate( Action<bool> callback ) { callback( false ); }
		}
		public static ILocalUser localUser = new LocalUser();
		public static void ReportScore( long score, string board, Action<bool> callback ) { callback( false ); }
		public static void ShowLeaderboardUI() { }
	}

	public class WWW
	{
		public byte[] bytes;
		public WWW( string url )
		{
			string path = url.StartsWith( "file://" ) ? url.Substring( 7 ) : url;
			bytes = File.Exists( path ) ? File.ReadAllBytes( path ) : new byte[ 0 ];
		}
		public static string EscapeURL( string s ) { return Uri.EscapeDataString( s ).Replace( "%20", "+" ); }
	}
}
