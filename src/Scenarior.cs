/*
 * Draws outlined text with GUIText: initScenarior turns a pixel position on a 640 by 1136 layout
 * into viewport coordinates, then creates nine child objects. Eight are in the outline color,
 * shifted by the border width in each direction, and one is in the fill color at the unshifted
 * position. changeText finds them again by name, as goName and goName1 to goName8, so those names
 * need to be unique in the scene.
 */
using UnityEngine;

public class Scenarior : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	//初期化
	/// <summary>
	/// テキストを表示する
	/// </summary>
	/// <param name="inColor">中層テキストのカラー</param>
	/// <param name="outColor">外層テキストのカラー</param>
	/// <param name="borderWise">枠の太さ</param>
	/// <param name="textSize">フォントサイズ</param>
	public void initScenarior(
		string goName,
		int textSize,
		Color inColor,
		Color outColor,
		float borderWise,
		float lineSpase,
		float _posX,
		float _posY,
		string strText)
	{
		//汚しが無い版を表示するスタート位置
		float posX = (_posX / 640.0f);
		// Y is flipped because the input is measured from the top while viewport Y grows upward;
		// _posY 0 gives 1 and 1136 gives 0, and _posX 320 gives 0.5.
		float posY = ((1136.0f - _posY) / 1136.0f);

		//汚しが見える版を表示するスタート位置
		float bloPosX = (borderWise / 640.0f);
		// The border is converted per axis; a borderWise of 2 gives about 0.0031 in X and 0.0018
		// in Y.
		float bloPosY = (borderWise / 1136.0f);

		//汚し文字
		makeScenarior(goName + "1", textSize, outColor, lineSpase, new Vector3(posX + bloPosX, posY, 0), strText);
		makeScenarior(goName + "2", textSize, outColor, lineSpase, new Vector3(posX - bloPosX, posY, 0), strText);
		makeScenarior(goName + "3", textSize, outColor, lineSpase, new Vector3(posX, posY + bloPosY, 0), strText);
		makeScenarior(goName + "4", textSize, outColor, lineSpase, new Vector3(posX, posY - bloPosY, 0), strText);
		makeScenarior(goName + "5", textSize, outColor, lineSpase, new Vector3(posX + bloPosX, posY + bloPosY, 0), strText);
		makeScenarior(goName + "6", textSize, outColor, lineSpase, new Vector3(posX + bloPosX, posY - bloPosY, 0), strText);
		makeScenarior(goName + "7", textSize, outColor, lineSpase, new Vector3(posX - bloPosX, posY + bloPosY, 0), strText);
		makeScenarior(goName + "8", textSize, outColor, lineSpase, new Vector3(posX - bloPosX, posY - bloPosY, 0), strText);
		//本体
		makeScenarior(goName, textSize, inColor, lineSpase, new Vector3(posX, posY, 0.01f), strText);

	}

	/// <summary>
	/// テキストを作成表示する
	/// </summary>
	/// <param name="goName">作成テキストのゲームオブジェクトの名前</param>
	/// <param name="strColor">テキストのカラー</param>
	/// <param name="textSize">テキストのフォントサイズ</param>
	void makeScenarior(string goName, int textSize, Color strColor, float lineSpase, Vector3 pos, string strText)
	{
		//文字列作成
		GameObject obj = new GameObject();

		//オブジェクトの名前
		obj.name = goName;

		//GUITextを付ける
		obj.AddComponent(typeof(GUIText));

		//フォントのサイズ
		obj.GetComponent<GUIText>().fontSize = textSize;

		//フォントのカラー
		obj.GetComponent<GUIText>().color = strColor;

		//行間。下の行との間隔
		obj.GetComponent<GUIText>().lineSpacing = lineSpase;

		//文字列
		obj.GetComponent<GUIText>().text = strText;

		//文字列の表示位置
		obj.transform.position = pos;

		//このGameObjectを親にして、表示にシンクロさせます
		obj.transform.parent = gameObject.transform;
	}

	public void changeText(string objName, int fontSize, string strText)
	{
		// GameObject.Find looks up each name on every call, and a missing name makes GetComponent
		// throw.
		GameObject.Find(objName).GetComponent<GUIText>().text = strText;
		GameObject.Find(objName).GetComponent<GUIText>().fontSize = fontSize;
		// i runs from 1 to 8, matching the suffixes of the outline copies.
		for (int i = 1; i < 9; i++)
		{
			GameObject.Find(objName + i.ToString()).GetComponent<GUIText>().text = strText;
			GameObject.Find(objName + i.ToString()).GetComponent<GUIText>().fontSize = fontSize;
		}
	}
}
