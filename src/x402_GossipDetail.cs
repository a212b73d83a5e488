/*
 * Shows the detail page for the gossip whose id is in DataManager.selectGosIntId. It reads that
 * CSV row for the title, body, Maribel's portrait and line, and the interview price in column 10.
 * When that price is above zero, the page also shows the current capital and a buy button wired to
 * interviewPush. interviewPush either spends the price, marks the interview as seen and fades to
 * the interview scene, or makes Maribel react when capital is short. setInterviewPrice runs first
 * because requireValue and interviewPush both read priceInterview.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class x402_GossipDetail : MonoBehaviour
{

const int FONT_SIZE = 30;

string[,] csvTableGossip;
/// <summary>
/// Set on the first successful purchase and never cleared here, so further taps are ignored while
/// the scene fades.
/// </summary>
bool pushFlag;

/// <summary>
/// Cost of the interview; zero once it has been seen.
/// </summary>
int priceInterview;
    public void awake()
    {

    }


	string[] maribelTopCall = {"sys1048","sys1049","sys1050","sys1051"};

    void Start()
    {
		// An id of 0 means nothing was selected, so a fixed id is used for all the lookups below.
		if (SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId == 0) {

			SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId = 1021;
		}

		csvTableGossip = SingletonMonoBehaviour <CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");


SingletonMonoBehaviour <CameraManager>.Instance.CameraSetup();

		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, 0f, 12f, 12f);

		pushFlag = false;

		// The price is read before the buy button and its label are built.
		setInterviewPrice ();
		settGossipTitle ();
		settGossip ();
		settMaribelTalk ();
		// The price column is parsed again here; a non-numeric value throws. A value of 0 or less
		// leaves the page without the capital display and buy button.
		if (int.Parse (SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString (), 10)) > 0) {
			scoreSetupC ();
			requireValue ();
		}

		GameObject ret = new GameObject ();
		ret.AddComponent<ReturnButton> ().init ("401_Gossip");

		GameObject lodge = new GameObject();
		lodge.AddComponent<LodgeBanner>().initLodgeBanner(0);		//ポイント	

        SingletonMonoBehaviour <AudioManager>.Instance.PlayBGM("TAM_loop02x3",true);
        // Picks one of the four clips; Random.Range(int,int) excludes its maximum, which here is
        // the array length.
        SingletonMonoBehaviour <AudioManager>.Instance.PlayVOICE1(maribelTopCall[UnityEngine.Random.Range(0,maribelTopCall.GetUpperBound(0)+1)],true);
    }
    // Update is called once per frame
    void Update()
    {

    }

    void  OnGUI()
    {

    }
	void setInterviewPrice(){
		//今回の支払い額
		priceInterview = int.Parse(SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(),10).Replace ("‡", "\n"));

		//すでに2以上の回数終わらせていたら0
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("InterviewNew" + SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString ()) >= 2) {
			// An InterviewNew of 2 is what interviewPush and Interview.pushed save, so a seen
			// interview can be replayed for free.
			priceInterview = 0;
		}
	}

	//インタビュータイトル
	void settGossipTitle(){
		int textColumn;
		// Japanese systems read the Japanese column; any other language reads the column 14 places
		// further on, the same offset used for the body and talk text.
		if (Application.systemLanguage.ToString () == "Japanese") {
			textColumn = 2;
		} else {
			textColumn = 16;
		}

		GameObject panel = new GameObject();
		// Width is scaled by Screen.width / 640, so at 1280 pixels wide the bar is 17.74 * 2 =
		// 35.48 units across.
		panel.AddComponent<ButtonPanel>().initPanel("goGossipTitleBg","Images/Common/grad_blue",new Vector3(0,4.4f,0),new Vector3(17.74f * (Screen.width / 640f),0.6f,0),"Info",4);

		GameObject scenario = new GameObject();
		scenario.AddComponent<Scenarior>().initScenarior("goGossipTitleText", ScreenSize.AJAST(FONT_SIZE), Color.white, new Color(0.3f, 0.3f, 0.3f), 2, 1.2f, 60, 110, SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(), textColumn).Replace ("‡", "\n"));
	}

	//インタビュー
	void settGossip(){
		int textColumn;
		if (Application.systemLanguage.ToString () == "Japanese") {
			textColumn = 6;
		} else {
			textColumn = 20;
		}

        GameObject goGossipBg = new GameObject();
        goGossipBg.AddComponent<ButtonPanel>().initPanel("goCapital", "Images/Common/panel_black_a25", new Vector3(0, 2.0f, 0), new Vector3(170f, 38, 0), "Info", 4);//黒色の背景

		CanvasText.initText("goGossipText", Color.white, ScreenSize.AJAST(FONT_SIZE), new Vector2(0.5f, -0.08f), new Vector2(0.9f, 0.3f),TextAnchor.MiddleLeft);
        string installTextString = SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(), textColumn);
        // Separator marks are dropped from the body, while the title turns them into line breaks.
        installTextString = installTextString.Replace("‡", string.Empty);
        GameObject.Find("goGossipText").GetComponent<HyphenationJpn>().GetText (installTextString);
        
     

    }

	//会話
	void settMaribelTalk(){
		int textColumn;
		if (Application.systemLanguage.ToString () == "Japanese") {
			textColumn = 7;
		} else {
			textColumn = 21;
		}

		// Column 11 names the portrait; an empty cell falls back to a fixed default image.
		string portraitImageName = SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(),11);

		if (portraitImageName == string.Empty) {
			portraitImageName = "chr_interview_maribel_10_egao";	
		}

		//会話
		GameObject goMaribel = new GameObject();
		goMaribel.AddComponent<ButtonPanel>().initExecButtonNoSe("goMaribel", 
			"Images/Interview/" + portraitImageName,	//指定
			new Vector3(-2.1f, -5.7f, 0.1f), 
			new Vector3(1, 1, 0), 
			"Charactor",
			1, 0,
			"goMaribel", 
			"talkMaribel");
		goMaribel.GetComponent<ButtonPanel>().rappidPermission = true;
		goMaribel.AddComponent <PlusMove>().initBreath(PlusMove.MOVE_BREATH_NORMAL_BIG);
		goMaribel.AddComponent (typeof (MaribelTapController));

		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent<Logos>().initSlideIn("goSlideIn","Images/Common/grad_yellow",new Vector3(6.5f,-1.6f,0),new Vector3(3.1f,6f,0),"BackGround",2,0,0,0,90,-1,60);	

		CanvasText.initText("goMaribelTalk", Color.white, ScreenSize.AJAST(FONT_SIZE), new Vector2(0.25f, 1.035f), new Vector2(0.65f, 0.27f),TextAnchor.MiddleLeft);
		GameObject.Find("goMaribelTalk").GetComponent<HyphenationJpn>().GetText (SingletonMonoBehaviour <CsvManager>.Instance.Id2Value (csvTableGossip, SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(), textColumn).Replace ("‡", string.Empty));
	}

	void scoreSetupC(){

		GameObject panel = new GameObject();
		panel.AddComponent<ButtonPanel>().initPanel("goCapital","Images/Common/grad_green",new Vector3(2.0f,-5.15f,0),new Vector3(3.4f,0.4f,0),"Info",4);

		GameObject goCapitalText = new GameObject();
		goCapitalText.name = "goCapitalText";
		goCapitalText.AddComponent<Fonter>().initFonter(ScreenSize.AJAST(28), Color.white, new Color(0, 0.5f, 0), "Images/Common/panel_nonColor", 370, 1100, 0f, 0f, 2, 1, TextAnchor.LowerLeft,2);
		goCapitalText.GetComponent<Fonter>().setText (SingletonMonoBehaviour <DataManager>.Instance.getSysText(1002));


		GameObject capitalCount = new GameObject();
		capitalCount.name = "goCapitalText2";
		capitalCount.AddComponent<Fonter>().initFonter(ScreenSize.AJAST(34), Color.white, new Color(0, 0.5f, 0), "Images/Common/panel_nonColor", 620, 1100, 0f, 0f, 2, 1, TextAnchor.LowerRight,2);
		// Shows the saved capital, the same value interviewPush checks and reduces.
		capitalCount.GetComponent<Fonter>().setPoint (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("Capital"));

	}

	void requireValue(){

		string cardGraphicsFilepayh = "Images/button_interview";
		Vector3 baseScale =  new Vector3(0.8f,0.8f,0);
		// Id 1001 uses its own picture at a smaller scale instead of the generic card.
		if (SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId == 1001) {
			cardGraphicsFilepayh = "Images/Interview/button_interview_tutorial";
			baseScale =  new Vector3(0.5f,0.5f,0.5f);
		}

		//カード
		GameObject go = new GameObject ();
		// The last argument names interviewPush, the purchase handler below.
		go.AddComponent<ButtonPanel> ().initExecButton ("buttonInterview", 			//名前
										cardGraphicsFilepayh,		//グラフィック
										new Vector3 (0.8f, -4f, 0),			//位置
										baseScale,				//スケール
										"Charactor", 						//オーダー
										5, 8,								//オーダー偏差
										"402_GossipDetail",					//オブジェクトを発見（検査がある場合）
										"interviewPush");					//ボタンを押す（故意なければならない）
		go.GetComponent<ButtonPanel> ().rappidPermission = true;
		go.AddComponent <PlusMove>().initBubble ();

		//お金表示
		GameObject cost = new GameObject ();
		cost.AddComponent<ButtonPanel>().initPanel("goRequireBg","Images/Common/grad_green",new Vector3(2.25f,-4.15f,0),new Vector3(2.9f,0.4f,0),"Charactor",4);

		GameObject capitalCount = new GameObject();
		capitalCount.name = "goCapitalText2";
		capitalCount.AddComponent<Fonter>().initFonter(ScreenSize.AJAST(34), Color.white, new Color(0, 0.5f, 0), "Images/Common/panel_nonColor", 620, 1000, 0f, 0f, 2, 1, TextAnchor.LowerRight,2);
		// A price of 0 only arises here for a seen interview, because requireValue runs only when
		// the CSV price is above zero; "Done" therefore marks a replay.
		if (priceInterview == 0) {
			capitalCount.GetComponent<Fonter> ().setText ("Done");
		} else {
			capitalCount.GetComponent<Fonter> ().setText (priceInterview + "");
		}
	}

	void interviewPush(){
		// Buys only when capital covers the price and no purchase has started; with a price of 0,
		// any non-negative capital passes.
		if(SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("Capital") >= priceInterview && !pushFlag){
			pushFlag = true;
			// Reduces capital by the price; for example, 500 with a price of 120 leaves 380. The
			// seen flag is saved next, so the following visit shows the interview as free.
			SingletonMonoBehaviour <SaveManager>.Instance.saveInt("Capital",SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("Capital") - priceInterview);
			SingletonMonoBehaviour <SaveManager>.Instance.saveInt("InterviewNew" + SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId.ToString(),2);
			// The register sound plays only when money was actually spent.
			if (priceInterview != 0) {
				SingletonMonoBehaviour <AudioManager>.Instance.PlaySE("MusicisVFR_Regi01-1",true);
			}
			SingletonMonoBehaviour <AudioManager>.Instance.StopBGM ();
			SingletonMonoBehaviour <FadeManager>.Instance.LoadLevel("511_InterviewDemo","black",0.2f);

		}else if(!pushFlag){
			GameObject maribel = GameObject.Find ("goMaribel");
			maribel.GetComponent<SpriteRenderer> ().sprite = SingletonMonoBehaviour <OtherManager>.Instance.SpriteLoader("Images/Interview/chr_interview_maribel_05_sirome");
			maribel.GetComponent<PlusMove> ().initOsawariAdv (0);

            SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE1();
            SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE2();
            SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE3();

            SingletonMonoBehaviour <AudioManager>.Instance.PlayVOICE1("sys1027", true);
		}	
	}
}
