/*
 * Sets up and drives a round. startGame resets the score through DataManager and spawns the side
 * flicker, destroy area, gossip and stage controllers, gauge, score display, background and
 * buttons. It then applies the saved flick factor and starts a coroutine that sets gameState to
 * MODE_MAIN after a delay. Update copies pdScore into the score display every frame, and other
 * components read gamePause to freeze themselves. The remaining coroutines delay the Time Up
 * banner and the move to 301_Result, and endGameReserveAddScore folds the round score into the
 * saved Capital and HeighestSale.
 */
using UnityEngine;
using System.Collections;

public class GM : MonoBehaviour {


	//ゲームの基本ステータス
	public int gameState;
	// gameState 1 is the running game, set once the start delay is over.
	public enum GAME_STATE { MODE_MAIN = 1 }
	public bool flgNewGossipGet;

	//ゲームステータス
	public bool gamePause;
	//スコア管理オブジェクト
	private Fonter rScore;




	//=========================================================
	//					Unity メソッド
	//=========================================================
	//初期化
	void Start () {
	}

	/// <summary>
	/// rScore is assigned by makeScore inside startGame, so this relies on startGame having run.
	/// </summary>
	void Update () {
		rScore.setPoint (SingletonMonoBehaviour<DataManager>.Instance.pdScore);
	}
	//削除・消去処理
	void OnDestroy()
	{
	}


	public void startGame()
	{
		SingletonMonoBehaviour<DataManager>.Instance.initScoreManager ();
		// Creates goSideFlicker, the object that EyeonicBlastStg follows by name.
		makeSideFlicker();
		makeDestroyArea();
		makeGossipController();

		makeStageController();

		// Names the gauge goEyeonicForce, which EyeonicBlastStg looks up to drain it.
		makeGuage (-2.85f, 5.28f);
		makeScore (590f, 60f, TextAnchor.MiddleRight);
		makeBossBg ();
		makePauseButton ();
		makeReturnButton ();
		setFlickAdjust();
		// 3 seconds become 180 frames in startGameReserve.
		StartCoroutine ("startGameReserve", 3f);
	}

	private void makeReturnButton()
	{
		GameObject goReturnButton = new GameObject ();
		goReturnButton.AddComponent<ReturnButton> ().init ("101_Lobby");
		goReturnButton.transform.AddPositionX (-2f);
		goReturnButton.AddComponent<PlusMoveSlide> ();
	}

	//補正ボタン準有効化
	private void setFlickAdjust()
	{
		int adjust = SingletonMonoBehaviour<SaveManager>.Instance.loadInt("OptionMoveAdjust");
		// Example: a saved adjust of 20 gives a factor of 1.2, 0 gives 1.0, and negative values
		// lower it.
		SingletonMonoBehaviour<InputManager>.Instance.flickAjast = 1f + adjust*0.01f;
	}
	//パウゼボタン
	private void makePauseButton()
	{
		GameObject goPouse = new GameObject ();
		goPouse.AddComponent<PauseButton> ().init ();
	}
	//ボス背景作成
	private void makeBossBg()
	{
		GameObject goBossBg = new GameObject ();
		goBossBg.name = "goBossBg";
		goBossBg.AddComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader ("Images/mbg_galaxy");
		goBossBg.GetComponent<SpriteRenderer> ().color = new Color (0.7f, 0.7f, 1f);
		goBossBg.transform.position = new Vector3 (0f, 0f, 0f);
		goBossBg.transform.localScale = new Vector3 (3f, 2f, 0f);
		goBossBg.renderer.sortingLayerName = "BackGround";
		goBossBg.renderer.sortingOrder = 1;
		goBossBg.AddComponent<AlphaFade> ().Init (0f, 0f, 0f, AlphaFade.PLAY_STYLE.Once);
		goBossBg.AddComponent<PlusMoveRotate> ().init (-0.05f);
	}
	//ガード表示ゲージ
	private void makeGuage(float offsetX, float offsetY)
	{
		GameObject goGuageR = new GameObject ();
		goGuageR.AddComponent<GuageResource> ().init("goEyeonicForce", "Images/panel_time_bar_blue", "Images/panel_time_bar_base", offsetX, offsetY, 0f, 0.3f, 100f, 100f);

	}
	//敵キャラコントローラ
	private void makeStageController()
	{
		GameObject go = new GameObject ();
		go.AddComponent<StageController> ().init ();
	}
	//ゲーム開始を遅延させるコルーチン
	public IEnumerator startGameReserve(float timeSecond)
	{
		//FPS60std基準の秒数を指定したフレーム数に変更
		timeSecond = timeSecond*60;
		// Counts frames rather than elapsed time, so at lower frame rates the real wait is longer.
		float i = 0;
		while (i < timeSecond)
		{
			i += 1;
			yield return 0;
		}
		//ゲーム開始
		gameState = (int)GAME_STATE.MODE_MAIN;
	}
	//ゲーム終了を遅延させるコルーチン
	public IEnumerator endGameReserve(float timeSecond)
	{
		//FPS60std基準の秒数を指定したフレーム数に変更
		timeSecond = timeSecond*60;
		// Uses the same ×60 frame conversion, then shows the Time Up banner through the Director
		// on goDirector.
		float i = 0;
		while (i < timeSecond)
		{
			i += 1;
			yield return 0;
		}
		//任務時間が過ぎたことを知らせる
		GameObject.Find("goDirector").GetComponent<Director>().endDemo ();
	}
	//ゲーム退出を遅延させるコルーチン
	public IEnumerator exitGameReserve(float timeSecond)
	{
		// Unlike the other two coroutines, timeSecond is used directly as a frame count here, with
		// no ×60 conversion.
		while (timeSecond > 0f)
		{
			timeSecond -= 1;
			yield return 0;
		}

		SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("301_Result", "black", 0.2f);
	}

