/*
 * Builds a credits screen with a return button to 701_Option. Start sets up the camera and
 * background, copies the bundled staffroll HTML and an Android stylesheet into persistentDataPath,
 * opens the HTML in a web view, and then shows a build-date label and starts BGM plus a random
 * voice. A second path uses IMGUI to draw credits from csvTbl. initStaffRoll builds one text block
 * per indent level, and staffRollMaker draws those blocks outlined inside a scroll view, with
 * buttons over URL rows. Both paths share the column constants, csvTbl and the style field.
 */
using UnityEngine;
using System.Collections;

public class x801_Sponsor : MonoBehaviour {

	/// <summary>
	/// Column indexes into csvTbl's second dimension; a row is a staff row only when its
	/// CSV_STAFF_NO cell parses as an int.
	/// </summary>
	public const int CSV_STAFF_NO = 0;	//スタッフ表記番号(0は置換情報。1以上は表記テキスト)
	public const int CSV_STAFF_INDENT = 1;	//インデント
	public const int CSV_STAFF_FONT_SIZE = 2;	//フォントサイズ
	public const int CSV_STAFF_IN_COLOR = 3;	//文字カラー
	public const int CSV_STAFF_OUT_COLOR = 4;	//文字枠カラー
	public const int CSV_STAFF_TEXT = 5;	//表記テキスト日本語
	public const int CSV_STAFF_TEXT_ENG = 6;	//表記テキスト英語

	/// <summary>
	/// Compared as text with each row's CSV_STAFF_INDENT cell in staffTextLine and mapped to
	/// leading spaces in staffTextLineIndent.
	/// </summary>
	public const int CSV_INDENT_ALL = 0;	//全て同じインデント
	public const int CSV_INDENT_1ST = 1;	//各項目LV1インデント
	public const int CSV_INDENT_2ND = 2;	//各項目LV2インデント
	public const int CSV_INDENT_3RD = 3;	//各項目LV3インデント

	/// <summary>
	/// Layout values in a reference coordinate space; every rect built from them passes through
	/// OtherManager.rectifyRectScale before drawing.
	/// </summary>
	public const int STAFF_WINDOW_POS_LEFT = 0;		// ウインドウ左座標
	public const int STAFF_WINDOW_POS_TOP = 340;		// ウインドウ上座標
	public const int STAFF_WINDOW_POS_WIDTH = 700;		// ウインドウ横
	public const int STAFF_WINDOW_POS_HEIGHT = 680;		// ウインドウ高さ
	public const int STAFF_TEXT_POS_LEFT = 60;		// テキスト左座標
	public const int STAFF_TEXT_POS_TOP = 0;		// テキスト上座標
	public const int STAFF_TEXT_POS_WIDTH = 500;		// テキスト横
	public const int STAFF_TEXT_POS_HEIGHT = 3400;		// テキスト高さ

	/// <summary>
	/// A URL button opens its link only when both flags are false; a press while either is set
	/// clears slidingFlagNow instead.
	/// </summary>
	public bool slidingFlagNow;
	public bool slidingFlagBefore;

	private string strStaffIndent1;
	private string strStaffIndent2;
	private string strStaffIndent3;

	private GUIStyle style = new GUIStyle();
	public Vector2 scrollPosition = new Vector2(0, 0);
	public GUIStyle customButton = new GUIStyle();

	/// <summary>
	/// Starts as one row of two empty cells, so GetUpperBound(0) is 0 and both row loops read
	/// nothing until the table is replaced.
	/// </summary>
	private string[ , ] csvTbl = new string[,]{{string.Empty, string.Empty}};

	//マリベルトップボイス再生用配列
	string[] maribelTopCall = new string[]{
		"sys1077",
		"sys1078",
		"sys1079",
		"sys1080",
		"sys1080",
		"sys1080",
		"sys1081",
		"sys1082",
	};

	public void awake(){}

	void Start () {

		// Camera and background are set up before any other object in this scene is created.
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, 0.2f, 12.0f, 12.0f);

		//BACK
		GameObject goReturn = new GameObject();
		goReturn.AddComponent<ReturnButton>().init("701_Option");

        //staffroll.html

        // Androidにstaffroll_style.cssが上書きされないので、すり替える為のファイルを作成する
        string cssText = SingletonMonoBehaviour<OtherManager>.Instance.TextAssetLoader("Text/staffroll_style_android").ToString();
        // The stylesheet is written before the web view is opened, and true is passed for both
        // files written here.
        string cssFilePath = Application.persistentDataPath + "/staffroll_style_android.css";
        SingletonMonoBehaviour<IOTextManager>.Instance.WriteText_utf8(cssFilePath, cssText, true);


