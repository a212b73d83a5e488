// Stand-in for the Unity engine: Transform. A child's world position is its parent's plus its local one;
// scale and rotation are kept per object and do not move children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				for( Transform p = _parent; p != null; p = p._parent )
					s = new Vector3( s.x * p.localScale.x, s.y * p.localScale.y, s.z * p.localScale.z );
				return s;
			}
		}
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if( _parent != null ) _parent.children.Remove( this );
				_parent = value;
				if( _parent != null ) _parent.children.Add( this );
				position = world;
			}
		}
		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public Transform FindChild( string n ) { return children.FirstOrDefault( c => c.Alive && c.name == n ); }
		/// <summary>
		/// Only a direct child with exactly this name; Unity's Transform.Find also follows
		/// slash-separated paths to deeper children.
		/// </summary>
		public Transform Find( string n ) { return FindChild( n ); }
		public IEnumerator GetEnumerator() { return children.Where( c => c.Alive ).ToList().GetEnumerator(); }

		public void Rotate( float x, float y, float z ) { localEulerAngles = Wrap( localEulerAngles + new Vector3( x, y, z ) ); }
		public void Rotate( Vector3 v ) { Rotate( v.x, v.y, v.z ); }

		static Vector3 Wrap( Vector3 v ) { return new Vector3( W( v.x ), W( v.y ), W( v.z ) ); }
		static float W( float a ) { a %= 360f; return a < 0 ? a + 360f : a; }
	}
}