	//得点加算
	public void endGameReserveAddScore()
	{
		// Capping Capital at int.MaxValue − 10000 before the add means a score of at most 10000
		// keeps the sum within int range.
		if (SingletonMonoBehaviour<SaveManager>.Instance.loadInt("Capital") > int.MaxValue-10000)
		{
			Debug.Log ("-- rounding");
			SingletonMonoBehaviour<SaveManager>.Instance.saveInt("Capital", int.MaxValue-10000, true);
		}
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt("Capital", SingletonMonoBehaviour<SaveManager>.Instance.loadInt("Capital") + SingletonMonoBehaviour<DataManager>.Instance.pdScore);

		//ハイスコアだったらセーブする
		if (SingletonMonoBehaviour<DataManager>.Instance.pdScore > SingletonMonoBehaviour<SaveManager>.Instance.loadInt("HeighestSale"))
		{
			Debug.Log("-- heighest score save");
			// Only a strictly higher score replaces the saved best; a tie keeps the old one.
			SingletonMonoBehaviour<SaveManager>.Instance.saveInt("HeighestSale", SingletonMonoBehaviour<DataManager>.Instance.pdScore);
		}
	}

	//得点ライン作成
	private void makeScoreLine(float offsetX, float offsetY)
	{
		GameObject goBg = new GameObject ();
		goBg.AddComponent(typeof(ButtonPanel));
		goBg.GetComponent<ButtonPanel>().initPanel (
			"goCapital",
			"Images/Common/grad_green",
			new Vector3 (-1f + offsetX, 4f + offsetY, 0f),
			new Vector3 (3.5f, 0.4f, 0f),
			"Info",
			4
		);
	}

	//ディレクター作成
	private void makeDirector()
	{
		GameObject goDirector = new GameObject ();
		goDirector.name = "goDirector";
		goDirector.AddComponent (typeof(Director));
	}

	//得点表示
	private void makeScore(float offsetX, float offsetY, TextAnchor txtanc)
	{
		GameObject goScore = new GameObject ();
		goScore.name = "goScore";
		goScore.AddComponent (typeof(Fonter));
		goScore.GetComponent<Fonter> ().initFonter (ScreenSize.AJAST(50), 
			Color.yellow,
			new Color(0f,0.4f,0f),
			"Images/Common/panel_nonColor",
			offsetX,
			offsetY,
			0f, 0f, 2f, 2f,
			txtanc,
			1//SortingOrder
		);
		// Shows 0 at the start and keeps the reference that Update refreshes.
		goScore.GetComponent<Fonter>().setPoint (0);
		rScore = goScore.GetComponent<Fonter> ();
	}

	private void makeSideFlicker()
	{
		GameObject go = new GameObject();
		go.name = "goSideFlicker";
		go.AddComponent (typeof(SideFlicker));
	}	

	private void makeDestroyArea()
	{
		GameObject go = new GameObject();
		go.name = "goDestroyArea";
		go.AddComponent (typeof(DestroyArea));
	}

	private void makeGossipController()
	{
		GameObject goGossip = new GameObject ();
		goGossip.AddComponent<GossipController> ().init ();
	}
}
