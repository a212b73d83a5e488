using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI texts under the canvas object goAutoCanvas, which the first text creates.
/// </summary>
public static class CanvasText {

	/// <summary>
	/// Adds a Text named goName with an Outline and HyphenationJpn, which callers give the text to.
	/// size is a fraction of the screen. The rect hangs from the screen's centre by its pivot,
	/// position: (0.5, 0.5) centres it, and y 1.9 puts its centre 1.4 heights below the middle.
	/// </summary>
	public static void initText(string goName, Color color, int fontSize, Vector2 position, Vector2 size, TextAnchor anchor) {
		GameObject goCanvas = GameObject.Find("goAutoCanvas");
		if (goCanvas == null) {
			goCanvas = new GameObject("goAutoCanvas");
			goCanvas.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
		}

		GameObject go = new GameObject(goName);
		go.transform.parent = goCanvas.transform;
		Text text = go.AddComponent<Text>();
		text.color = color;
		text.fontSize = fontSize;
		text.alignment = anchor;
		text.rectTransform.anchoredPosition = Vector2.zero;
		text.rectTransform.sizeDelta = new Vector2(size.x * Screen.width, size.y * Screen.height);
		text.rectTransform.pivot = position;
		go.AddComponent<Outline>();
		go.AddComponent<HyphenationJpn>();
	}
}
