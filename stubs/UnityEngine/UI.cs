// Stand-in for the Unity engine: UnityEngine.UI (Canvas, Text, Outline) and UnityEngine.Events. They keep
// their values and draw nothing.
namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition, sizeDelta, pivot;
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
		public TextAnchor alignment;
		public float lineSpacing = 1f;
	}

	public class Outline : MonoBehaviour
	{
		public Color effectColor = new Color( 0, 0, 0, 0.5f );
	}

}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

}
