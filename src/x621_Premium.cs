/*
 * Builds the premium screen: the background, an ad button linked by setUrl, text from system text
 * 9301 on a dark panel, two character images, a back button to "611_Advertise" and the BGM.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// プレミアム案内
/// </summary>
public class x621_Premium : MonoBehaviour {
	
	private const int FONT_SIZE = 28;
	private const string STR_IMG = "Images/advertise/buy_now";
	private const string STR_URL_iOS_JP = "https://itunes.apple.com/jp/app/q.rocktv/id913448297?ls=1&mt=8";
	private const string STR_URL_iOS_EN = "https://itunes.apple.com/us/app/q.rocktv/id913448297?ls=1&mt=8";
	private const string STR_URL_Android_JP = "";
	private const string STR_URL_Android_EN = "";
	
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	private void Start()
	{
		init ();
	}
	
	/// <summary>
	/// Chooses between the two Android constants by comparing the system language name with
	/// "Japanese".
	/// </summary>
	private string setUrl(){

		string str = string.Empty;
		if(Application.systemLanguage.ToString() == "Japanese"){
			str = STR_URL_Android_JP;
		}else{
			str = STR_URL_Android_EN;
		}
		return str;
	}
	
	private void init(){
		
		// カメラ位置のリセット
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		
		// Back Ground の表示
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0.2f, 0f, 12f, 12f);

		GameObject goAD = new GameObject();
		// The link is fixed when the button is built, through a single setUrl call.
		goAD.AddComponent<ButtonPanel>().initWebUrl("goAdvertiseButton", STR_IMG, new Vector3(0f, -4f, 0f), new Vector3(0.8f, 0.8f, 0f), "Info", 74, 8, setUrl());
		goAD.AddComponent<PlusMove>().initBreath(2);//初期値0.005fから2倍増し0.01fへ

		CanvasText.initText("goPremiumText", Color.white, (int)ScreenSize.AJAST(FONT_SIZE), new Vector2(0.5f, -0.15f), new Vector2(0.88f, 0.4f), TextAnchor.UpperLeft);
		// Every "〓" in the system text becomes a line break before display.
		GameObject.Find("goPremiumText").GetComponent<Text>().text = SingletonMonoBehaviour<DataManager>.Instance.getSysText(9301).Replace("〓", "\n");
		GameObject.Find("goPremiumText").GetComponent<Outline>().effectColor = new Color(0f, 0f, 0f);
		
		GameObject goPanel = new GameObject();
		goPanel.AddComponent<ButtonPanel>().initPanel("goPremiumBg", "Images/Common/panel_black_a25", new Vector3(0f, 1.5f, 0f), new Vector3(150f, 80f, 0f), "Info", 1);
		
		GameObject goMaribel = new GameObject();
		goMaribel.AddComponent<ButtonPanel>().initPanel("goMaribel", "Images/Interview/chr_interview_maribel_02_moenikkori", new Vector3(-2.2f, -5f, 0f), new Vector3(0.6f, 0.6f, 0f), "Info", 5);
		
		GameObject goEshallot = new GameObject();
		goEshallot.AddComponent<ButtonPanel>().initPanel("goEshallot", "Images/Interview/chr_interview_eshallot_10-egao-toji", new Vector3(2.2f, -5f, 0f), new Vector3(0.6f, 0.6f, 0f), "Info", 5);
		// A 180-degree turn about y mirrors this sprite, so it faces the opposite way from
		// goMaribel.
		goEshallot.transform.Rotate(new Vector3(0f, 180f, 0f));
		
		// Ｂａｃｋボタンの生成
		GameObject goBack = new GameObject();
		goBack.AddComponent<ReturnButton>().init("611_Advertise");
		
		SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("TAM_loop02x3", true);
	}
}
