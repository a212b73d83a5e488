/*
 * Shows the start and end banners of a round. startDemo picks a voice pattern row, then spawns a
 * translucent panel plus Ready and Go logos through Logos.initSf4Ready, each carrying its voice
 * label. endDemo spawns a panel and a Time Up logo that use the same row, kept in
 * gameCallRandIndex.
 */
using UnityEngine;

public class Director : MonoBehaviour {



	//=========================================================
	//					定数や変数
	//=========================================================
	//指令ボイスのラベル
	private const int CALL_READY = 0;
	private const int CALL_RUSH_HOUR = 1;
	private const int CALL_TIME_UP = 2;

	//指令ボイスのパターン
	private int gameCallRandIndex;
	/// <summary>
	/// Rows are patterns and columns follow CALL_READY, CALL_RUSH_HOUR and CALL_TIME_UP. With one
	/// row, GetUpperBound(0)+1 is 1, so the random pick is always 0.
	/// </summary>
	private string[,] gameCall = new string[1,3]{
		{"sys1003","sys1005","sys1006"}
	};

	//=========================================================
	//					Unity メソッド
	//=========================================================
	//域初期化
	void Start () {
	}

	void Update () {
	}
	//削除・消去処理
	void OnDestroy()
	{
	}	
	//=========================================================
	//						メソッド
	//=========================================================
	//デモ開始
	public void startDemo()
	{
		//	指令ボイスのパターンをランダムで決定
		gameCallRandIndex = Random.Range (0, gameCall.GetUpperBound (0) + 1);
		//	レディのロゴ表示
		GameObject goLogos = new GameObject ();
		goLogos.AddComponent (typeof(Logos));
		// Panel, Ready and Go use sort orders 0, 1 and 2 on Info, so Go draws on top.
		goLogos.GetComponent<Logos> ().initSf4Ready ("goLogoBase", "Images/Common/panel_white_a50", new Vector3 (0f,0f,0f), new Vector3 (80f,15f,0f), "Info", 0, 0.3f, 0.3f, 2.5f, string.Empty);
		goLogos = new GameObject ();
		goLogos.AddComponent (typeof(Logos));
		goLogos.GetComponent<Logos> ().initSf4Ready ("goLogo", "Images/logo_ready", new Vector3 (0f,0f,0f), new Vector3 (1f, 1f, 0f), "Info", 1, 0.3f, 0.3f, 1.5f, gameCall[gameCallRandIndex,CALL_READY]);
		//	GOのロゴ表示
		GameObject goLogos2 = new GameObject ();
		goLogos2.AddComponent (typeof(Logos));
		goLogos2.GetComponent<Logos> ().initSf4Ready ("goLogo2", "Images/logo_go", new Vector3 (0f,0f,0f), new Vector3 (1f, 1f, 0f), "Info", 2, 0.1f, 1.8f, 1f, gameCall[gameCallRandIndex,CALL_RUSH_HOUR]);
	}

	public void endDemo ()
	{
		GameObject goBg = new GameObject ();
		goBg.AddComponent(typeof(ButtonPanel));
		goBg.GetComponent<ButtonPanel>().initPanel (
			"goEndBg",
			"Images/Common/panel_white_a50",
			new Vector3 (0f, 0f, 0f),
			new Vector3 (70f, 15f, 0f),
			"Info",
			0
		);
		GameObject goLogos = new GameObject ();
		goLogos.AddComponent (typeof(Logos));
		// Reads the row picked in startDemo; if startDemo never ran, the field keeps its default
		// 0, which is still a valid row.
		goLogos.GetComponent<Logos> ().initSf4Ready ("goLogos", "Images/logo_timeup", new Vector3 (0f,0f,0f), new Vector3 (1f, 1f, 0f), "Info", 1, 0f, 0f, 20f, gameCall[gameCallRandIndex,CALL_TIME_UP]);
	}
}
