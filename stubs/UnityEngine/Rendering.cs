// Stand-in for the Unity engine: renderers, sprites, textures, GUIText and the immediate GUI. Nothing is drawn;
// each keeps the values it is given, which is what `show` reads.
using System;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class Texture : Object
	{
		public int width, height;
		public FilterMode filterMode;
	}

	public class Texture2D : Texture
	{
		public Texture2D( int width, int height ) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public float pixelsPerUnit = 100f;
		/// <summary>
		/// The rect here always covers the whole texture; in Unity a sprite can use a smaller rect
		/// cut out of its texture.
		/// </summary>
		public Rect rect { get { return new Rect( 0, 0, texture.width, texture.height ); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}


	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public TextAnchor anchor;
		public float lineSpacing = 1f;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle scrollView = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static void Label( Rect r, string text ) { }
		public static void Label( Rect r, string text, GUIStyle style ) { }
		/// <summary>
		/// Always false here; Unity returns true on the frame the button is clicked.
		/// </summary>
		public static bool Button( Rect r, string text ) { return false; }
		public static bool Button( Rect r, string text, GUIStyle style ) { return false; }
		public static void DrawTexture( Rect r, Texture t ) { }
		public static Vector2 BeginScrollView( Rect position, Vector2 scroll, Rect view ) { return scroll; }
		public static void EndScrollView() { }
	}
}

namespace UnityEngine
{
	[AttributeUsage( AttributeTargets.Field )]
	public sealed class SerializeField : Attribute { }
}