        string htmlText = SingletonMonoBehaviour<OtherManager>.Instance.TextAssetLoader("Text/staffroll").ToString();
		string htmlFilePath = Application.persistentDataPath  + "/staffroll_write.html";	//iOS、Android共通ファイルパス

        SingletonMonoBehaviour<IOTextManager>.Instance.WriteText_utf8(htmlFilePath, htmlText, true);

		try{
			// The bottom argument is 10% of screen height, truncated; for a 1136-pixel screen,
			// 113.6 becomes 113. Any exception is swallowed so the build date and audio below
			// still run.
			SingletonMonoBehaviour<WebViewManager>.Instance.ShowBrows(false, "file://" + htmlFilePath , 0, 0, 0, (int)(Screen.height * 0.1f));
		}catch {
		}


        GameObject goBuildDate = new GameObject();
        goBuildDate.AddComponent(typeof(GetBuildDateTime));

        string buildDate;

        try
        {
            buildDate = goBuildDate.GetComponent<GetBuildDateTime>().getBuildDate();
        }
        catch
        {
            // Shown in place of the build date if reading it throws.
            buildDate = "----";
        }
        goBuildDate.name = "goBuildDate";
        goBuildDate.AddComponent(typeof(Fonter));
        goBuildDate.GetComponent<Fonter>().initFonter(ScreenSize.AJAST(16), Color.gray, Color.white, "Images/Common/panel_nonColor", 600f, 1080f, 0f, 0f, 1f, 1f, TextAnchor.MiddleRight, 2);
        // Label text is system text 5003, then a fixed "5.00", a newline and the build date.
        goBuildDate.GetComponent<Fonter>().setText(SingletonMonoBehaviour<DataManager>.Instance.getSysText(5003) + "5.00\n" + buildDate);

        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("TAM_loop02x3", true);
        // Integer Random.Range excludes its maximum, so GetUpperBound(0)+1 = 8 yields indexes 0 to
        // 7. "sys1080" fills three slots, so it is picked three times as often as each other key.
        SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1(maribelTopCall[UnityEngine.Random.Range(0, (maribelTopCall.GetUpperBound(0)+1))], true);
    }

	IEnumerator makeWww(string url) {

		// リソースをダウンロードする
        WWW www = new WWW(url);
        yield return www;

		// UrlからダウンロードしたリソースをiOS、AndroidのローカルPathへ保存
		System.IO.File.WriteAllBytes(Application.streamingAssetsPath + "/temp_e.html" , www.bytes);
		try{
			SingletonMonoBehaviour<WebViewManager>.Instance.ShowBrows(false, Application.streamingAssetsPath + "/temp_e.html", 0, 0, 0, (int)(Screen.height * 0.1f));
		}catch {
		}
    }
	
	void Update () {
	}

	void OnGUI(){
	}

	/// <summary>
	/// staffTextSet adds one line per valid row in every block, and rows of another indent add an
	/// empty line. The three blocks therefore stay line-aligned and can be drawn in the same rect.
	/// Rows with indent 0 or a non-numeric indent appear in none of them.
	/// </summary>
	private void initStaffRoll(){

		strStaffIndent1 = staffTextSet(CSV_INDENT_1ST);
		strStaffIndent2 = staffTextSet(CSV_INDENT_2ND);
		strStaffIndent3 = staffTextSet(CSV_INDENT_3RD);

	}

	/// <summary>
	/// Uses GUI calls, so it must run inside OnGUI. It replaces GUI.skin.scrollView for the whole
	/// skin. The content rect has width 0 and only the scaled text height, so only vertical
	/// scrolling is possible.
	/// </summary>
	private void staffRollMaker(){

		//スタッフロール用style設定
		style.fontSize = ScreenSize.AJAST(18);		//文字サイズ
		style.alignment = TextAnchor.UpperLeft;	//位置基準

		style.normal.textColor = new Color(0.3f, 0.3f, 0.3f);
		GUI.skin.scrollView = style;
		if(Debug.isDebugBuild){
			// In debug builds the URL buttons take the default button look; otherwise customButton
			// keeps its plain GUIStyle, which has no background.
			customButton = GUI.skin.button;
		}




		Rect rectStaffRollWindow = SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(STAFF_WINDOW_POS_LEFT, STAFF_WINDOW_POS_TOP, STAFF_WINDOW_POS_WIDTH, STAFF_WINDOW_POS_HEIGHT));
		Rect rectStaffRollTextPos = SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(0, 0, 0, STAFF_TEXT_POS_HEIGHT));

		//表示範囲設定
		scrollPosition = GUI.BeginScrollView(rectStaffRollWindow, scrollPosition, rectStaffRollTextPos);


		/* スタッフロールテキスト描画処理 */
		staffRoll();

		/* スタッフロールURLボタン描画処理 */
		staffRollUrlButton();

		//表示範囲終了
		GUI.EndScrollView();


	}

	private void staffRollUrlButton(){

		// Counts staff rows so that each button lines up with its row's line in the text blocks,
		// one line per valid row.
		int linesValid = 0;		//有効なstaffの列数を数える。情報コメントの列はclassで除外する

		//csvファイルを1行ずつ読み込み、staffrollPanel生成
		for (int i = 0; i < csvTbl.GetUpperBound(0); i++){
			bool valid = false;
			int staffNo;
			if(int.TryParse(csvTbl[i,CSV_STAFF_NO], out staffNo)){
				valid = true;
				linesValid++;
			}else{
				valid = false;
			}

			if(valid){

				string staffUrl = string.Empty;

				//文字列セット
				if(Application.systemLanguage.ToString() == "Japanese"){
					staffUrl = csvTbl[i,CSV_STAFF_TEXT];
				}else{
					staffUrl = csvTbl[i,CSV_STAFF_TEXT_ENG];
				}

				// A cell is a link only when it is longer than 4 characters and starts with
				// "http"; the text alone is too short to count.
				if(staffUrl.Length > 4){
					if(staffUrl.Substring(0, 4) == "http"){

						// For the third valid row, if AJAST(30) returns 30, vert = 20 + 2*30 = 80,
						// then 70 after the correction. On a 1136-pixel screen the y passed on is
						// 70 / 1136 * 1136 = 70.
						float vert = 20 + ((linesValid-1) * ScreenSize.AJAST(30));

						vert -= 10;	//テキスト上YオフセットpixcelからY座標%への変換を厳密に行っていないので目視での補正

						if(GUI.Button(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(STAFF_TEXT_POS_LEFT, (STAFF_TEXT_POS_TOP + vert) / Screen.height * 1136f, STAFF_TEXT_POS_WIDTH, 52)), string.Empty, customButton)) {

							// A press that follows a slide is consumed by clearing slidingFlagNow
							// instead of opening the link.
							if(slidingFlagNow == false && slidingFlagBefore == false){
								Application.OpenURL(staffUrl);
							}else{
								slidingFlagNow = false;
							}
						}
					}
				}

			}

		}
	}

	/// <summary>
	/// All three blocks share one rect and differ only in outline colour; 0.5f*0 makes the second
	/// outline (0.5, 0.5, 0, 1).
	/// </summary>
	private void staffRoll(){


		int baseX = STAFF_TEXT_POS_LEFT;
		int baseY = STAFF_TEXT_POS_TOP;
		int width = STAFF_TEXT_POS_WIDTH;
		int height = STAFF_TEXT_POS_HEIGHT;
		int borderOffset = 2;
		staffRollText(baseX, baseY, width, height, borderOffset, strStaffIndent1, Color.white, new Color(0.4f, 0.4f, 0.7f));
		staffRollText(baseX, baseY, width, height, borderOffset, strStaffIndent2, Color.white, new Color(0.5f, 0.5f, 0.5f*0, 1f));
		staffRollText(baseX, baseY, width, height, borderOffset, strStaffIndent3, Color.white, new Color(0.4f, 0.4f, 0.4f));

	}

	/// <summary>
	/// The outline is drawn first in outColor and the fill in inColor on top; in the other order
	/// the outline would cover the text. The shared style field is left holding inColor.
	/// </summary>
	private void staffRollText(int baseX, int baseY, int width, int height, int borderOffset, string strTxt, Color inColor, Color outColor){

		//スタッフロール用style設定
		#region style色設定
		style.normal.textColor = outColor;
		GUI.skin.scrollView = style;
		#endregion

		staffRollSetLabel(baseX, baseY, width, height, borderOffset, strTxt, style);

		#region style色設定
		style.normal.textColor = inColor;
		GUI.skin.scrollView = style;
		#endregion

		//中央に文字を表示
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX, baseY, width, height)), strTxt, style);

	}

	/// <summary>
	/// Draws eight copies shifted by borderOffset in every direction, so with 2 the copies sit at
	/// x±2 and y±2 before scaling. The style parameter hides the field of the same name.
	/// </summary>
	private void staffRollSetLabel(int baseX, int baseY, int width, int height, int borderOffset, string str, GUIStyle style){

		//左
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX - borderOffset, baseY, width, height)), str, style);

		//右
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX + borderOffset, baseY, width, height)), str, style);

		//上
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX, baseY - borderOffset, width, height)), str, style);

		//下
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX, baseY + borderOffset, width, height)), str, style);

		//右上
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX + borderOffset, baseY - borderOffset, width, height)), str, style);

		//右下
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX + borderOffset, baseY + borderOffset, width, height)), str, style);

		//左上
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX - borderOffset, baseY - borderOffset, width, height)), str, style);

		//左下
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(baseX - borderOffset, baseY + borderOffset, width, height)), str, style);

	}

	private string staffTextSet(int indent){
		string str = string.Empty;				//戻り値

		//csvファイルを1行ずつ読み込み、staffrollPanel生成
		for (int i = 0; i < csvTbl.GetUpperBound(0); i++){
			bool valid = false;
			int staffNo;
			if(int.TryParse(csvTbl[i,CSV_STAFF_NO], out staffNo)){
				valid = true;
			}else{
				valid = false;
			}

			if(valid){

				//次の行のための改行処理
				str += "\n";

				str += staffTextLine(indent,  i);
			}

		}

		return str;

	}

	private string staffTextLine(int indent, int i){
		string str = string.Empty;

		//文字列表現
		if(indent.ToString() == csvTbl[i,CSV_STAFF_INDENT]){
			//文字列セット

			if(Application.systemLanguage.ToString() == "Japanese"){
				str = staffTextLineIndent(csvTbl[i,CSV_STAFF_INDENT]) + csvTbl[i,CSV_STAFF_TEXT];
			}else{
				str = staffTextLineIndent(csvTbl[i,CSV_STAFF_INDENT]) + csvTbl[i,CSV_STAFF_TEXT_ENG];
			}

		}

		// 戻り値指定
		return str;
	}

	/// <summary>
	/// A cell that does not parse keeps 99 and falls to default, giving no indent. Levels 2 and 3
	/// both get five spaces, and levels 0 and 1 get none.
	/// </summary>
	private string staffTextLineIndent(string indentStr){
		int indentLevel = 99;
		string str = string.Empty;

		try{
			indentLevel = int.Parse(indentStr);
		}catch{
		}

		switch (indentLevel){
		case CSV_INDENT_ALL:
			break;
		case CSV_INDENT_1ST:
			break;
		case CSV_INDENT_2ND:
			str = "     ";
			break;
		case CSV_INDENT_3RD:
			str = "     ";
			break;
		default:
			break;
		}

		return str;
	}	

	/// <summary>
	/// Builds three objects: a face panel, a slide-in gradient and a Scenarior showing system text
	/// 5001.
	/// </summary>
	private void settMaribelTalk(){

		//立ち絵
		GameObject goStandFigure = new GameObject();
		goStandFigure.AddComponent(typeof(ButtonPanel));		//ボタンパネル用スクリプトをコンポーネントとしてアタッチする
		goStandFigure.GetComponent<ButtonPanel>().initPanel("goMaribel", "Images/Face/face_maribel_02_moenikkori", new Vector3(-2.2f,3.1f,0f), new Vector3(1.0f,1.0f,0f), "Info", 5);		//ボタンパネル初期化処理を呼ぶ
		// A 180° turn about Y shows the face panel mirrored horizontally.
		goStandFigure.transform.Rotate(new Vector3(0f, 180f, 0f));

		//スライドイン
		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent(typeof(Logos));		//スライドイン用スクリプトをコンポーネントとしてアタッチする
		goSlideIn.GetComponent<Logos>().initSlideIn("goSlideIn", "Images/Common/grad_yellow", new Vector3(6.50f,3.1f,0f), new Vector3(1.3f,6.0f,0f), "BackGround", 2, 0f, 0f, 0f, 90f, -1f, 60f);

		//シナリオ
		GameObject goMaribelComment = new GameObject();
		goMaribelComment.AddComponent(typeof(Scenarior));
		goMaribelComment.GetComponent<Scenarior>().initScenarior("goMaribelComment", 18, Color.white, new Color(0.4f,0.4f,0.4f), 2f, 1.2f, 220f, 202f, SingletonMonoBehaviour<DataManager>.Instance.getSysText(5001) );

	}


}
