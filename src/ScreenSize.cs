using UnityEngine;

/// <summary>
/// Sizes laid out for the 1136-pixel-high design screen, scaled to the real screen height.
/// </summary>
public static class ScreenSize {

	public static int AJAST(int size) {
		return size * Screen.height / 1136;
	}

	public static float AJAST(float size) {
		return size * Screen.height / 1136f;
	}
}
