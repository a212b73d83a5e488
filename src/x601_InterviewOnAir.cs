/*
 * Sets up the interview scene. It replaces a zero join ID in DataManager, resets the camera, sets
 * the background and starts an AdvController. It then layers a shadow panel, a tinted town image
 * and a yellow message board on the Info layer with sorting orders 2, 3 and 4, and adds a back
 * button to "401_Gossip". The board passes taps to an object named "goAdvController" with
 * "stepInTapSe", so it relies on an object of that name being present.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Interview 本番
/// </summary>
public class x601_InterviewOnAir : MonoBehaviour {

	private GameObject charaLeft;
	private GameObject charaRight;
	private GameObject messageBord;

	public void awake()
	{
	}

	/// <summary>
	/// Use this for initialization.
	/// </summary>
	private void Start()
	{
		// シーン毎途中参加変数IDのチェック
		if(SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId == 0)
		{
			// Only a zero ID is overwritten, and any other value is kept as it is.
			SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId = 9999;
		}

		// カメラ位置のリセット
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		// Back Ground の表示
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, 0.2f, 12f, 12f);

		// シナリオ開始
		GameObject goAdv = new GameObject();
		goAdv.AddComponent<AdvController>().init();
		
		// 背景上部登場人物の陰
		GameObject goBoardShadow = new GameObject();
		goBoardShadow.AddComponent(typeof(ButtonPanel));
		// The height is 85 / 2 = 42.5. The panel shares its position with the message board but
		// sits below it at sorting order 2.
		goBoardShadow.GetComponent<ButtonPanel>().initPanel("goMessageBordBehind2", "Images/Common/panel_white", new Vector3(0f, -4.55f, 0f), new Vector3(90f, (85f / 2f), 0f), "Info", 2);
		
		// 背景
		GameObject goBoardTown = new GameObject();
		goBoardTown.AddComponent<ButtonPanel>().initPanel("goMessageBordBehind", "Images/obj_town", new Vector3(0f, -4.9f, 0f), new Vector3(0.8f, 0.9f, 0f), "Info", 3);
		// The tint keeps red and green and removes blue. AlphaFade is then added to this same
		// sprite.
		goBoardTown.GetComponent<SpriteRenderer>().color = new Color(1f,1f,0f);
		goBoardTown.AddComponent<AlphaFade>().Init(0f, 0.3f, 0f, AlphaFade.PLAY_STYLE.Once);

		// メッセージボード上部黄色
		GameObject goMessageBoard = new GameObject();
		goMessageBoard.AddComponent(typeof(ButtonPanel));
		goMessageBoard.GetComponent<ButtonPanel>().initExecButtonNotReduce("goMessageBord", "Images/Common/grad_yellow", new Vector3(0f, -4.55f, 0f), new Vector3(9f, 4.25f, 0f), "Info", 4, 0, "goAdvController", "stepInTapSe");
		goMessageBoard.GetComponent<ButtonPanel>().rappidPermission = true;
		// Rotating 180 degrees about z turns the gradient upside down.
		goMessageBoard.transform.Rotate(new Vector3(0f, 0f, 180f));
		
		// Ｂａｃｋボタンの生成
		GameObject goBack = new GameObject();
		goBack.AddComponent<ReturnButton>().init("401_Gossip");
		// The back button's y position is replaced with return_button_pos_y_r after init has
		// placed it.
		goBack.transform.SetPositionY(goBack.GetComponent<ReturnButton>().return_button_pos_y_r);
	}
	
	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	private void Update()
	{
	}

	private void OnGUI(){
	}
}
