/*
 * Runs a scripted interview scene from a CSV table, one row at a time. init builds the character,
 * snap, window, logo, background, text and log objects, loads the table for the selected id and
 * applies the first rows. Each stepIn call moves the shared row counter forward and passes the
 * row's key column to stepInSelector, which calls one setup method for that key. Rows keep running
 * in the same call until stepEndJudge meets a pausing key (TEXT, FADE_OUT, FADE_IN, WAIT or END).
 * After that, a tap in stepInTapSe or the WAIT coroutine continues the script. Several handlers
 * find scene objects by the names given in init, so those names and the column constants must
 * match the CSV.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//----------------------------------------------------------
// ADVシーンのController。
// XLSに記載されているセリフや演者の演出を進行制御するクラス。
//----------------------------------------------------------
public class AdvController : MonoBehaviour {

	//---Definition
	//---------------
	//---csv Index
	public const int CSV_TAP_NO 		= 0;
	/// <summary>
	/// Column 2 of every row holds the key that stepInSelector switches on. Columns 3 and up mean
	/// different things for each key, which is why the per-key index constants below reuse the same
	/// numbers.
	/// </summary>
	public const int CSV_TYPE_KEY 		= 2;
	//---csv Type Key
	public const string CSV_TYPE_KEY_BGM = "BGM";
	public const string CSV_TYPE_KEY_SE = "SE";
	
	/// <summary>
	/// Keys are matched exactly and case-sensitively by the switch in stepInSelector. A key cell
	/// that matches no constant is logged there, unless it is empty or "TYPE".
	/// </summary>
	public const string CSV_TYPE_KEY_C1 = "C1";
	public const string CSV_TYPE_KEY_C2 = "C2";
	public const string CSV_TYPE_KEY_TEXT = "TEXT";
	public const string CSV_TYPE_KEY_SNAP = "SNAP";
	public const string CSV_TYPE_KEY_SNAP_BTN = "SNAP_BTN";
	public const string CSV_TYPE_KEY_FADE = "FADE";
	public const string CSV_TYPE_KEY_FADE_OUT = "FADE_OUT";
	public const string CSV_TYPE_KEY_FADE_IN = "FADE_IN";
	public const string CSV_TYPE_KEY_TWEET = "TWEET";
	public const string CSV_TYPE_KEY_MOVE = "MOVE";
	public const string CSV_TYPE_KEY_CARTAIN = "CARTAIN";
	public const string CSV_TYPE_KEY_END = "END";
	public const string CSV_TYPE_KEY_EYEONIC_BLAST = "BLAST";
	public const string CSV_TYPE_KEY_SHAKE = "SHAKE";
	public const string CSV_TYPE_KEY_BG = "BG";
	public const string CSV_TYPE_KEY_BG_MATERIAL = "MBG";
	public const string CSV_TYPE_KEY_WINDOW = "WINDOW";
	public const string CSV_TYPE_KEY_LOGO = "LOGO";
	public const string CSV_TYPE_KEY_VOICE = "VOICE";
	public const string CSV_TYPE_KEY_WAIT = "WAIT";
	public const string CSV_TYPE_KEY_TEXT_2 = "TEXT_2";
	public const string CSV_TYPE_KEY_SET_FLAG = "SET_FLAG";
	public const string CSV_TYPE_KEY_FREE_LIMIT = "FREE_LIMIT";

	//---csv Type Key Index
	public const int CSV_BGM_FILENAME 	= 3;
	public const int CSV_BGM_LOOP 		= 4;
	public const int CSV_BGM_FADE 		= 5;

	public const int CSV_SE_FILENAME 	= 3;
	public const int CSV_SE_LOOP 		= 4;
	public const int CSV_SE_FADE 		= 5;

	/// <summary>
	/// Columns of a C1 or C2 row as read by setupC: image, x, y, one uniform scale, sorting order,
	/// then a motion key and its argument for setupCMethod.
	/// </summary>
	public const int CSV_C_IMGNAME 		= 3;
	public const int CSV_C_X 			= 4;
	public const int CSV_C_Y 			= 5;
	public const int CSV_C_SCALE 		= 6;
	public const int CSV_C_SORTING_ORDER= 7;
	public const int CSV_C_MOVE 		= 8;
	public const int CSV_C_MOVE_ARG 	= 9;

	//Text csv Index
	public const int ADV_BASE_FONT_SIZE = 24;
	/// <summary>
	/// Multiplier applied in setupName and setupTxt before ScreenSize.AJAST, so a size cell of 20
	/// is passed on as 28.
	/// </summary>
	public const float ADV_FONT_SIZE_AJAST = 1.4f;
	public const int CSV_TEXT_TALK_NAME = 3;
	public const int CSV_TEXT_TALK_DIR = 4;
	public const int CSV_TEXT_FONT_SIZE = 5;
	/// <summary>
	/// For Japanese, text comes from column 10 and the name from column 3. Any other system
	/// language reads the name from column 11 and the text from column 12.
	/// </summary>
	public const int CSV_TEXT_JP = 10;
	public const int CSV_TEXT_ENG_NAME = 11;
	public const int CSV_TEXT_ENG_TEXT = 12;
	/// <summary>
	/// World-space anchor of the speech balloons. The L balloon uses this x, C uses 0 and R uses
	/// +1.5, all at this y; the speed is passed to PlusMoveWide.init.
	/// </summary>
	public const float CSV_TEXT_TALK_DIR_BASE_X = -1.5f;
	public const float CSV_TEXT_TALK_DIR_BASE_Y = -2.1f;
	public const float CSV_TEXT_TALK_DIR_SPD = 0.07f;

	public const int CSV_SNAP_IMGNAME 		= 3;
	public const int CSV_SNAP_X 			= 4;
	public const int CSV_SNAP_Y 			= 5;
	public const int CSV_SNAP_SCALE 		= 6;
	public const int CSV_SNAP_SORTING_ORDER = 7;
	public const int CSV_SNAP_ROUTATE 		= 8;
	
	/// <summary>
	/// SNAP_BTN uses the same positions as SNAP for image, position, scale and order. Columns 8 to
	/// 11 hold link strings, and setupSnapBtn reads the _And ones: 9 for Japanese, 11 otherwise.
	/// </summary>
	public const int CSV_SNAP_BTN_IMGNAME 		= 3;
	public const int CSV_SNAP_BTN_X 			= 4;
	public const int CSV_SNAP_BTN_Y 			= 5;
	public const int CSV_SNAP_BTN_SCALE 		= 6;
	public const int CSV_SNAP_BTN_SORTING_ORDER = 7;
	public const int CSV_SNAP_BTN_JP_iOS 		= 8;
	public const int CSV_SNAP_BTN_JP_And 		= 9;
	public const int CSV_SNAP_BTN_EN_iOS 		= 10;
	public const int CSV_SNAP_BTN_EN_And 		= 11;

	/// <summary>
	/// FADE, FADE_OUT and FADE_IN rows share one layout: a fade image name passed to FadeManager
	/// and a time parsed as float.
	/// </summary>
	public const int CSV_FADE_IMGNAME 			= 3;
	public const int CSV_FADE_TIME 				= 4;
	
	public const int CSV_FADE_OUT_IMGNAME 		= 3;
	public const int CSV_FADE_OUT_TIME 			= 4;

	public const int CSV_FADE_IN_IMGNAME 		= 3;
	public const int CSV_FADE_IN_TIME 			= 4;

	public const int CSV_TWEET_POS_X 			= 4;
	public const int CSV_TWEET_POS_Y 			= 5;

	/// <summary>
	/// MOVE column 3 names the target without the "go" prefix, so "C1" moves goC1. Column 6 is
	/// passed to PlusMove.initSlideAdv.
	/// </summary>
	public const int CSV_MOVE_CHR 				= 3;
	public const int CSV_MOVE_POS_X 			= 4;
	public const int CSV_MOVE_POS_Y 			= 5;
	public const int CSV_MOVE_FLAME 			= 6;

	/// <summary>
	/// CARTAIN rows need every column from 4 to 9 filled, since setupCartain parses each one
	/// without an empty check.
	/// </summary>
	public const int CSV_CARTAIN_IMGNAME 		= 3;
	public const int CSV_CARTAIN_X 				= 4;
	public const int CSV_CARTAIN_Y 				= 5;
	public const int CSV_CARTAIN_SCALE 			= 6;
	public const int CSV_CARTAIN_ALPHA_FROM 	= 7;
	public const int CSV_CARTAIN_ALPHA_TO 		= 8;
	public const int CSV_CARTAIN_ALPHA_TIME 	= 9;

	/// <summary>
	/// setupEyeonicBlast builds its vector from column 3 alone, using it as y with x set to 0.
	/// </summary>
	public const int CSV_EYEONIC_BLAST_DIR 		= 3;
	public const int CSV_EYEONIC_BLAST_X 		= 4;
	public const int CSV_EYEONIC_BLAST_Y 		= 5;

	public const int CSV_BG_IMGNAME 			= 3;

	/// <summary>
	/// WINDOW and LOGO rows show their objects only when column 3 is exactly "ON". Any other value,
	/// an empty cell included, hides them.
	/// </summary>
	public const int CSV_WINDOW_VISIBLE 		= 3;
	public const int CSV_LOGO_VISIBLE 			= 3;

	public const int CSV_VOICE_FILENAME 		= 3;

	public const int CSV_WAIT_TIME 				= 3;

	/// <summary>
	/// SET_FLAG saves column 4, parsed as int, under the key in column 3 through SaveManager.
	/// </summary>
	public const int CSV_SET_FLAG_STR 			= 3;
	public const int CSV_SET_FLAG_VALUE 		= 4;

	//---Valuable
	//---------------
	private int stepTextRow;
	/// <summary>
	/// stepTextRow holds the row last run. init sets it to 0 and stepIn increments it before
	/// reading, so row 0 is never dispatched. boolTextRowEnd is set by stepEndJudge on END; after
	/// that, stepIn returns without reading, so taps and a finishing WAIT coroutine do nothing.
	/// </summary>
	private bool boolTextRowEnd;

	/// <summary>
	/// The whole script as [row, column] cells, loaded once in init. Every handler reads its row
	/// directly from here, and reading past the last row throws IndexOutOfRangeException.
	/// </summary>
	private string[,] csvTbl;
    /// <summary>
    /// Character panels created in init. stepInSelector looks them up again by name, so initPanel
    /// must keep the names "goC1" and "goC2".
    /// </summary>
    private GameObject goC1, goC2;
	private GameObject goCartain;
	private GameObject goWindowSnap;
	private GameObject goTextBase;

	/// <summary>
	/// goAdvBg, goWindowBase and goLogo are used directly by the BG, WINDOW and LOGO handlers once
	/// init has created them.
	/// </summary>
	private GameObject goAdvBg;
	private GameObject goWindowBase;
	private GameObject goLogo;

	/// <summary>
	/// Holds the LogButton that setupTxt adds each shown line to.
	/// </summary>
	private GameObject goLogButton;


	//---MonoBehaviour
	//---------------
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//ADV初期化
	public void init () {

		//---GameObject名を定義
		//-----------------------
		gameObject.name = "goAdvController";

		//BGM/SEを一度null
		SingletonMonoBehaviour<AudioManager>.Instance.AudioSourceClear();
		//--- Physical Data
		//---------------
		//セリフ進行用カウンタ
		stepTextRow = 0;
		// init must run before any tap or stepIn, because it resets the counters and loads csvTbl.
		// It also renames this object to "goAdvController", the name setupWaitExec uses to find it
		// again. The table path ends with DataManager's selectGosIntId, so id 3 loads
		// "Csv/csv_Utf8/interview_3".
		boolTextRowEnd = false;

		//--- Load CSV
		//---------------
		csvTbl = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/interview_"+SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId );
        
        //--- Create Object
		//---------------
		//立ち絵L
		goC1 = new GameObject();
		// Both character panels start with a clear image at y -1.0, the same offset that setupC
		// and setupMove subtract from the script's y. Each carries PlusMove for motion and
		// AlphaFade for fades.
		goC1.AddComponent<ButtonPanel>().initPanel("goC1","Images/Common/panel_clear",new Vector3(0.0f,-1.0f,0),new Vector3(1.0f,1.0f,0),"Charactor",5);
		goC1.AddComponent(typeof(PlusMove));
		goC1.AddComponent(typeof(AlphaFade));
		//立ち絵R
		goC2 = new GameObject();
		goC2.AddComponent<ButtonPanel>().initPanel("goC2","Images/Common/panel_clear",new Vector3(0.0f,-1.0f,0),new Vector3(1.0f,1.0f,0),"Charactor",5);
		goC2.AddComponent(typeof(PlusMove));
		goC2.AddComponent(typeof(AlphaFade));
		// Rotating goC2 180 degrees about Y mirrors the right-hand character. setupC sets position
		// and scale but never rotation, so the mirroring stays in place.
		goC2.transform.Rotate(new Vector3(0,180.0f,0));
		//ステージカーテン
		goCartain = new GameObject();
		// The cartain sits at sorting order 99 on the Charactor layer, above the characters at 5.
		// Its Shaker is used by setupShaker.
		goCartain.AddComponent<ButtonPanel>().initPanel("goCartain","Images/Common/panel_clear",new Vector3(0.0f,-1.0f,0),new Vector3(1.0f,1.0f,0),"Charactor",99);
		goCartain.AddComponent(typeof(PlusMove));
		goCartain.AddComponent(typeof(AlphaFade));
		goCartain.AddComponent(typeof(Shaker));
		//窓スナップ
		goWindowSnap = new GameObject();
		// The snap panel is shared by SNAP and SNAP_BTN rows. Its collider and link button are
		// added and removed per SNAP_BTN row.
		goWindowSnap.AddComponent<ButtonPanel>().initPanel("goWindowSnap","Images/Common/panel_clear",new Vector3(0.0f,2.5f,0),new Vector3(1.0f,1.0f,0),"Charactor",1);
		goWindowSnap.AddComponent(typeof(AlphaFade));
		//窓フレーム
		goWindowBase = new GameObject();
		// The window frame and logo are shown and hidden by rotating them about Y in setupWindow
		// and setupLogo.
		goWindowBase.AddComponent<ButtonPanel>().initPanel("goWindowBase","Images/obj_q6window",new Vector3(0.0f,2.5f,0),new Vector3(1.5f,1.0f,0),"Charactor",0);
		goWindowBase.AddComponent(typeof(Shaker));
		//星球ロゴ
		goLogo = new GameObject();
		// The logo's AlphaFade gets its arguments in the same order the CARTAIN row uses for from,
		// to and time: here 0, 0.5 and 0.
		goLogo.AddComponent<ButtonPanel>().initPanel("goLogo","Images/obj_q6windowLogo",new Vector3(1.9f,4.2f,0),new Vector3(0.7f,0.7f,0),"Info",2);		goLogo.AddComponent<AlphaFade>().Init(0.0f,0.5f,0.0f,AlphaFade.PLAY_STYLE.Once);


		//名前表示ベース
		GameObject goNameBase = new GameObject{ name = "goNameBase"};
        // setupName finds this object by the name "goNameBase" and changes its "goName" text on
        // every TEXT row.
        goNameBase.AddComponent<Scenarior>().initScenarior(
			"goName",
			ScreenSize.AJAST(ADV_BASE_FONT_SIZE),
			new Color(0.6f,1.0f,0.6f),
			new Color(0.4f, 0.4f, 1.0f),
			2.0f,
			1.2f,
			40.0f,
			825.0f,
			string.Empty );

		//台詞表示ベース
		GameObject goTextBase = new GameObject{ name = "goTextBase"};
		goTextBase.AddComponent<Scenarior>().initScenarior(
			"goText",
			ScreenSize.AJAST(48),//ADV_BASE_FONT_SIZE*2
			Color.white,
			new Color(0.4f,0.4f,0.4f),
			2.0f,
			1.2f,
			40.0f,
			875.0f,
			string.Empty );

		//ADV背景
		goAdvBg = new GameObject();
		// The background starts on the Charactor layer at order 5 and stays there until the first
		// BG row moves it to the BackGround layer at order 1.
		goAdvBg.AddComponent<ButtonPanel>().initPanel("goAdvBg","Images/Common/panel_clear",new Vector3(0.0f,0.0f,0),new Vector3(1.2f,1.2f,0),"Charactor",5);
		goAdvBg.AddComponent(typeof(Shaker));

		//LOGボタン
		goLogButton = new GameObject();
		// stepInTapSe treats an object named "goLogTextBg" as an open log and sends the tap to
		// this button's logAction.
		goLogButton.AddComponent<LogButton>().init();

		// Creates the "goAdvText" canvas text that setupTxt later finds under "goAutoCanvas". init
		// then calls stepIn, so every row up to the first pausing key is applied before the first
		// tap.
		CanvasText.initText("goAdvText",Color.white,ScreenSize.AJAST(48),new Vector2(0.5f,1.9f),new Vector2(0.88f,0.3f),TextAnchor.UpperLeft);


		//---CSV先頭行を呼び出す
		//-----------------------
		stepIn();


	}
	
	//次の行へ進む
	public void stepIn() {
		// One call runs as many rows as it can; the loop ends only on a row that stepEndJudge
		// treats as a pause. Example: with rows 1 BGM, 2 C1 and 3 TEXT, the first call applies all
		// three and leaves stepTextRow at 3.
		do {

			// Once END has been judged, nothing more is read.
			if( boolTextRowEnd ) {
				break;
			}

			// Incrementing before the read means the row handled next is always the one after the
			// current row.
			stepTextRow++;
			// stepEndJudge, in the while condition, reads this same row again after its handler
			// has run.
			stepInSelector(stepTextRow,csvTbl[stepTextRow,CSV_TYPE_KEY]);

		} while( stepEndJudge() );

	}

	//画面タッチで次の行へ進む
	public void stepInTapSe() {
		// Taps are dropped while FadeManager reports a fade. A FADE_OUT or FADE_IN row therefore
		// continues only on a tap after the fade has ended.
		if( SingletonMonoBehaviour<FadeManager>.Instance.isFading ){
			Debug.Log("Fade in Tap");
			return;
		}

		// The tap sound plays before the log and WAIT checks, so it is heard even when the tap
		// does not advance the script.
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("KOUKAON_LAB_soccer-ball1",false);

		// An open log takes the tap: logAction is called on the object named "goLogButton" and the
		// script stays on its row.
		if(GameObject.Find("goLogTextBg")!=null){
			Debug.Log("Log in Tap");
			GameObject.Find("goLogButton").GetComponent<LogButton>().logAction();
			return;
		}

		// A WAIT row goes on by itself when its time is up, so a tap during the wait does not advance.
		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_WAIT ) {
			return;
		}

		stepIn ();

	}

	//表示の終了判定
	public bool stepEndJudge () {
		
		// Returns true to keep stepIn looping. Only TEXT, FADE_OUT, FADE_IN, WAIT and END stop it;
		// TEXT_2, FADE, empty and unknown keys run straight on to the next row.
		bool boolEndJudge = true;

		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_TEXT ) {
			boolEndJudge = false;
		}
		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_FADE_OUT ) {
			boolEndJudge = false;
		}
		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_FADE_IN ) {
			boolEndJudge = false;
		}
		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_WAIT ) {
			boolEndJudge = false;
		}
		
		if( csvTbl[stepTextRow,CSV_TYPE_KEY]==CSV_TYPE_KEY_END ) {
			boolEndJudge = false;
			// The end flag is set here rather than in endAdv, and stepIn checks it at the start of
			// its next call.
			boolTextRowEnd = true;
		}
		
		return boolEndJudge;
	}


	//---CSVのKEY毎に処理をビヘイビア化
	//---------------------------------

	// セリフ処理の分岐
	public void stepInSelector( int row, string strKeyType ) {
		// Each key maps to one handler that reads its own columns from row. Handlers return at
		// once, except that WAIT leaves a coroutine that later calls stepIn.
		switch( strKeyType ) {
			case CSV_TYPE_KEY_BGM:
				setupBgm(row);
				break;
			
			case CSV_TYPE_KEY_SE:
				setupSe(row);
				break;
			
			case CSV_TYPE_KEY_C1:
				setupC(GameObject.Find("goC1"),row);
				break;
			
			case CSV_TYPE_KEY_C2:
				setupC(GameObject.Find("goC2"),row);
				break;
			
			// TEXT and TEXT_2 set the name and line the same way. They differ only in
			// stepEndJudge: TEXT pauses for a tap, while TEXT_2 lets the next row run at once.
			case CSV_TYPE_KEY_TEXT:
				setupName(row);
				setupTxt(row);
				break;

			case CSV_TYPE_KEY_TEXT_2:
				setupName(row);
				setupTxt(row);
				break;

			case CSV_TYPE_KEY_SNAP:
				setupSnap(row);
				break;
			
			case CSV_TYPE_KEY_SNAP_BTN:
				setupSnapBtn(row);
				break;
			
			case CSV_TYPE_KEY_FADE:
				setupFade(row);
				break;
			
			case CSV_TYPE_KEY_FADE_OUT:
				setupFadeOut(row);
				break;
			
			case CSV_TYPE_KEY_FADE_IN:
				setupFadeIn(row);
				break;
			
			case CSV_TYPE_KEY_MOVE:
				setupMove(row);
				break;
			
			case CSV_TYPE_KEY_CARTAIN:
				setupCartain(row);
				break;
			
			// END only stops voices and starts the scene load. Stopping the row loop is done by
			// stepEndJudge.
			case CSV_TYPE_KEY_END:
				endAdv();
				break;

			case CSV_TYPE_KEY_EYEONIC_BLAST:
				setupEyeonicBlast(row);
				break;

			case CSV_TYPE_KEY_SHAKE:
				setupShaker(row);
				break;

			case CSV_TYPE_KEY_BG:
				setupBgSprite(row);
				break;

			case CSV_TYPE_KEY_BG_MATERIAL:
				setupBgMaterial(row);
				break;

			case CSV_TYPE_KEY_WINDOW:
				setupWindow(row);
				break;

			case CSV_TYPE_KEY_LOGO:
				setupLogo(row);
				break;

			case CSV_TYPE_KEY_VOICE:
				setupVoice(row);
				break;
				
			case CSV_TYPE_KEY_WAIT:
				setupWait(row);
				break;
				
			case CSV_TYPE_KEY_TWEET:
				setupTweet(row);
				break;

			case CSV_TYPE_KEY_SET_FLAG:
				setupSetFlag(row);
				break;

			case CSV_TYPE_KEY_FREE_LIMIT:
				setupFreeLimit();
				break;

			default:
				// Empty key cells and the "TYPE" header value are skipped silently. Any other
				// unknown key is logged, and the object named "goReturnButton" is moved to x equal
				// to minus its return_button_pos_x.
				if (strKeyType != string.Empty && strKeyType != "TYPE") {
						Debug.LogError ("UnKnown ADV Script Key: " + strKeyType);
						GameObject.Find ("goReturnButton").transform.SetPositionX (-1.0f * GameObject.Find ("goReturnButton").GetComponent<ReturnButton> ().return_button_pos_x);
				}
				break;

		}

	}

	private void setupFreeLimit(){
	}

	/// <summary>
	/// A non-integer in column 4 makes int.Parse throw, which ends the current stepIn call.
	/// </summary>
	private void setupSetFlag( int row ) {
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt( csvTbl[row,CSV_SET_FLAG_STR], int.Parse(csvTbl[row,CSV_SET_FLAG_VALUE]), true);
	}

	//立ち絵画像の設定
	private void setupC( GameObject go, int row ) {

		//画像名取得
		string strImgName = csvTbl[row,CSV_C_IMGNAME];
		// The motion key and argument come from columns 8 and 9. They are needed together, since
		// setupCMethod parses the argument whenever the key is non-empty.
		string strMethodKey = csvTbl[row,CSV_C_MOVE];
		string strMethodArg = csvTbl[row,CSV_C_MOVE_ARG];

		//ボジションを初期化(後続に移動があった場合には初期化必須)
		go.GetComponent<PlusMove>().setOriginState();

		//nullの場合はフェードアウト
		if ( strImgName==string.Empty ) {
		 	// An empty image cell keeps the old sprite and fades it from alpha 1 to 0 over 0.4,
		 	// leaving position, scale and order unchanged.
		 	go.GetComponent<AlphaFade>().Init(1,0, 0.4f, AlphaFade.PLAY_STYLE.Once);
		}
		else {

			//画像名でスプライト設定
			strImgName = "Images/Interview/"+strImgName;
			// Image names are relative to "Images/Interview/", so "face01" loads
			// "Images/Interview/face01" through OtherManager.SpriteLoader.
			go.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImgName);
			//画像初期設定
			go.GetComponent<SpriteRenderer>().sortingLayerName="Charactor";//レンダーレイヤ
			// An empty sorting, position or scale cell keeps the panel's current value, so a row
			// can swap only the image.
			if ( csvTbl[row,CSV_C_SORTING_ORDER] != string.Empty ) {
				go.GetComponent<SpriteRenderer>().sortingOrder = Int32.Parse(csvTbl[row,CSV_C_SORTING_ORDER]);//レンダー優先順位
			}
			if ( csvTbl[row,CSV_C_X] != string.Empty && csvTbl[row,CSV_C_Y] != string.Empty ) {
				// Position needs both x and y. The script's y is lowered by 1.0, so a cell y of
				// 0.5 places the panel at -0.5.
				go.transform.position = new Vector3(float.Parse(csvTbl[row,CSV_C_X]), float.Parse(csvTbl[row,CSV_C_Y]) - 1.0f, 0);//ポジション設定
			}
			if ( csvTbl[row,CSV_C_SCALE] != string.Empty ) {
				go.transform.localScale = new Vector3(float.Parse(csvTbl[row,CSV_C_SCALE]), float.Parse(csvTbl[row,CSV_C_SCALE]), 0);//スケール設定
			}
			//モーションの設定
			if ( csvTbl[row,CSV_C_IMGNAME] != string.Empty ) {
				setupCMethod(go,strMethodKey,strMethodArg);//モーション設定
			}

		}

	}

	//モーション文字列を実際のメソッドに変換する
	// BREATH       = initBreath
	// SIN_L        = initSlideInAdvL
	// SIN_R        = initSlideInAdvR
	private void setupCMethod( GameObject go, string strMethod, string strArg ) {
		// Turns script words into a PlusMove method name and an int argument, then calls that
		// method with SendMessage. Replace works on substrings, so the key "SIN_R" becomes
		// "initSlideInAdvR", and an argument that is already a number passes through unchanged.
		if ( strMethod != string.Empty ) {
			strMethod = strMethod.Replace("BREATH","initBreath");
			strMethod = strMethod.Replace("SIN_L","initSlideInAdvL");
			strMethod = strMethod.Replace("SIN_R","initSlideInAdvR");
			strMethod = strMethod.Replace("OSAWARI","initOsawariAdv");
			
			// Each argument word becomes the decimal value of its PlusMove enum member, which
			// Int32.Parse then reads. An empty argument, or a word not listed here, makes
			// Int32.Parse throw.
			strArg = strArg.Replace("BREATH_NORMAL",((int)PlusMove.BREATH.NORMAL).ToString());
			strArg = strArg.Replace("BREATH_HARD",((int)PlusMove.BREATH.HARD).ToString());
			strArg = strArg.Replace("SIN_ADV_NORMAL",((int)PlusMove.SIN_ADVENT.NORMAL).ToString());
			strArg = strArg.Replace("SIN_ADV_FAST",((int)PlusMove.SIN_ADVENT.FAST).ToString());
			strArg = strArg.Replace("OSAWARI",((int)PlusMove.OSAWARI.NORMAL).ToString());

			// SendMessage calls the named method on every MonoBehaviour of the panel's GameObject.
			// With the default option, Unity logs an error if no component has that method.
			go.GetComponent<PlusMove>().SendMessage(strMethod,Int32.Parse(strArg));
		}
	}


	//BGMフェード設定
	private void setupBgm( int row ) {

		//ファイル名
		string strFileName = csvTbl[row,CSV_BGM_FILENAME];

		//フェード設定
		if( strFileName==string.Empty ) {
			// An empty file cell fades the BGM out with 0.05; a file name starts that BGM looping.
			SingletonMonoBehaviour<AudioManager>.Instance.StopBGMfade(0.05f);
		} else {
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM( strFileName,true );
		}
	}


	//SEフェード設定
	private void setupSe( int row ) {

		//ファイル名
		string strFileName = csvTbl[row,CSV_SE_FILENAME];

		//フェード設定
		if( strFileName==string.Empty ) {
			// An empty cell stops SE; a file name plays it once, not looped.
			SingletonMonoBehaviour<AudioManager>.Instance.StopSE();
		} else {
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE( strFileName,false );
		}
	}
	//voice
	private void setupVoice( int row ) {
		// VOICE rows use channel 1 only: an empty cell stops it and a name plays it once. endAdv
		// stops channels 1 to 3.
		string strFileName = csvTbl[row,CSV_VOICE_FILENAME];

		if(strFileName==string.Empty){
			SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE1();
		}else{
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1(strFileName,false);
		}
	}



	//話者名を設定
	private void setupName( int row ) {
		
		GameObject goNameBase = GameObject.Find("goNameBase");
		string strName;

		// The language check compares the enum's name, so only "Japanese" reads column 3; every
		// other language reads column 11.
		if(Application.systemLanguage.ToString() == "Japanese"){
			strName = csvTbl[row,CSV_TEXT_TALK_NAME];
		}else{
			strName = csvTbl[row,CSV_TEXT_ENG_NAME];
		}


		// An empty name still calls changeText with an empty string, so the previous speaker is
		// cleared rather than kept.
		if( strName==string.Empty ) {
		 	goNameBase.GetComponent<Scenarior>().changeText( "goName",(int)ScreenSize.AJAST(ADV_BASE_FONT_SIZE*ADV_FONT_SIZE_AJAST),string.Empty );
		} else {
			// Each "‡" in the name becomes a line break, while setupTxt removes the same mark from
			// the line.
			goNameBase.GetComponent<Scenarior>().changeText( "goName",(int)ScreenSize.AJAST(ADV_BASE_FONT_SIZE*ADV_FONT_SIZE_AJAST),strName.Replace("‡","\n") );
		}
	}


	//台詞を設定
	private void setupTxt( int row ) {

		string strText;

		if(Application.systemLanguage.ToString() == "Japanese"){
			strText = csvTbl[row,CSV_TEXT_JP];
		}else{
			strText = csvTbl[row,CSV_TEXT_ENG_TEXT];
		}
		//文字サイズ
		int intFontSize;
		// The size cell is scaled by ADV_FONT_SIZE_AJAST before ScreenSize.AJAST; an empty cell
		// gives 24 x 1.4 = 33.6, passed as 33.
		if( csvTbl[row,CSV_TEXT_FONT_SIZE]==string.Empty ) {
			// An empty size cell falls back to 24. A cell of 30 gives 30 × 1.4 = 42 before
			// ScreenSize.AJAST.
			intFontSize = ADV_BASE_FONT_SIZE;
		} else {
			intFontSize = int.Parse(csvTbl[row,CSV_TEXT_FONT_SIZE]);
		}

		// An open log is closed on every TEXT row before the empty check, so even a row with no
		// line closes it.
		if(GameObject.Find("goLogText") != null){
			Destroy(GameObject.Find("goLogText"));
		}

		if (GameObject.Find ("goLogTextBg") != null) {
			Destroy (GameObject.Find ("goLogTextBg"));
		}

		// With no line, the old line, balloon and log stay as they are; only the name set by
		// setupName changes.
		if( strText==string.Empty ){
			return ;
		}else{

			// The balloon is replaced only when the line is non-empty.
			setupTxtTalkDir(csvTbl[row,CSV_TEXT_TALK_DIR]);

			//ゲームのTextオブジェクトの取得
			Transform goText = GameObject.Find("goAutoCanvas").transform.FindChild("goAdvText");

			// In the line, "‡" is removed and "〓" becomes a line break.
			strText = strText.Replace("‡",string.Empty);
			strText = strText.Replace("〓","\n");

			// The font size is set on the Text before the line is passed to
			// HyphenationJpn.GetText. The same cleaned line is then added to the log.
			goText.GetComponent<Text>().fontSize=(int)ScreenSize.AJAST(intFontSize*ADV_FONT_SIZE_AJAST);
			goText.GetComponent<HyphenationJpn>().GetText(strText);

			//ログに保存
			goLogButton.GetComponent<LogButton>().addLog(strText);

		}
	}

	//テキストの吹き出しの方向を設定
	private void setupTxtTalkDir( string _dir ) {

		// All three balloons are destroyed first, so only the ones named in this row remain.
		Destroy(GameObject.Find("goTalkDirL"));
		Destroy(GameObject.Find("goTalkDirC"));
		Destroy(GameObject.Find("goTalkDirR"));

		// Each letter is tested on its own: "LR" shows two balloons and an empty cell shows none.
		// The order of letters in the cell does not matter.
		if( _dir.Contains("L") ) {
			setupTxtTalkDir_L();
		}
		if( _dir.Contains("R") ) {
			setupTxtTalkDir_R();
		}
		if( _dir.Contains("C") ) {
			setupTxtTalkDir_C();
		}
		// A non-empty cell with none of L, R or C logs an error and leaves no balloon.
		if( !_dir.Contains("L") && !_dir.Contains("R") && !_dir.Contains("C") && _dir!=string.Empty) {
			Debug.LogError("SLAW: setupTxtTalkDir ( "+_dir+" )");
		}
	}

	//立ち絵L上の吹出し
	private void setupTxtTalkDir_L() {
		GameObject goTalkDirL = new GameObject();
		goTalkDirL.AddComponent<ButtonPanel>().initPanel("goTalkDirL","Images/obj_hukidashi",new Vector3(CSV_TEXT_TALK_DIR_BASE_X, CSV_TEXT_TALK_DIR_BASE_Y,0),new Vector3(1,1,0),"Charactor",99);
		// Each balloon gets PlusMoveWide with 0, 1 and the shared speed. The L, C and R versions
		// differ only in name and x.
		goTalkDirL.AddComponent<PlusMoveWide>().init( 0.0f, 1.0f, CSV_TEXT_TALK_DIR_SPD );
	}

	//立ち絵Center上の吹出し
	private void setupTxtTalkDir_C() {
		GameObject goTalkDirC = new GameObject();
		goTalkDirC.AddComponent<ButtonPanel>().initPanel("goTalkDirC","Images/obj_hukidashi",new Vector3(0, CSV_TEXT_TALK_DIR_BASE_Y,0),new Vector3(1,1,0),"Charactor",99);
		goTalkDirC.AddComponent<PlusMoveWide>().init( 0.0f, 1.0f, CSV_TEXT_TALK_DIR_SPD );
	}

	//立ち絵R上の吹出し
	private void setupTxtTalkDir_R() {
		GameObject goTalkDirR = new GameObject();
		goTalkDirR.AddComponent<ButtonPanel>().initPanel("goTalkDirR","Images/obj_hukidashi",new Vector3(1.5f, CSV_TEXT_TALK_DIR_BASE_Y,0),new Vector3(1,1,0),"Charactor",99);
		goTalkDirR.AddComponent<PlusMoveWide>().init( 0.0f, 1.0f, CSV_TEXT_TALK_DIR_SPD );
	}

	//スナップ画像フェード設定
	private void setupSnap( int row ) {

		//スナップパネルを取得
		GameObject go;
		// SNAP uses the shared goWindowSnap panel, so SNAP and SNAP_BTN rows replace each other's
		// image.
		go = GameObject.Find("goWindowSnap");
		//画像名取得
		string strImgName = csvTbl[row,CSV_SNAP_IMGNAME];
		//スナップ画像の削除
		if ( strImgName==string.Empty ) {
		 	// An empty image fades the current snap out over 0.4 without changing its sprite.
		 	go.GetComponent<AlphaFade>().Init(1,0, 0.4f, AlphaFade.PLAY_STYLE.Once);
		} else {

			//画像名でスプライト設定
			if(strImgName.Substring(0,1)=="/") {
				strImgName = strImgName.Substring(1,strImgName.Length-1);
			} else {
				strImgName = "Images/InterviewSnap/"+strImgName;
			}
			go.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImgName);

			//画像初期設定
			go.GetComponent<SpriteRenderer>().sortingLayerName="Charactor";//レンダーレイヤ
			// Unlike setupC, these cells have no empty check; an empty sorting, x, y, scale or
			// rotate cell makes the parse throw.
			go.GetComponent<SpriteRenderer>().sortingOrder = Int32.Parse(csvTbl[row,CSV_SNAP_SORTING_ORDER]);//レンダー優先順位
			go.transform.position = new Vector3(float.Parse(csvTbl[row,CSV_SNAP_X]), float.Parse(csvTbl[row,CSV_SNAP_Y]) - 1.0f, 0);//ポジション設定
			go.transform.localScale = new Vector3(float.Parse(csvTbl[row,CSV_SNAP_SCALE]), float.Parse(csvTbl[row,CSV_SNAP_SCALE]), 0);//スケール設定
			// Transform.Rotate adds to the current rotation rather than setting it, so two rows of
			// 180 each bring the panel back to its first facing.
			go.transform.Rotate(0 , float.Parse(csvTbl[row,CSV_SNAP_ROUTATE]) , 0 );//回転の設定
			//フェードイン設定
			go.GetComponent<AlphaFade>().Init(0,1, 0.4f, AlphaFade.PLAY_STYLE.Once);

		}
	}

	//スナップ画像フェード設定
	private void setupSnapBtn( int row ) {

		//スナップパネルを取得
		GameObject go;
		go = GameObject.Find("goWindowSnap");
		//画像名取得
		string strImgName = csvTbl[row,CSV_SNAP_BTN_IMGNAME];

		//スナップ画像の削除
		if ( strImgName==string.Empty ) {

		 	// Removing the collider and WebLinkButton along with the fade-out stops the hidden
		 	// snap from reacting to taps.
		 	go.GetComponent<AlphaFade>().Init(1,0, 0.4f, AlphaFade.PLAY_STYLE.Once);
			if(go.GetComponent<BoxCollider2D>() != null){
				Destroy(go.GetComponent<BoxCollider2D>());
			}
			if(go.GetComponent<WebLinkButton>() != null){
				Destroy(go.GetComponent<WebLinkButton>());
			}

		} else {

			//移動URLの仕分け
			string strLinkStr = string.Empty;
			// The link column follows the same language test as the text.
			if(Application.systemLanguage.ToString() == "Japanese"){
				strLinkStr = csvTbl[row,CSV_SNAP_BTN_JP_And];
			} else {
				strLinkStr = csvTbl[row,CSV_SNAP_BTN_EN_And];
			}

			//画像名でスプライト設定
			if(strImgName.Substring(0,1)=="/") {
				strImgName = strImgName.Substring(1,strImgName.Length-1);
			} else {
				strImgName = "Images/InterviewSnap/"+strImgName;
			}

			go.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImgName);
			// Trilinear filtering is set on the loaded texture itself, so it applies wherever that
			// texture is used.
			go.GetComponent<SpriteRenderer>().sprite.texture.filterMode=FilterMode.Trilinear;
			
			//画像初期設定
			go.GetComponent<SpriteRenderer>().sortingLayerName="Charactor";//レンダーレイヤ
			go.GetComponent<SpriteRenderer>().sortingOrder = Int32.Parse(csvTbl[row,CSV_SNAP_BTN_SORTING_ORDER]);//レンダー優先順位
			go.transform.position = new Vector3(float.Parse(csvTbl[row,CSV_SNAP_BTN_X]), float.Parse(csvTbl[row,CSV_SNAP_BTN_Y]) - 1.0f, 0);//ポジション設定
			go.transform.localScale = new Vector3(float.Parse(csvTbl[row,CSV_SNAP_BTN_SCALE]), float.Parse(csvTbl[row,CSV_SNAP_BTN_SCALE]), 0);//スケール設定
			//フェードイン設定
			go.GetComponent<AlphaFade>().Init(0,1, 0.4f, AlphaFade.PLAY_STYLE.Once);
			//移動ボタンの設定
			if(strLinkStr != string.Empty){
				// Only a non-empty link adds the collider and WebLinkButton. A row with an empty
				// link shows the image without making it a button.
				go.AddComponent<BoxCollider2D>();
				go.AddComponent<WebLinkButton>().init(strLinkStr);
			}

		}
	}

	//フェードアウトフェードイン設定
	private void setupFade( int row ) {
		// FADE does not pause stepIn, so the rows after it run at once while the fade plays;
		// FADE_OUT and FADE_IN do pause. All three read the FADE column constants, which share the
		// numbers 3 and 4 with the FADE_OUT and FADE_IN ones.
		SingletonMonoBehaviour<FadeManager>.Instance.FadeInOut( csvTbl[row,CSV_FADE_IMGNAME],float.Parse(csvTbl[row,CSV_FADE_TIME]) );
	}
	//フェードアウト設定
	private void setupFadeOut( int row ) {
		SingletonMonoBehaviour<FadeManager>.Instance.FadeOut( csvTbl[row,CSV_FADE_IMGNAME],float.Parse(csvTbl[row,CSV_FADE_TIME]) );
	}
	//フェードイン設定
	private void setupFadeIn( int row ) {
		SingletonMonoBehaviour<FadeManager>.Instance.FadeIn( csvTbl[row,CSV_FADE_IMGNAME],float.Parse(csvTbl[row,CSV_FADE_TIME]) );
	}

	private void setupTweet( int row ) {

	}

	//キャラの移動
	private void setupMove( int row ) {

		//対象キャラの取得
		GameObject go = GameObject.Find("go"+csvTbl[row,CSV_MOVE_CHR]);

		//移動先の指定
		Vector3 vecPos = new Vector3(float.Parse(csvTbl[row,CSV_MOVE_POS_X]), float.Parse(csvTbl[row,CSV_MOVE_POS_Y]) - 1.0f, 0);

		//移動実行
		go.GetComponent<PlusMove>().initSlideAdv( vecPos,float.Parse(csvTbl[row,CSV_MOVE_FLAME]) );

	}

	//カーテンの設定
	private void setupCartain( int row ) {

		//画像名取得
		string strImgName = csvTbl[row,CSV_CARTAIN_IMGNAME];
		//nullの場合はフェードアウト
		if ( strImgName==string.Empty ) {
			// An empty image swaps in the clear panel. Position, scale and the alpha fade are
			// still applied from the row.
			strImgName = "Images/Common/panel_clear";
		} else {
			// Names are relative to "Images/", not to the interview folder used by setupC.
			strImgName = "Images/"+strImgName;
		}
		//画像名でスプライト設定
		goCartain.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImgName);

		//初期設定
		goCartain.transform.position = new Vector3(float.Parse(csvTbl[row,CSV_CARTAIN_X]), float.Parse(csvTbl[row,CSV_CARTAIN_Y]) - 1.0f, 0);//ポジション設定
		goCartain.transform.localScale = new Vector3(float.Parse(csvTbl[row,CSV_CARTAIN_SCALE]), float.Parse(csvTbl[row,CSV_CARTAIN_SCALE]), 0);//スケール設定

		//フェードアウト設定
		goCartain.GetComponent<AlphaFade>().Init(float.Parse(csvTbl[row,CSV_CARTAIN_ALPHA_FROM]),float.Parse(csvTbl[row,CSV_CARTAIN_ALPHA_TO]), float.Parse(csvTbl[row,CSV_CARTAIN_ALPHA_TIME]), AlphaFade.PLAY_STYLE.Once);
	}
	
	//アイオニックブラスト！を発射
	private void setupEyeonicBlast( int row ) {
		Vector3 vecPos = new Vector3(0.0f, float.Parse(csvTbl[row,CSV_EYEONIC_BLAST_DIR]), 0);
		// A new "goBlast" object is created for each BLAST row, and this method keeps no reference
		// to it.
		GameObject obj = new GameObject{ name = "goBlast"};
		obj.AddComponent<EyeonicBlast>().initBlast(vecPos);
	}


	//Advのシェイキングイベント
	private void setupShaker( int row ) {
		// Every shake target is looked up by name. Besides the three made in init, an object named
		// "goQuad" with a Shaker must exist; otherwise GetComponent is called on null and throws
		// NullReferenceException.
		GameObject.Find("goAdvBg").GetComponent<Shaker>().shakeInitHeavy();
		GameObject.Find("goAdvBg").GetComponent<Shaker>().shakeNoncolor();
		GameObject.Find("goCartain").GetComponent<Shaker>().shakeInitHeavy();
		GameObject.Find("goCartain").GetComponent<Shaker>().shakeNoncolor();
		GameObject.Find("goWindowBase").GetComponent<Shaker>().shakeInitHeavy();
		GameObject.Find("goWindowBase").GetComponent<Shaker>().shakeNoncolor();

		GameObject.Find("goQuad").GetComponent<Shaker>().shakeInitHeavy();
		GameObject.Find("goQuad").GetComponent<Shaker>().shakeNoncolor();
	}
	
	//Advの終了
	private void endAdv() {
		// Stops all three voice channels before FadeManager.LoadLevel starts the change to
		// "611_Advertise" with "black" and 0.2.
		SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE1();
		SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE2();
		SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE3();
		SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("611_Advertise","black",0.2f);
	}

	//背景画像を切り替える
	private void setupBgSprite( int row ) {
		
		//画像名取得
		string strImgName = csvTbl[row,CSV_BG_IMGNAME];
		// An empty cell shows the clear panel; otherwise the name is relative to "Images/".
		if ( strImgName==string.Empty ) {
			strImgName = "Images/Common/panel_clear";
		} else {
			strImgName = "Images/"+strImgName;
		}
		Debug.Log(strImgName);
		//画像名でスプライト設定
		goAdvBg.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImgName);
		// Position, scale, layer and order are set again on every BG row, so the background
		// returns to (0, 1) at scale 1.2, BackGround layer, order 1.
		goAdvBg.transform.position = new Vector3(0.0f,1.0f,0f);
		goAdvBg.transform.localScale = new Vector3(1.2f,1.2f,0f);
		goAdvBg.GetComponent<SpriteRenderer>().sortingLayerName = "BackGround";
		goAdvBg.GetComponent<SpriteRenderer>().sortingOrder = 1;


	}
	//マテリアル渡しの背景画像取得
	private void setupBgMaterial( int row ) {
		
		//画像名取得
		string strImgName = csvTbl[row,CSV_BG_IMGNAME];
		// MBG reads the same column as BG. An empty cell leaves the material background unchanged;
		// a name is passed to BgManagerMaterial with the fixed values 0, 0, 12 and 12.
		if ( strImgName!=string.Empty ) {
			SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage(strImgName,0.0f,0.0f,12,12);
		}

	}


	//窓パーツのON/OFF
	private void setupWindow( int row ) {
		string strVisible = csvTbl[row,CSV_WINDOW_VISIBLE];
		// Hiding turns the flat sprites 90 degrees about Y so they are seen edge-on, and "ON"
		// turns them back to 0. WINDOW moves the logo together with the frame, while LOGO moves
		// only the logo.
		if ( strVisible =="ON" ) {
			goLogo.transform.localEulerAngles = new Vector3(0,0.0f,0);
			goWindowBase.transform.localEulerAngles = new Vector3(0,0.0f,0);
		} else {
			goLogo.transform.localEulerAngles = new Vector3(0,90.0f,0);
			goWindowBase.transform.localEulerAngles = new Vector3(0,90.0f,0);
		}
	}
	//ロゴのON/OFF
	private void setupLogo( int row ) {
		string strVisible = csvTbl[row,CSV_LOGO_VISIBLE];
		if ( strVisible =="ON" ) {
			goLogo.transform.localEulerAngles = new Vector3(0,0.0f,0);
		} else {
			goLogo.transform.localEulerAngles = new Vector3(0,90.0f,0);
		}
	}
	//指定時間、処理を止める
	private void setupWait( int row ) {
		string strWaitTime = csvTbl[row,CSV_WAIT_TIME];
		// The parsed time goes to a coroutine and this method returns at once. stepEndJudge then
		// stops stepIn on the WAIT row, and stepInTapSe ignores taps until the coroutine resumes
		// the script.
		StartCoroutine(setupWaitExec(float.Parse(strWaitTime)));
	}
	IEnumerator setupWaitExec( float intervalTime ) {
		float time = 0f;
		// The loop always waits at least one frame, even for 0, and runs until the summed frame
		// times pass the interval. For 1.0 at a steady 60 frames per second, that is about 60 or
		// 61 frames, depending on float rounding.
		while(time <= intervalTime){
			time += Time.deltaTime;
			// Yielding 0 resumes on the next frame, the same as yielding null.
			yield return 0;
		}
		// WAIT ends stepIn's loop, so this call is what continues the script.
		GameObject.Find("goAdvController").GetComponent<AdvController>().stepIn();
	}
}
