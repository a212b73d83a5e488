/*
 * Builds the options screen: the scene title, five VolumeControllers, a tappable character with a
 * slide-in panel and talk text, a base panel, a sponsor button to "801_Sponsor", a back button to
 * "101_Lobby", a banner, the BGM and a random voice line. initControllers stacks the controllers
 * one unit apart, and each one reads and writes its own saved key.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Option 補修
/// </summary>
public class x701_Option : MonoBehaviour {

	// マリベルの発言セット
	private string[] maribelTopCall = new string[]{"sys1075", "sys1076", "sys1407"};

	public void awake(){
	}
	
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	private void Start () {
		// カメラ位置のリセット
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();

		// Back Ground の表示
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, 0.2f, 12f, 12f);

		// シーンタイトルの表示
		GameObject goSceneTitle = new GameObject();
		goSceneTitle.AddComponent<SceneTitle>().initSceneTitle("Images/Common/grad_green", ScreenSize.AJAST(36), Color.yellow, new Color(0f, 0.7f, 0f), SingletonMonoBehaviour<DataManager>.Instance.getSysText(4002));

		// サウンド系
		initControllers(-0.7f, -1f);
		
		// マリベル起動
		settMaribelTalk ();
		
		// ベース表示
		GameObject goOptionBase = new GameObject();
		goOptionBase.AddComponent<ButtonPanel>().initPanel("goOptionBase", "Images/Common/panel_black_a25", new Vector3(0f, 1f, 0f), new Vector3(70f, 54f, 0f), "Info", 1);

		// Sponsorボタン
		GameObject goSponsor = new GameObject();
		goSponsor.AddComponent<ButtonPanel>().initJumpButton("goSponsor", "Images/button_sponsor", new Vector3(1.8f, -4.5f, 0f), new Vector3(0.8f, 0.8f, 0f), "Info", 4, 8, "801_Sponsor");
		goSponsor.AddComponent<PlusMove>().initBigSmall();

		// Ｂａｃｋボタンの生成
		GameObject goBack = new GameObject();
		goBack.AddComponent<ReturnButton>().init("101_Lobby");

		// バナーの生成
		GameObject goLodge = new GameObject();
		goLodge.AddComponent<LodgeBanner>().initLodgeBanner(0);
		
		SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM ("TAM_loop02x3", true);
		// Random.Range with int bounds excludes the max. GetUpperBound(0) + 1 is 3, so index 0, 1
		// or 2 is picked.
		SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1 (maribelTopCall[Random.Range(0, maribelTopCall.GetUpperBound(0) + 1)], true);
	}

	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	private void Update () {
		
	}
	
	private void OnGUI(){
	}

	// ボリューム処理
	private void initControllers(float offsetX, float offsetY){
		// Normal
		GameObject goBgmNormal = new GameObject();
		goBgmNormal.name = "goVC_BgmNormal";
		// With offsets -0.7 and -1, the rows sit at x = -0.7 and y = 3, 2, 1, 0 and -1 from top to
		// bottom.
		goBgmNormal.transform.position = new Vector3(0f + offsetX, 4f + offsetY, 0f);
		// The name is set before initVolumeController, which finds this object through
		// GameObject.Find(ctrlName). Names must therefore be unique, and each key must match a
		// case in VolumeController's switches.
		goBgmNormal.AddComponent<VolumeController>().initVolumeController(goBgmNormal.name, "OptionNormal", SingletonMonoBehaviour<DataManager>.Instance.getSysText(4003), 0, 100, 5);
		
		// Game
		GameObject goBgmGame = new GameObject();
		goBgmGame.name = "goVC_BgmGame";
		goBgmGame.transform.position = new Vector3(0f + offsetX, 3f + offsetY, 0f);
		goBgmGame.AddComponent<VolumeController>().initVolumeController(goBgmGame.name, "OptionGame", SingletonMonoBehaviour<DataManager>.Instance.getSysText(4004), 0, 100, 5);

		// Voice
		GameObject goVoice = new GameObject();
		goVoice.name = "goVC_Voice";
		goVoice.transform.position = new Vector3(0f + offsetX, 2f + offsetY, 0f);
		goVoice.AddComponent<VolumeController>().initVolumeController(goVoice.name, "OptionVoice", SingletonMonoBehaviour<DataManager>.Instance.getSysText(4005), 0, 100, 5);
		
		// SE
		GameObject goSe = new GameObject();
		goSe.name = "goVC_Se";
		goSe.transform.position = new Vector3(0f + offsetX, 1f + offsetY, 0f);
		goSe.AddComponent<VolumeController>().initVolumeController(goSe.name, "OptionSE", SingletonMonoBehaviour<DataManager>.Instance.getSysText(4006), 0, 100, 5);

		// Move Adjust
		GameObject goMoveAdjust = new GameObject();
		goMoveAdjust.name = "goVC_MoveAdjust";
		goMoveAdjust.transform.position = new Vector3(0f + offsetX, 0f + offsetY, 0f);
		// This row allows -100 to 100 in steps of 1. VolumeController has no DataManager case for
		// its key, so the value is only saved and tested with the sound effect.
		goMoveAdjust.AddComponent<VolumeController>().initVolumeController(goMoveAdjust.name, "OptionMoveAdjust", SingletonMonoBehaviour<DataManager>.Instance.getSysText(4007), -100, 100, 1);
	}
	
	/// <summary>
	/// マリベル起動と処理
	/// </summary>
	private void settMaribelTalk(){
		// スライドインの準備
		GameObject goMaribelIn = new GameObject();
		// The button is named goMaribel and also targets goMaribel, so "talkMaribel" is sent to
		// this same object, which gets MaribelTapController below.
		goMaribelIn.AddComponent<ButtonPanel>().initExecButtonNoSe("goMaribel", "Images/Interview/chr_interview_maribel_17_sumaho", new Vector3(-2f, -5.7f, 0.1f), new Vector3(0.8f, 0.8f, 0f), "Charactor", 1, 0, "goMaribel", "talkMaribel");
		goMaribelIn.GetComponent<ButtonPanel>().rappidPermission = true;
		goMaribelIn.AddComponent<PlusMove>().initBreath(PlusMove.MOVE_BREATH_NORMAL_BIG);//初期値0.005fから2倍増し0.01fへ
		goMaribelIn.AddComponent(typeof(MaribelTapController));
		
		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent<Logos>().initSlideIn("goSlideIn", "Images/Common/grad_yellow"
		                                            , new Vector3(6f + 0.5f, -2.9f, 0f), new Vector3(1.8f, 6f, 0f)
		                                            , "BackGround", 2, 0f, 0f, 0f
		                                            , 90f, -1f, 60f);
		// トークオブジェクト
		GameObject goMaribelTalk = new GameObject();
		// The talk text comes from system text 4001 and is drawn at a screen-scaled size of 28.
		goMaribelTalk.AddComponent<Scenarior>().initScenarior("goMaribelTalk", ScreenSize.AJAST(28), Color.white, new Color(0.4f, 0.4f, 0.4f), 2f, 1.2f, 220f, 775f, SingletonMonoBehaviour<DataManager>.Instance.getSysText(4001));
	}
}
