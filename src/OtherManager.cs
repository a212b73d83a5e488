using UnityEngine;

public class OtherManager : SingletonMonoBehaviour<OtherManager> {

	//スプライト読込
	public Sprite SpriteLoader(string path) {
		resourceLoadCheck(path);
		return Resources.Load(path, typeof(Sprite)) as Sprite;
	}

	//テキスト読込
	public TextAsset TextAssetLoader(string path) {
		resourceLoadCheck(path);
		return Resources.Load(path) as TextAsset;
	}

	// Only reports a resource that does not load.
	public void resourceLoadCheck(string path) {
		if (Resources.Load(path) == null) {
			Debug.LogWarning("Resources.Load failed: " + path);
		}
	}

	/// <summary>
	/// 1: world x to pixel x, 2: world y to pixel y from the top, 3 and 4 back again (640x1136, 100
	/// pixels a unit).
	/// </summary>
	public float startingPointChanger(int mode, float value) {
		switch (mode) {
		case 1:
			return value * 100f + 320f;
		case 2:
			return 568f - value * 100f;
		case 3:
			return (value - 320f) / 100f;
		case 4:
			return (568f - value) / 100f;
		}
		return value;
	}

	//640x1136の設計座標を画面へ
	public Rect rectifyRectScale(Rect rect) {
		float sx = Screen.width / 640f;
		float sy = Screen.height / 1136f;
		return new Rect(rect.x * sx, rect.y * sy, rect.width * sx, rect.height * sy);
	}
}
