/*
 * Builds the lobby screen in code when the scene starts. It loads or initializes save data, sets
 * the camera and background, and creates the logo, character, score bars, navigation buttons and
 * news window. It then plays music and fires the title call when requested. Buttons are
 * ButtonPanel objects given a target object name and a method name as strings, which is how
 * makeNewsWindowExec and the debug handlers are reached. DataManager flags carry state between
 * visits: newsWindowFlag limits the news window, and titleCallFlag limits the title call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ロビー画面
/// </summary>
public class x101_Lobby : MonoBehaviour {
	
	public void awake(){
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
    void Start()
    {
        MemoryManager.Instance.visibleMemory = false;
            
        // セーブデータがない場合初期化する
        saveLoad();

        CameraManager.Instance.CameraSetup();

        BgManagerMaterial.Instance.setBgImage("mbg_fansy_x4_NPOT", 0.1f, 0.2f, 12f, 12f);


        GameObject goBackGround = new GameObject();
        ButtonPanel goBackGroundButtonPanel = goBackGround.AddComponent<ButtonPanel>();
        // Town background panel on the BackGround layer, drawn behind the Charactor layer used by
        // the logo and character.
        goBackGroundButtonPanel.initPanel("goBackGroundTown", "Images/obj_town", new Vector3(0f, -3f, 0f), new Vector3(1f, 1.2f, 0f), "BackGround", 1);


        GameObject goLogo = new GameObject();
        ButtonPanel goLogoButtonPanel = goLogo.AddComponent<ButtonPanel>();
        goLogoButtonPanel.initPanel("goLogo", "Images/logo_Q6", new Vector3(0f, 3.1f, 0f), new Vector3(1f, 1f, 0f), "Charactor", 1);
        PlusMove goLogoPlusMove = goLogo.AddComponent<PlusMove>();
        goLogoPlusMove.initBreath(PlusMove.MOVE_BREATH_NORMAL_BIG);
        // The LogoTap added here is what the title call at the end of Start uses.
        goLogo.AddComponent(typeof(LogoTap));

        string maribelFacePath = "Images/Interview/chr_interview_maribel_02_moenikkori";

        GameObject goMaribel = new GameObject();
        ButtonPanel goMaribelButtonPanel = goMaribel.AddComponent<ButtonPanel>();
        // Tapping the character calls talkMaribel on the object named goMaribel, which is this
        // same object. The final two strings are the target and the method name.
        goMaribelButtonPanel.initExecButtonNoSe("goMaribel", maribelFacePath, new Vector3(-1.6f, -5.7f, 0.1f), new Vector3(1.65f, 1.65f, 0f), "Charactor", 2/*Order*/, 0/*HitPadding*/, "goMaribel", "talkMaribel");
        goMaribelButtonPanel.rappidPermission = true;
        
        PlusMove goMaribelPlusMove = goMaribel.AddComponent<PlusMove>();
        goMaribelPlusMove.initBreath(PlusMove.MOVE_BREATH_NORMAL_BIG);
        goMaribel.AddComponent(typeof(MaribelTapController));
      

        // Both score rows take offsetY 150, which is added to their text pixel heights: 515
        // becomes 665 and 585 becomes 735.
        this.scoreSetupH(150f);
        this.scoreSetupC(150f);

        // With -2.8, the play button lands at y -4.5, and the gossip and settings buttons at y
        // -4.8.
        this.ButtonSetup(-2.8f);

        this.makeNewsWindowUpper();

        // DebugButtons checks this again itself and returns early outside debug builds.
        if (Debug.isDebugBuild)
        {
            this.DebugButtons();
        }

        AudioManager.Instance.PlayBGM("TAM_loop02x3", true);

        GameObject createLodgeBanner = new GameObject();
        LodgeBanner lodgeBanner = createLodgeBanner.AddComponent<LodgeBanner>();
        lodgeBanner.initLodgeBanner(0);

        // Stops voice channel 1 before any title call below plays.
        AudioManager.Instance.StopVOICE1();        

        // The title call happens only when titleCallFlag is set. Clearing the flag afterwards
        // stops later lobby visits from repeating it until something sets it again. With
        // tutrialFlag set, 50 is passed to titleCall; otherwise its default is used.
        if (DataManager.Instance.titleCallFlag == true)
        {
            if (DataManager.Instance.tutrialFlag ==true)
            {
                goLogo.GetComponent<LogoTap>().titleCall(50);
            }
            else
            {
                goLogo.GetComponent<LogoTap>().titleCall();
            }
            DataManager.Instance.titleCallFlag = false;
        }

        // Set on every lobby start, whether or not a title call played.
        DataManager.Instance.gossipTitleCall = true;
    }
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
	}
	
	/// <summary>
	/// Ons the GU.
	/// </summary>
	void OnGUI () {
	}

    /// <summary>
    /// ニュース画面（上）生成
    /// </summary>
    private void makeNewsWindowUpper()
    {
        // Once newsWindowFlag is true, any later call returns at once, and makeNewsWindowExec
        // never clears the flag. The news window therefore appears at most once while the flag
        // stays set.
        if (DataManager.Instance.newsWindowFlag == true)
        {
            return;
        }

        GameObject goButtonNews= new GameObject();
        ButtonPanel buttonPanelNews = goButtonNews.AddComponent<ButtonPanel>();
        // The close button calls makeNewsWindowExec on 101_Lobby by name. Rotating the plus image
        // by 45 degrees below turns it into an X shape.
        buttonPanelNews.initExecButton("goButtonNewsClose", "Images/button_plus", new Vector3(2.8f, 1.3f, 0f), new Vector3(0.7f, 0.7f, 0f), "Info", 9999, 8, "101_Lobby", "makeNewsWindowExec");
        buttonPanelNews.rappidPermission = true;
        goButtonNews.transform.Rotate (new Vector3 (0, 0, 45));

        GameObject goButtonNewsBg = new GameObject();
        ButtonPanel buttonPanelNewsBg = goButtonNewsBg.AddComponent<ButtonPanel>();
        buttonPanelNewsBg.initPanel("goButtonNewsBg", "Images/obj_q6window", new Vector3(0f, 6.35f, 0f), new Vector3(1.9f, 2.5f, 0f), "Info", 9998);

        // Gives the background its own non-trigger collider, centred on the object.
        goButtonNewsBg.AddComponent (typeof (BoxCollider2D));
        goButtonNewsBg.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f);
        goButtonNewsBg.GetComponent<BoxCollider2D>().isTrigger = false;

        // Attaches a WebLinkButton initialized with a page address.
        goButtonNewsBg.AddComponent<WebLinkButton> ().init ("https://www.facebook.com/example.page");
                
        // Any exception from the web view is swallowed. The flag below is still set, and Start
        // carries on building the rest of the lobby.
        try
        {
           // The last argument is 65 percent of the screen height, truncated: for a height of 1136
           // it is 738.
           SingletonMonoBehaviour<WebViewManager>.Instance.ShowBrows(false, DataManager.Instance.getSysText(9302), ScreenSize.AJAST(0), ScreenSize.AJAST(0), ScreenSize.AJAST(0), (int)(Screen.height * 0.65f));
        }catch{}

        DataManager.Instance.newsWindowFlag = true;
    }

    /// <summary>
    /// ニュース画面（中央）生成
    /// </summary>
   private void makeNewsWindowCenter()
    {
        if (DataManager.Instance.newsWindowFlag == true)
        {
            return;
        }

        GameObject goButtonNews= new GameObject();
        ButtonPanel buttonPanelNews = goButtonNews.AddComponent<ButtonPanel>();
       
        // The close button's x depends on screen width. At 640 wide it is 3.2 - 0.7 = 2.5. At 1080
        // wide it is 3.2 - 0.7 * 1.6875, about 2.02. The division by 640f is done in floating
        // point.
        buttonPanelNews.initExecButton("goButtonNewsClose", "Images/button_plus", new Vector3(3.2f - 0.7f * (Screen.width / 640f), 3.9f, 0f), new Vector3(0.7f, 0.7f, 0f), "Info", 9999, 8, "101_Lobby", "makeNewsWindowExec");
        buttonPanelNews.rappidPermission = true;
        goButtonNews.transform.Rotate (new Vector3 (0, 0, 45));

        GameObject goButtonNewsBg = new GameObject();
        ButtonPanel buttonPanelNewsBg = goButtonNewsBg.AddComponent<ButtonPanel>();
        buttonPanelNewsBg.initPanel("goButtonNewsBg", "Images/obj_q6window", new Vector3(0f, 0f, 0f), new Vector3(1.55f, 2f, 0f), "Info", 9998);
                
        try {     
            // All four view bounds go through ScreenSize.AJAST, unlike the upper window, which
            // uses a raw fraction of the screen height.
            SingletonMonoBehaviour<WebViewManager>.Instance.ShowBrows(false, DataManager.Instance.getSysText(9302), ScreenSize.AJAST(100), ScreenSize.AJAST(240), ScreenSize.AJAST(100), ScreenSize.AJAST(240));
        }catch{}

        DataManager.Instance.newsWindowFlag = true;
    }

    /// <summary>
    /// ニュース画面消去
    /// </summary>
    public void makeNewsWindowExec()
    {
        // Removes both news objects by the names given in makeNewsWindowUpper and
        // makeNewsWindowCenter, then hides the web view. The flag stays set, so the window does
        // not come back on its own.
        Destroy(GameObject.Find("goButtonNewsClose"));
        Destroy(GameObject.Find("goButtonNewsBg"));

		SingletonMonoBehaviour<WebViewManager>.Instance.SetVisibility(false);
    }
	
	/// <summary>
	/// セーブファイルの確認、ロード
	/// </summary>
    private void saveLoad()
    {
        // セーブデータがない場合初期化する
        if (SaveManager.Instance.judgeOfNeedInit())
        {
            Debug.Log ("syokika");
            SaveManager.Instance.initSaveAll();
            
        }
        
        // Copies the four option volumes into DataManager for the rest of the game to read.
        DataManager.Instance.volumeBgmNormal = SaveManager.Instance.loadInt("OptionNormal");
        DataManager.Instance.volumeBgmGame = SaveManager.Instance.loadInt("OptionGame");
        DataManager.Instance.volumeVoice = SaveManager.Instance.loadInt("OptionVoice");
        DataManager.Instance.volumeSe = SaveManager.Instance.loadInt("OptionSE");
        
    }

	/// <summary>
	/// ボタンの生成
	/// </summary>
	private void ButtonSetup (float offsetY)
	{
		// Play
		GameObject goPlayButton = new GameObject();
		ButtonPanel goPlayButtonPanel = goPlayButton.AddComponent<ButtonPanel>();
		// Loads the 201_Game scene target when tapped. The hit padding is 8, while the other two
		// buttons use 0.
		goPlayButtonPanel.initJumpButton("goPlayButton", "Images/button_play", new Vector3(0, offsetY - 1.7f, 0f), new Vector3(0.9f, 0.9f, 0f), "Info", 4, 8/*CTRLボタン分少し広くしてある*/, "201_Game");
		goPlayButton.AddComponent<PlusMove>().initBigSmall();

		// Gossip
		GameObject goGossipButton = new GameObject();
		ButtonPanel goGossipButtonPanel = goGossipButton.AddComponent<ButtonPanel>();
		goGossipButtonPanel.initJumpButton("goGossip", "Images/button_gosip", new Vector3(-2f, offsetY - 2f, 0f), new Vector3(1f, 1f, 0f), "Info", 4, 0, "401_Gossip");
		// The gossip button gets a jump animation only when saveFlagCount returns more than zero
		// for these arguments.
		int gossipNew = SaveManager.Instance.saveFlagCount("GossipNew", "1");
		
		if (gossipNew > 0) {
			goGossipButton.AddComponent<PlusMove> ().initJump ();
		}

		// Settings
		GameObject goSettingsButton = new GameObject();
		ButtonPanel goSettingsButtonPanel = goSettingsButton.AddComponent<ButtonPanel>();
		goSettingsButtonPanel.initJumpButton("goSettings", "Images/button_settings", new Vector3(2f, offsetY - 2f, 0f), new Vector3(1f, 1f, 0f), "Info", 4, 0, "701_Option");

	}
	
	/// <summary>
	/// セーブ情報の反映
	/// </summary>
	private void scoreSetupH (float offsetY)
	{
		// 最高売上の生成
		GameObject goHighestSalesBar = new GameObject();
		// The bar's y goes through startingPointChanger twice: 0.7 is adjusted with 2, offsetY is
		// added, and the sum is adjusted with 4.
		goHighestSalesBar.AddComponent<ButtonPanel>().initPanel("goHighestSales", "Images/Common/grad_yellow", new Vector3(2f, OtherManager.Instance.startingPointChanger(4, OtherManager.Instance.startingPointChanger(2, 0.7f) + offsetY), 0f), new Vector3(3.4f, 0.4f, 0f), "Info", 4);
		
		GameObject goHighestSalesText = new GameObject();
		goHighestSalesText.name = "goHighestSalesText";
		goHighestSalesText.AddComponent<Fonter> ().initFonter (ScreenSize.AJAST (30), Color.white, new Color(0.5f, 0.5f, 0), "Images/Common/panel_nonColor", 370f, 515 + offsetY, 0f, 0f, 2f, 1f, TextAnchor.LowerLeft, 2);
		goHighestSalesText.GetComponent<Fonter> ().setText (DataManager.Instance.getSysText (1001));
		
		GameObject goHighestSalesValue = new GameObject();
		goHighestSalesValue.name = "goHighestSalesText2";
		goHighestSalesValue.AddComponent<Fonter> ().initFonter (ScreenSize.AJAST (40), Color.white, new Color(0.5f, 0.5f, 0), "Images/Common/panel_nonColor", 620f, 515 + offsetY, 0f, 0f, 2f, 1f, TextAnchor.LowerRight, 2);
		// Shows the saved value under the key HeighestSale, spelled as the save uses it.
		goHighestSalesValue.GetComponent<Fonter> ().setPoint (SaveManager.Instance.loadInt ("HeighestSale"));

	}
	
	/// <summary>
	/// セーブ情報の反映
	/// </summary>
	private void scoreSetupC (float offsetY)
	{
		// 預金残高の生成
		GameObject goCapitalBar = new GameObject();
		// Same double startingPointChanger placement as the sales bar, but starting from 0, so the
		// two bars share x 2 and differ only in y.
		goCapitalBar.AddComponent<ButtonPanel>().initPanel("goCapital", "Images/Common/grad_green", new Vector3(2f, OtherManager.Instance.startingPointChanger(4, OtherManager.Instance.startingPointChanger(2, 0f) + offsetY), 0f), new Vector3(3.4f, 0.4f, 0f), "Info", 4);
		
		GameObject goCapitalText = new GameObject();
		goCapitalText.name = "goCapitalText";
		goCapitalText.AddComponent<Fonter> ().initFonter (ScreenSize.AJAST (26), Color.white, new Color(0, 0.5f, 0), "Images/Common/panel_nonColor", 370f, 585 + offsetY, 0f, 0f, 2f, 1f, TextAnchor.LowerLeft, 2);
		goCapitalText.GetComponent<Fonter> ().setText (DataManager.Instance.getSysText (1002));
		
		GameObject goCapitalValue = new GameObject();
		goCapitalValue.name = "goCapitalText2";
		goCapitalValue.AddComponent<Fonter> ().initFonter (ScreenSize.AJAST (28), Color.white, new Color(0, 0.5f, 0), "Images/Common/panel_nonColor", 620f, 585 + offsetY, 0f, 0f, 2f, 1f, TextAnchor.LowerRight, 2);
		// Shows the saved Capital value next to the label from system text 1002.
		goCapitalValue.GetComponent<Fonter> ().setPoint (SaveManager.Instance.loadInt ("Capital"));

	}
	
	/// <summary>
	/// デバッグ用ボタンの生成
	/// </summary>
	private void DebugButtons()
	{
		if (Debug.isDebugBuild == false)
		{
			return;
		}
		//ScreenSizeTest

		CanvasText.initText("goFontSizeTest", Color.white, (int)(30 * Screen.height / 1136f) , new Vector2(0.4f, 0.8f),new Vector2(0.5f, 0.5f), TextAnchor.LowerLeft);
		// The font size is 30 scaled by screen height against 1136 and truncated. At 1920 high it
		// is 50, from 50.7. The label prints the formula and its unrounded result.
		GameObject.Find("goFontSizeTest").GetComponent<HyphenationJpn>().GetText("30 * " + Screen.height + " / " + 1136f.ToString() + "\n = " + 30 * Screen.height / 1136f);

		// Data Reset
		GameObject goDataReset = new GameObject();
		ButtonPanel goDataResetPanel = goDataReset.AddComponent<ButtonPanel>();
		// The three debug buttons reach dataReset, memoryInfo and tweet only through these method
		// name strings, so renaming those methods breaks the buttons.
		goDataResetPanel.initExecButton("goDataReset", "Images/Common/panel_blue_a50", new Vector3(-2.3f, 0f, -0.1f), new Vector3(8f, 8f, 0f), "Info", 4, 8/*CTRLボタン分少し広くしてある*/, "101_Lobby", "dataReset");
		goDataResetPanel.rappidPermission = true;

		// MemoryInfo
		GameObject goMemoryInfo = new GameObject();
		ButtonPanel goMemoryInfoPanel = goMemoryInfo.AddComponent<ButtonPanel>();
		goMemoryInfoPanel.initExecButton("goMemoryInfo", "Images/Common/panel_red_a50", new Vector3(1.5f, 0f, -0.1f), new Vector3(8f, 8f, 0f), "Info", 4, 8/*CTRLボタン分少し広くしてある*/, "101_Lobby", "memoryInfo");
		goMemoryInfoPanel.rappidPermission = true;

		// Tweet
		GameObject goTweet = new GameObject();
		ButtonPanel goTweetPanel = goTweet.AddComponent<ButtonPanel>();
		goTweetPanel.initExecButton("goTwitter", "Images/LodgeIcons/icon_twitter", new Vector3(1.5f, -2.5f, -0.1f), new Vector3(0.5f, 0.5f, 0f), "Info", 4, 8/*CTRLボタン分少し広くしてある*/, "101_Lobby", "tweet");
		goTweetPanel.rappidPermission = true;
	}

	/// <summary>
	/// メモリ情報
	/// </summary>
	private void memoryInfo ()
	{
		// Toggles rectTop between 0 and 1036 on each tap.
		if (MemoryManager.Instance.rectTop == 0)
		{
			MemoryManager.Instance.rectTop = 1036;
		}else{
			MemoryManager.Instance.rectTop = 0;
		}
		
		// After the toggle, it writes fixed debug values into the save: 100000 capital, unlocked
		// interview 1021, and gossip and interview flags.
		SaveManager.Instance.saveInt("Capital", 100000);

		SaveManager.Instance.saveInt("Interview" + 1021, 1);
		// The loop over 1011 to 1031 below also covers 1021, so InterviewNew1021 ends at 2, not
		// this 1.
		SaveManager.Instance.saveInt("InterviewNew" + 1021, 1);
		
		// Covers 3 ids, 1001 to 1003. Keys are the prefix followed by the number, for example
		// Gossip1001.
		for (int gossip = 1001; gossip <= 1003; gossip++) {
			SaveManager.Instance.saveInt ("Gossip" + gossip, 1);
			SaveManager.Instance.saveInt ("GossipNew" + gossip, 1);
			SaveManager.Instance.saveInt ("InterviewNew" + gossip, 2);
		}
		
		// Covers 21 ids, 1011 to 1031, with the same three keys per id.
		for (int gossip = 1011; gossip <= 1031; gossip++) {
			SaveManager.Instance.saveInt ("Gossip" + gossip, 1);
			SaveManager.Instance.saveInt ("GossipNew" + gossip, 1);
			SaveManager.Instance.saveInt ("InterviewNew" + gossip, 2);
		}


		// Sets InterviewPow to 1 for the listed ids only. 1017, 1020 and 1024 to 1029 are not in
		// the list.
		SaveManager.Instance.saveInt("InterviewPow" + 1011, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1012, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1013, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1014, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1015, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1016, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1018, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1019, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1030, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1031, 1);

		SaveManager.Instance.saveInt("InterviewPow" + 1021, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1022, 1);
		SaveManager.Instance.saveInt("InterviewPow" + 1023, 1);
	}

	/// <summary>
	/// データ削除
	/// </summary>
	private void dataReset ()
	{
		// Deletes every PlayerPrefs key this game stores, not just the save keys named in this
		// class.
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// ツイート
	/// </summary>
	private void tweet ()
	{
		string str = "test";
		// EscapeURL percent-encodes the text before it is appended to the tweet-intent query, so
		// spaces and symbols survive in the URL.
		Application.OpenURL( "https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(str));
	}

}
