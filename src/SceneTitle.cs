/*
 * Builds a scene title: renames the host object SceneTitle, then creates a new object that gets a
 * ButtonPanel panel near the top of the screen at y 4.3, with a width from ScreenSize.AJAST. A
 * Fonter is added to that same new object, and setText is called only after initFonter has set it
 * up.
 */
using UnityEngine;

public class SceneTitle : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void initSceneTitle(
		string imgPath,
		int fontsize,
		Color inFontColor,
		Color outFontColor,
		string strtext)
	{
		// ゲームオブジェクトの名前
		gameObject.name = "SceneTitle";

		//----------------------------------------------------------
		//SceneTitleパネルの設定
		//----------------------------------------------------------
		//ゲームオブジェクトの作成
		GameObject obj = new GameObject();

		//パネルの初期化
		obj.AddComponent<ButtonPanel>().initPanel(
	"goOptionTitle",
			imgPath,
		new Vector3(0.0f, 4.3f, 0.0f),
			new Vector3(ScreenSize.AJAST(10f), 0.5f, 0.0f),
		"Info",
			4);

		//----------------------------------------------------------
		//Fonterの設定
		//----------------------------------------------------------
		obj.AddComponent<Fonter>().initFonter(
		   fontsize,
		inFontColor,
		outFontColor,
		"Images/Common/panel_nonColor",
		320.0f,
		140.0f,
		0.0f,
		0.0f,
		3.0f,
		1.0f,
		TextAnchor.MiddleCenter,    //センタリング
			2);

		//テキストを変更
		obj.GetComponent<Fonter>().setText(strtext);
	}
}
