// Stand-in for the Unity engine: 2D colliders and rigidbodies, enough for trigger overlaps (the host sends
// OnTriggerEnter2D/Stay2D/Exit2D) and for the pointer's OnMouse messages.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		static int next;
		internal int id = ++next;
		public bool isTrigger;
		public Vector2 center;

		internal virtual void FitSprite( SpriteRenderer sr ) { }
		internal Vector2 Center
		{
			get
			{
				Vector3 s = transform.lossyScale, p = transform.position;
				return new Vector2( p.x + center.x * s.x, p.y + center.y * s.y );
			}
		}
		internal bool Contains( Vector2 p ) { return Overlap( this, new Point { at = p } ); }

		sealed class Point : Collider2D { internal Vector2 at; }

		internal static bool Overlap( Collider2D a, Collider2D b )
		{
			if( a is BoxCollider2D && b is CircleCollider2D || a is Point ) { Collider2D t = a; a = b; b = t; }
			Vector2 ca = a.Center, cb = b is Point ? ( (Point)b ).at : b.Center;
			float ra, rb; Vector2 ha, hb;
			Extent( a, out ra, out ha ); 
			if( b is Point ) { rb = 0; hb = Vector2.zero; } else Extent( b, out rb, out hb );
			if( a is CircleCollider2D && ( b is CircleCollider2D || b is Point ) ) return ( ca - cb ).magnitude <= ra + rb;
			if( a is CircleCollider2D )
			{
				float dx = Math.Max( Math.Abs( ca.x - cb.x ) - hb.x, 0 ), dy = Math.Max( Math.Abs( ca.y - cb.y ) - hb.y, 0 );
				return dx * dx + dy * dy <= ra * ra;
			}
			// Boxes are compared here as axis-aligned rectangles, ignoring the transform's
			// rotation; Unity turns a BoxCollider2D with its transform.
			return Math.Abs( ca.x - cb.x ) <= ha.x + hb.x && Math.Abs( ca.y - cb.y ) <= ha.y + hb.y;
		}
		static void Extent( Collider2D c, out float r, out Vector2 half )
		{
			Vector3 s = c.transform.lossyScale;
			float sx = Math.Abs( s.x ), sy = Math.Abs( s.y );
			CircleCollider2D cc = c as CircleCollider2D;
			BoxCollider2D bc = c as BoxCollider2D;
			r = cc != null ? cc.radius * Math.Max( sx, sy ) : 0;
			half = bc != null ? new Vector2( bc.size.x * sx / 2, bc.size.y * sy / 2 ) : Vector2.zero;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override void FitSprite( SpriteRenderer sr )
		{
			if( sr.sprite != null ) radius = Math.Max( sr.sprite.rect.width, sr.sprite.rect.height ) / sr.sprite.pixelsPerUnit / 2;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override void FitSprite( SpriteRenderer sr )
		{
			if( sr.sprite != null ) size = new Vector2( sr.sprite.rect.width / sr.sprite.pixelsPerUnit, sr.sprite.rect.height / sr.sprite.pixelsPerUnit );
		}
	}


	/// <summary>
	/// Nothing here moves the body; Unity's physics moves a non-kinematic Rigidbody2D each step by
	/// its gravityScale and mass.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public float gravityScale = 1f;
		public float mass = 1f;
	}
}
