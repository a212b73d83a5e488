// Stand-in for the Unity engine: UnityEngine.UI (Canvas, Text, Outline) and UnityEngine.Events. They keep
// their values and draw nothing.
namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public enum HorizontalWrapMode { Wrap, Overflow }
	public enum VerticalWrapMode { Truncate, Overflow }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public int sortingOrder;
		public Camera worldCamera;
	}

	public class RectTransform : Component
	{
		public Vector2 anchorMin, anchorMax, anchoredPosition, sizeDelta, pivot;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); } }
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public float lineSpacing = 1f;
		public bool supportRichText = true;
		public bool resizeTextForBestFit;
		public HorizontalWrapMode horizontalOverflow;
		public VerticalWrapMode verticalOverflow;
	}

	public class Shadow : MonoBehaviour
	{
		public Color effectColor = new Color( 0, 0, 0, 0.5f );
		public Vector2 effectDistance = new Vector2( 1, -1 );
	}

	public class Outline : Shadow { }

	public class CanvasScaler : MonoBehaviour { }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;
		public void AddListener( UnityAction a ) { calls += a; }
		public void Invoke() { if( calls != null ) calls(); }
	}
}
