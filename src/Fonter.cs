using UnityEngine;

/// <summary>
/// Outlined text at a point of the 640x1136 layout (y from the top), made as Scenarior makes it:
/// eight GUIText copies in outColor around the main one in inColor, each a child of this object.
/// </summary>
public class Fonter : MonoBehaviour {

	//本体（0）と汚し文字（1～8）
	private GUIText[] texts = new GUIText[9];

	/// <summary>
	/// The text's anchor point is the centre of the pixel rect (pixelX, pixelY, width, height).
	/// borderWise is the outline width in pixels and lineSpase the line spacing, as in Scenarior.
	/// panelImage and order go unused: GUIText draws above every sprite.
	/// </summary>
	public void initFonter(int fontSize, Color inColor, Color outColor, string panelImage, float pixelX, float pixelY, float width, float height, float borderWise, float lineSpase, TextAnchor anchor, int order) {
		float posX = (pixelX + width / 2f) / 640f;
		float posY = (1136f - pixelY - height / 2f) / 1136f;
		float bloPosX = borderWise / 640f;
		float bloPosY = borderWise / 1136f;
		float[,] dir = { {0, 0}, {1, 0}, {-1, 0}, {0, 1}, {0, -1}, {1, 1}, {1, -1}, {-1, 1}, {-1, -1} };

		for (int i = 0; i < texts.Length; i++) {
			GameObject obj = new GameObject(name + "_" + i);
			texts[i] = obj.AddComponent<GUIText>();
			texts[i].fontSize = fontSize;
			texts[i].color = (i == 0) ? inColor : outColor;
			texts[i].anchor = anchor;
			texts[i].lineSpacing = lineSpase;
			// The main copy sits in front of the outline, as in Scenarior.
			obj.transform.position = new Vector3(posX + bloPosX * dir[i, 0], posY + bloPosY * dir[i, 1], (i == 0) ? 0.01f : 0f);
			obj.transform.parent = transform;
		}
	}

	public void setText(string strText) {
		foreach (GUIText text in texts) {
			text.text = strText;
		}
	}

	public void setPoint(int point) {
		setText(point.ToString());
	}
}
