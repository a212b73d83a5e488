// Stand-in for the Unity engine: the host's frame loop. It sends the engine's messages (Awake, OnEnable,
// Start, Update, OnGUI, OnDestroy, triggers, mouse), runs coroutines, destroys objects and loads scenes.
// The start (example/) and the tests drive it: Reset, LoadLevel, Frame, the pointer and Show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static string pendingScene;
		static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		static Dictionary<long, KeyValuePair<Collider2D, Collider2D>> touching = new Dictionary<long, KeyValuePair<Collider2D, Collider2D>>();
		static Collider2D mouseTarget;

		/// <summary>Every Debug line and opened address goes here (the start prints them).</summary>
		public static Action<string> Output = Console.WriteLine;
		public static List<string> Log = new List<string>();
		public static List<string> OpenedUrls = new List<string>();
		public static int FrameCount;
		/// <summary>Every sound played, as "name volume" (audio is not rebuilt: this is what was heard).</summary>
		public static List<string> Sounds = new List<string>();
		internal static void Played( AudioClip c, float volume )
		{
			Sounds.Add( ( c == null ? "(none)" : c.name ) + " " + volume.ToString( "0.##", System.Globalization.CultureInfo.InvariantCulture ) );
		}

		static Host() { Encoding.RegisterProvider( CodePagesEncodingProvider.Instance ); }

		internal static void Print( string line ) { Log.Add( line ); if( Output != null ) Output( line ); }

		/// <summary>Destroys every object and resets time, input, scene and settings (from the environment).</summary>
		public static void Reset()
		{
			foreach( GameObject g in objects.ToArray() ) DestroyNow( g );
			objects.Clear(); pendingDestroy.Clear(); touching.Clear(); pendingScene = null; mouseTarget = null;
			Log.Clear(); OpenedUrls.Clear(); Sounds.Clear(); FrameCount = 0;
			Time.time = 0; Input.Reset(); Random.seed = 0;
			Application.Configure(); PlayerPrefs.Reload();
			Application.loadedLevelName = "";
		}

		public static void LoadLevel( string name ) { pendingScene = name; }

		/// <summary>Runs one frame: input, Start, triggers, mouse, Update, coroutines, OnGUI, destroys, scene load.</summary>
		public static void Frame()
		{
			if( FrameCount == 0 && pendingScene != null ) DoLoad();
			Input.BeginFrame();
			foreach( MonoBehaviour b in Live().ToArray() )
				if( !b.started && Runs( b ) ) { b.started = true; Send( b, "Start", null, false ); }
			Triggers();
			Mouse();
			foreach( MonoBehaviour b in Live().ToArray() ) if( b.started && Runs( b ) ) Send( b, "Update", null, false );
			foreach( MonoBehaviour b in Live().ToArray() ) StepCoroutines( b );
			foreach( MonoBehaviour b in Live().ToArray() ) if( b.started && Runs( b ) ) Send( b, "LateUpdate", null, false );
			foreach( MonoBehaviour b in Live().ToArray() ) if( b.started && Runs( b ) ) Send( b, "OnGUI", null, false );
			foreach( var p in pendingDestroy.ToArray() )
				if( p.Value <= Time.time ) { pendingDestroy.Remove( p ); DestroyNow( p.Key ); }
			objects.RemoveAll( g => g.destroyed );
			if( pendingScene != null ) DoLoad();
			Time.time += Time.deltaTime;
			FrameCount++;
		}
		public static void Frames( int n ) { for( int i = 0; i < n; i++ ) Frame(); }

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.Where( g => g.Alive ).SelectMany( g => g.components ).OfType<MonoBehaviour>().Where( c => c.Alive );
		}
		static bool Runs( Behaviour b ) { return b.Alive && b.enabled && b.gameObject.activeInHierarchy; }

		static void DoLoad()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach( GameObject g in objects.ToArray() ) if( g.Alive && !g.transform.root.gameObject.keep ) DestroyNow( g );
			objects.RemoveAll( g => g.destroyed );
			pendingDestroy.RemoveAll( p => p.Key.destroyed );
			Application.loadedLevelName = name;
			GameObject cam = new GameObject( "Main Camera" );
			cam.tag = "MainCamera";
			cam.transform.position = new Vector3( 0, 0, -10 );
			cam.AddComponent<Camera>();
			Type script = FindType( "x" + name );
			if( script == null ) Debug.LogError( "Level '" + name + "' couldn't be loaded" );
			else new GameObject( name ).AddComponent( script );
		}

		// ---- objects and messages ----
		internal static void Added( Component c )
		{
			if( c is Collider2D && c.gameObject.GetComponent<SpriteRenderer>() != null ) ( (Collider2D)c ).FitSprite( c.gameObject.GetComponent<SpriteRenderer>() );
			if( !( c is MonoBehaviour ) ) return;
			// Awake is sent as soon as the component is added, even on an inactive object, unlike
			// Unity, which holds Awake back until the object is first activated.
			Send( c, "Awake", null, false );
			if( c.Alive && c.gameObject.activeInHierarchy && ( (Behaviour)c ).enabled ) Send( c, "OnEnable", null, false );
		}

		internal static MethodInfo FindMethod( Type t, string name, bool withArg )
		{
			string key = t.FullName + ":" + name + ":" + withArg;
			MethodInfo m;
			if( methodCache.TryGetValue( key, out m ) ) return m;
			for( Type x = t; x != null && x != typeof( MonoBehaviour ) && m == null; x = x.BaseType )
			{
				MethodInfo[] ms = x.GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly )
					.Where( mi => mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod ).ToArray();
				m = ms.FirstOrDefault( mi => mi.GetParameters().Length == ( withArg ? 1 : 0 ) ) ?? ms.FirstOrDefault();
			}
			methodCache[ key ] = m;
			return m;
		}

		/// <summary>Calls the method by name on the component at any visibility; returns whether it has one.</summary>
		internal static bool Send( Component c, string name, object arg, bool withArg )
		{
			if( !( c is MonoBehaviour ) ) return false;
			MethodInfo m = FindMethod( c.GetType(), name, withArg );
			if( m == null ) return false;
			object r;
			try { r = m.Invoke( c, m.GetParameters().Length == 1 ? new[] { arg } : null ); }
			catch( TargetInvocationException e ) { Debug.LogException( e.InnerException ); return true; }
			if( r is IEnumerator && c.Alive ) StartCoroutine( (MonoBehaviour)c, (IEnumerator)r, name );
			return true;
		}

		internal static Type FindType( string name )
		{
			foreach( Assembly a in AppDomain.CurrentDomain.GetAssemblies() )
			{
				Type t = a.GetType( name );
				if( t != null && typeof( Component ).IsAssignableFrom( t ) ) return t;
			}
			return null;
		}

		internal static void ScheduleDestroy( Object o, float t ) { pendingDestroy.Add( new KeyValuePair<Object, float>( o, Time.time + t ) ); }

		internal static void DestroyNow( Object o )
		{
			if( o == null ) return;
			GameObject g = o as GameObject;
			if( g != null )
			{
				if( g.destroyed ) return;
				g.destroyed = true;
				foreach( Transform ch in g.transform.children.ToArray() ) DestroyNow( ch.gameObject );
				foreach( Component c in g.components.ToArray() ) DestroyNow( c );
				if( g.transform.parent != null ) g.transform.parent.children.Remove( g.transform );
				return;
			}
			Component comp = (Component)o;
			if( comp is Transform && !comp.gameObject.destroyed ) { DestroyNow( comp.gameObject ); return; }
			if( comp is MonoBehaviour )
			{
				if( ( (Behaviour)comp ).enabled && comp.gameObject.activeInHierarchy ) Send( comp, "OnDisable", null, false );
				Send( comp, "OnDestroy", null, false );
				( (MonoBehaviour)comp ).coroutines.Clear();
			}
			comp.destroyed = true;
			comp.gameObject.components.Remove( comp );
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine( MonoBehaviour b, IEnumerator routine, string method )
		{
			Coroutine c = new Coroutine { owner = b, routine = routine, method = method };
			c.stack.Push( routine );
			b.coroutines.Add( c );
			Step( c );
			return c;
		}

		static void StepCoroutines( MonoBehaviour b )
		{
			foreach( Coroutine c in b.coroutines.ToArray() )
			{
				// Deactivating the object only pauses its coroutines here; they resume on
				// reactivation. In Unity, deactivating the GameObject stops them for good.
				if( !b.Alive || !b.gameObject.activeInHierarchy ) return;
				if( c.done ) { b.coroutines.Remove( c ); continue; }
				if( c.waitFor != null && !c.waitFor.done ) continue;
				Step( c );
			}
		}

		static void Step( Coroutine c )
		{
			c.waitFor = null;
			while( c.stack.Count > 0 && !c.done )
			{
				IEnumerator e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch( Exception ex ) { Debug.LogException( ex ); c.done = true; break; }
				if( !c.owner.Alive ) { c.done = true; break; }
				if( !more ) { c.stack.Pop(); continue; }
				object y = e.Current;
				if( y is IEnumerator ) { c.stack.Push( (IEnumerator)y ); continue; }
				if( y is Coroutine ) c.waitFor = (Coroutine)y;
				// Any other yielded value, such as a WaitForSeconds, resumes the coroutine on the
				// next frame. Unity would wait for the given time, or for the end of the frame.
				return;
			}
			c.done = true;
		}

		// ---- 2D triggers ----
		static void Triggers()
		{
			Collider2D[] cols = objects.Where( g => g.Alive && g.activeInHierarchy ).SelectMany( g => g.components )
				.OfType<Collider2D>().Where( c => c.Alive && c.enabled ).ToArray();
			HashSet<long> now = new HashSet<long>();
			List<Action> calls = new List<Action>();
			for( int i = 0; i < cols.Length; i++ )
				for( int j = i + 1; j < cols.Length; j++ )
				{
					Collider2D a = cols[ i ], b = cols[ j ];
					if( a.gameObject == b.gameObject || !( a.isTrigger || b.isTrigger ) ) continue;
					if( a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null ) continue;
					if( !Collider2D.Overlap( a, b ) ) continue;
					long key = ( (long)a.id << 32 ) | (uint)b.id;
					now.Add( key );
					string msg = touching.ContainsKey( key ) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					touching[ key ] = new KeyValuePair<Collider2D, Collider2D>( a, b );
					calls.Add( () => { Deliver( a, b, msg ); Deliver( b, a, msg ); } );
				}
			foreach( long key in touching.Keys.ToArray() )
				if( !now.Contains( key ) )
				{
					Collider2D a = touching[ key ].Key, b = touching[ key ].Value;
					touching.Remove( key );
					if( a.Alive && b.Alive ) calls.Add( () => { Deliver( a, b, "OnTriggerExit2D" ); Deliver( b, a, "OnTriggerExit2D" ); } );
				}
			foreach( Action call in calls ) call();
		}
		static void Deliver( Collider2D self, Collider2D other, string msg )
		{
			if( !self.Alive || !other.Alive || !self.gameObject.Alive || msg != "OnTriggerExit2D" && !( self.enabled && other.enabled ) ) return;
			foreach( Component c in self.gameObject.components.ToArray() )
				if( c.Alive && c is Behaviour && ( (Behaviour)c ).enabled ) Send( c, msg, other, true );
		}

		// ---- pointer ----
		static void Mouse()
		{
			if( Camera.main == null ) return;
			if( Input.GetMouseButtonDown( 0 ) )
			{
				Vector3 w = Camera.main.ScreenToWorldPoint( Input.mousePosition );
				mouseTarget = objects.Where( g => g.Alive && g.activeInHierarchy ).SelectMany( g => g.components ).OfType<Collider2D>()
					.Where( c => c.Alive && c.enabled && c.Contains( w ) )
					.OrderBy( c => c.transform.position.z )
					.ThenByDescending( c => c.renderer != null ? c.renderer.sortingOrder : int.MinValue )
					.ThenByDescending( c => c.id ).FirstOrDefault();
				if( mouseTarget != null ) mouseTarget.gameObject.SendMessage( "OnMouseDown", SendMessageOptions.DontRequireReceiver );
			}
			else if( Input.GetMouseButton( 0 ) && mouseTarget != null && mouseTarget.Alive )
				mouseTarget.gameObject.SendMessage( "OnMouseDrag", SendMessageOptions.DontRequireReceiver );
			if( Input.GetMouseButtonUp( 0 ) && mouseTarget != null )
			{
				if( mouseTarget.Alive ) mouseTarget.gameObject.SendMessage( "OnMouseUp", SendMessageOptions.DontRequireReceiver );
				if( mouseTarget.Alive && mouseTarget.Contains( Camera.main.ScreenToWorldPoint( Input.mousePosition ) ) )
					mouseTarget.gameObject.SendMessage( "OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver );
				mouseTarget = null;
			}
		}

		/// <summary>Pointer at a world point (camera of the loaded scene), held or not.</summary>
		public static void Pointer( float x, float y, bool held )
		{
			Camera cam = Camera.main;
			Input.pointer = cam != null ? cam.WorldToScreenPoint( new Vector3( x, y, 0 ) ) : new Vector3( x * 100 + Screen.width / 2, y * 100 + Screen.height / 2, 0 );
			Input.held = held;
		}
		public static void Release() { Input.held = false; }
		public static void SecondFinger( bool down ) { Input.second = down; }

		/// <summary>Taps at a world point: one frame down, one frame up.</summary>
		public static void Tap( float x, float y ) { Pointer( x, y, true ); Frame(); Release(); Frame(); }

		/// <summary>What is on the screen: the scene's name, then a line for every active object.</summary>
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine( "scene " + Application.loadedLevelName );
			foreach( GameObject g in objects.Where( g => g.Alive && g.activeInHierarchy ).ToArray() ) sb.AppendLine( Describe( g ) );
			return sb.ToString();
		}
		public static string Describe( GameObject g )
		{
			Vector3 p = g.transform.position;
			string line = string.Format( System.Globalization.CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00})", g.name, p.x, p.y );
			SpriteRenderer sr = g.GetComponent<SpriteRenderer>();
			if( sr != null && sr.enabled && sr.sprite != null ) line += " [" + sr.sprite.name + "]";
			UI.Text t = g.GetComponent<UI.Text>();
			if( t != null && !string.IsNullOrEmpty( t.text ) ) line += " \"" + t.text.Replace( "\n", "\\n" ) + "\"";
			GUIText gt = g.GetComponent<GUIText>();
			if( gt != null && gt.enabled && !string.IsNullOrEmpty( gt.text ) ) line += " \"" + gt.text.Replace( "\n", "\\n" ) + "\"";
			return line;
		}
	}
}
