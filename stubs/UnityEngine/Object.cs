// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour)
// and the messages the engine sends to scripts by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string _name = "";
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		internal bool Alive { get { return !destroyed; } }

		public static bool operator ==( Object a, Object b )
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if( an || bn ) return an && bn;
			return ReferenceEquals( a, b );
		}
		public static bool operator !=( Object a, Object b ) { return !( a == b ); }
		public static implicit operator bool( Object o ) { return o != null; }
		public override bool Equals( object o ) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy( Object obj ) { Destroy( obj, 0f ); }
		public static void Destroy( Object obj, float t )
		{
			if( obj == null ) return;
			Host.ScheduleDestroy( obj, t );
		}
		public static void DontDestroyOnLoad( Object obj )
		{
			GameObject go = obj as GameObject ?? ( obj as Component )?.gameObject;
			// Unity keeps only root objects and warns when given a child; this stub instead marks
			// the root of whatever object it is given.
			if( go != null ) go.transform.root.gameObject.keep = true;
		}
		public static Object FindObjectOfType( Type t ) { return FindObjectsOfType( t ).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType( typeof( T ) ); }
		public static Object[] FindObjectsOfType( Type t )
		{
			// Only components are searched, so asking for typeof(GameObject) finds nothing here,
			// unlike Unity, which returns the active GameObjects.
			return Host.objects.Where( g => g.Alive && g.activeInHierarchy ).SelectMany( g => g.components )
				.Where( c => c.Alive && t.IsInstanceOfType( c ) ).Cast<Object>().ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType( typeof( T ) ).Cast<T>().ToArray(); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		bool _active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject() : this( "New Game Object" ) { }
		public GameObject( string name )
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add( transform );
			Host.objects.Add( this );
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return _active; } }
		public bool activeInHierarchy { get { return _active && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); } }
		public void SetActive( bool value )
		{
			if( _active == value ) return;
			_active = value;
			// Only this object's own components get OnEnable or OnDisable. Unity also sends them
			// to active children and calls Awake on first activation; this stub does neither here.
			foreach( Behaviour b in components.OfType<Behaviour>().ToArray() )
				if( b.enabled ) Host.Send( b, value ? "OnEnable" : "OnDisable", null, false );
		}

		public Component AddComponent( Type t )
		{
			Component c = (Component)Activator.CreateInstance( t, true );
			c.gameObject = this;
			components.Add( c );
			Host.Added( c );
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent( typeof( T ) ); }
		public Component GetComponent( Type t ) { return components.FirstOrDefault( c => c.Alive && t.IsInstanceOfType( c ) ); }
		public T GetComponent<T>() { return (T)(object)GetComponent( typeof( T ) ); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SendMessage( string method ) { SendMessage( method, null, SendMessageOptions.RequireReceiver ); }
		public void SendMessage( string method, object value ) { SendMessage( method, value, SendMessageOptions.RequireReceiver ); }
		public void SendMessage( string method, SendMessageOptions options ) { SendMessage( method, null, options ); }
		public void SendMessage( string method, object value, SendMessageOptions options )
		{
			bool received = false;
			foreach( Component c in components.ToArray() )
				if( c.Alive && Host.Send( c, method, value, value != null ) ) received = true;
			if( !received && options == SendMessageOptions.RequireReceiver )
				Debug.LogError( "SendMessage " + method + " has no receiver!" );
		}

		public static GameObject Find( string name )
		{
			if( name.Contains( "/" ) )
			{
				// Trimming the leading slash means "/name" is not limited to root objects as it is
				// in Unity; the first part is matched against any active object.
				string[] parts = name.Trim( '/' ).Split( '/' );
				GameObject g = Find( parts[ 0 ] );
				for( int i = 1; i < parts.Length && g != null; i++ )
				{
					Transform t = g.transform.FindChild( parts[ i ] );
					g = t == null ? null : t.gameObject;
				}
				return g;
			}
			return Host.objects.FirstOrDefault( g => g.Alive && g.name == name && g.activeInHierarchy );
		}
		public static GameObject[] FindGameObjectsWithTag( string tag )
		{
			return Host.objects.Where( g => g.Alive && g.tag == tag && g.activeInHierarchy ).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Component GetComponent( Type t ) { return gameObject.GetComponent( t ); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage( string method ) { gameObject.SendMessage( method ); }
		public void SendMessage( string method, object value ) { gameObject.SendMessage( method, value ); }
		public void SendMessage( string method, object value, SendMessageOptions o ) { gameObject.SendMessage( method, value, o ); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if( _enabled == value ) return;
				_enabled = value;
				if( gameObject != null && gameObject.activeInHierarchy && Alive ) Host.Send( this, value ? "OnEnable" : "OnDisable", null, false );
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string method;
		internal IEnumerator routine;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal Coroutine waitFor;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine( IEnumerator routine ) { return Host.StartCoroutine( this, routine, null ); }
		public Coroutine StartCoroutine( string methodName ) { return StartCoroutine( methodName, null ); }
		public Coroutine StartCoroutine( string methodName, object value )
		{
			MethodInfo m = Host.FindMethod( GetType(), methodName, value != null );
			if( m == null ) { Debug.LogError( "Coroutine '" + methodName + "' couldn't be started!" ); return null; }
			object r = m.Invoke( this, m.GetParameters().Length == 1 ? new[] { value } : null );
			return Host.StartCoroutine( this, (IEnumerator)r, methodName );
		}
		public void StopCoroutine( string methodName )
		{
			foreach( Coroutine c in coroutines.Where( c => c.method == methodName ) ) c.done = true;
		}
		public void StopCoroutine( IEnumerator routine )
		{
			foreach( Coroutine c in coroutines.Where( c => c.routine == routine ) ) c.done = true;
		}

	}
}
