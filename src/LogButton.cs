/*
 * Shows a button that opens and closes an on-screen log panel, and keeps a rolling history of the
 * last six strings. init sets the sprite, collider, sorting and position, and then records
 * BaseScale. OnMouseDown shrinks the button. OnMouseUp plays a sound effect, toggles the panel
 * through logAction and restores BaseScale. addLog pushes new text into logArray, and getLog
 * formats the whole array for the panel text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  ログボタン
/// </summary>
public class LogButton : MonoBehaviour {
	/// <summary>
	/// アドベンチャーの基準フォントサイズ
	/// </summary>
	public const int ADV_BASE_FONT_SIZE = 24;

	/// <summary>
	/// アドベンチャーログと通常ログのフォントサイズ差（24 * 1.5 = 36）
	/// </summary>
	public const float ADV_LOG_FONT_SIZE_AJAST = 1.5f;

	/// <summary>
	/// ログ本文オブジェクトの名前（アドベンチャー共通）
	/// </summary>
	public const string LOG_TEXT = "goLogText";	
	
	/// <summary>
	/// ログ背景オブジェクトの名前（アドベンチャー共通）
	/// </summary>
	public const string LOG_BG = "goLogTextBg";

	/// <summary>
	/// ベーススケール
	/// </summary>
	public Vector3 BaseScale;

	/// <summary>
	/// ぴ
	/// </summary>
	private string SeName = "_gachiyo_piko";

	/// <summary>
	/// 状態表示のログ
	/// </summary>
	private string[] logArray = new string[6];

	/// <summary>
	/// ボタン押下のスケール倍率
	/// </summary>
	private float BaceMag = 0.9f;

	/// <summary>
	/// 初期化
	/// </summary>
	public void init()
	{
		name = "goLogButton";
		gameObject.AddComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/button_resume");
		gameObject.transform.Rotate(new Vector3(0f, 0f, 90f));
		gameObject.transform.localScale = new Vector3(0.3f, 0.5f, 0f);
		
		gameObject.transform.localPosition = new Vector3(2.7f, -2.7f, -0.1f);
		gameObject.AddComponent(typeof(BoxCollider2D));
		gameObject.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f); /*当たり判定*/
		gameObject.GetComponent<BoxCollider2D>().size = new Vector2(4f, 3f);   /*当たり判定*/
		gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
		gameObject.renderer.sortingLayerName = "Info";
		gameObject.renderer.sortingOrder = 9999;
		// BaseScale must be read after localScale is assigned above, because OnMouseUp restores
		// exactly this vector after each press.
		BaseScale = gameObject.transform.localScale;
	}

	/// <summary>
	/// OnMouseDown
	/// </summary>
	private void OnMouseDown()
	{
		// The scale is multiplied by BaceMag (0.9), so 0.3 x 0.5 becomes 0.27 x 0.45, and z is set
		// to 1.
		transform.localScale = new Vector3(transform.localScale.x * BaceMag, transform.localScale.y * BaceMag, 1f);
	}

	/// <summary>
	/// OnMouseUp
	/// </summary>
	private void OnMouseUp()
	{
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SeName, false);
		logAction();
		transform.localScale = BaseScale;
	}

	/// <summary>
	/// ログ表示を行う
	/// </summary>
	public void logAction()
	{
		// Whether an object named LOG_TEXT exists decides the toggle. If it is missing, the text
		// and background are created; if it is present, both are destroyed by name.
		if(GameObject.Find(LOG_TEXT) == null){
			// ログ本文の生成
			CanvasText.initText(LOG_TEXT, Color.white, (int)ScreenSize.AJAST(36f), new Vector2(0.5f, 0.5f), new Vector2(0.88f, 0.4f), TextAnchor.LowerLeft);
			// The text is looked up again by name right after creation. It shows a snapshot of
			// getLog taken when the panel opens, and nothing here refreshes it on later addLog
			// calls.
			GameObject.Find(LOG_TEXT).GetComponent<HyphenationJpn>().GetText(getLog());
			GameObject.Find(LOG_TEXT).GetComponent<Outline>().effectColor = new Color(0f, 0f, 0f);
			// ログ背景の生成
			GameObject goLogBg = new GameObject();
			goLogBg.AddComponent<ButtonPanel>().initPanel(LOG_BG, "Images/Common/panel_green_a75", new Vector3(0f, 0f, 0f), new Vector3(100f, 180f, 0f), "Info", 5);
		}else{
			Destroy(GameObject.Find(LOG_TEXT));
			Destroy(GameObject.Find(LOG_BG));
		}
	}

	/// <summary>
	/// 表示ログを追加するメソッド
	/// </summary>
	/// <param name="_str">P str.</param>
	public void addLog(string _str)
	{
		// GetUpperBound(0) is 5, so i runs from 0 to 4 and each entry moves one slot toward index
		// 0, dropping the oldest. After seven calls, the slots hold calls 2 through 7.
		for (int i = 0; i < logArray.GetUpperBound(0); i++) {
			logArray [i] = logArray [i + 1];					
		}
		
		logArray [logArray.GetUpperBound (0)] = _str;
	}

	/// <summary>
	/// 表示ログを取得するメソッド
	/// </summary>
	/// <returns>The log.</returns>
	public string getLog()
	{
		string str = string.Empty;
		for (int i = 0; i <= logArray.GetUpperBound(0); i++) {
			// Null slots and empty slots both print as a "......" line. The result therefore has
			// six newline-ended lines, with the oldest first.
			if(logArray [i] == string.Empty || logArray [i] == null ){
				str += "......\n";
			}else{
				str += logArray [i]+"\n";
			}
		}
		return str;
	}
}
