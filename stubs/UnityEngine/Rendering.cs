// Stand-in for the Unity engine: renderers, sprites, textures, GUIText and the immediate GUI. Nothing is drawn;
// each keeps the values it is given, which is what `show` reads.
using System;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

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
		public void SetPixel( int x, int y, Color c ) { }
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public float pixelsPerUnit = 100f;
		public Rect rect { get { return new Rect( 0, 0, texture.width, texture.height ); } }
		public static Sprite Create( Texture2D t, Rect r, Vector2 pivot ) { return new Sprite { name = t.name, texture = t }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Font : Object { }

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public Vector2 pixelOffset;
		public float lineSpacing = 1f;
		public Font font;
		public FontStyle fontStyle;
		public bool richText = true;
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
		public bool wordWrap;
		public bool richText;
		public FontStyle fontStyle;
		public Font font;
		public GUIStyle() { }
		public GUIStyle( GUIStyle other ) { normal = other.normal; fontSize = other.fontSize; alignment = other.alignment; wordWrap = other.wordWrap; }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle verticalScrollbar = new GUIStyle();
		public GUIStyle scrollView = new GUIStyle();
		public Font font;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static int depth;
		public static void Label( Rect r, string text ) { }
		public static void Label( Rect r, string text, GUIStyle style ) { }
		public static void Box( Rect r, string text ) { }
		public static bool Button( Rect r, string text ) { return false; }
		public static bool Button( Rect r, string text, GUIStyle style ) { return false; }
		public static void DrawTexture( Rect r, Texture t ) { }
		public static void DrawTexture( Rect r, Texture t, ScaleMode m ) { }
		public static Vector2 BeginScrollView( Rect position, Vector2 scroll, Rect view ) { return scroll; }
		public static void EndScrollView() { }
	}
}

namespace UnityEngine
{
	[AttributeUsage( AttributeTargets.Field )]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage( AttributeTargets.Class )]
	public sealed class RequireComponent : Attribute { public RequireComponent( Type t ) { } }
}
