/*
 * Builds the results screen shown when a run ends. init renames this object so other scripts can
 * find it, then creates child sprites and buttons (face, restart, tweet, optionally continue), two
 * dark backing panels, the score and high-score labels, and a spoken line drawn from the tables
 * below. The ratio of the score to the saved "HeighestSale" value picks the tweet mode and,
 * outside a boss fight, the reaction table; in the boss phase the stage number picks a boss table
 * instead. The face object and the tweet button are created before makeMaribelReaction runs,
 * because it looks both up by name. Choosing continue resets score, pause, gauge and life, then
 * destroys the menu and the gossip text.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
///     ゲームオーバー時の表示群を管理する
/// </summary>
public class GameOverMenu : MonoBehaviour {
    /// <summary>
    /// Other scripts find this menu by this name; PauseButton uses it to refuse pausing while the
    /// results are shown.
    /// </summary>
    public const string NAME_GAME_OVER_MENU = "goGameOverMenu";
    /// <summary>
    /// Column indices into every reaction table row: a voice clip name, a system-text id stored as
    /// a string and later parsed with int.Parse, and a face sprite name under Images/Face/.
    /// </summary>
    const int VOICE = 0;
    const int TEXT = 1;
    const int FACE = 2;

    //Maribel_Voice_WordHint.pptxを参照
    string[,] maribelResultHScore = new string[,]{
        {"sys1031","1031","face_maribel_02_moenikkori"},
        {"sys1032","1032","face_maribel_02_moenikkori"},
        {"sys1033","1033","face_maribel_24_yaruki"}
    };

    string[,] maribelResultGood = new string[,]{
        {"sys1034","1034","face_maribel_02_moenikkori"},
        {"sys1035","1035","face_maribel_02_moenikkori"},
        {"sys1036","1036","face_maribel_02_moenikkori"}
    };

    string[,] maribelResultBad = new string[,]{
        {"sys1037","1037","face_maribel_03_monku"},
        {"sys1038","1038","face_maribel_21_gesugao"},
        {"sys1039","1039","face_maribel_19_kurakura"}
    };

    /// <summary>
    /// This table has five rows while the other score tables have three. makeMaribelReaction sizes
    /// its random pick with GetUpperBound, so any row count works, but every row must keep three
    /// columns and a numeric TEXT entry.
    /// </summary>
    string[,] maribelResultSoBad = new string[,]{
        {"sys1040","1040","face_maribel_05_sirome"},
        {"sys1041","1041","face_maribel_11_ikari"},
        {"ma0067","1067","face_maribel_23_bibiri"},
        {"ma0069","1069","face_maribel_20_neoki"},
        {"sys1016","1043","face_maribel_11_ikari"}
    };

    //ボスに勝ったさい
    string[,] bossWin_GoldRoyce = new string[,]{
        {"goldroyce0009", "1201", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0013", "1202", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0016", "1203", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0020", "1204", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0024", "1205", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0026_2", "1206", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0035_2", "1207", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0036", "1208", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0037", "1209", "face_GoldRoyce_01_sumasi"},
        {"goldroyce0038", "1210", "face_GoldRoyce_01_sumasi"},
        {"x_goldroyce0058_2", "1211", "face_GoldRoyce_01_sumasi"}
    };
    string[,] bossWin_DrSaurus = new string[,]{
        {"drsaurus0020", "1301", "face_DrSaurus_01_sumasi"},
        {"drsaurus0021", "1302", "face_DrSaurus_01_sumasi"},
        {"drsaurus0022", "1303", "face_DrSaurus_01_sumasi"},
        {"drsaurus0024", "1304", "face_DrSaurus_01_sumasi"},
        {"drsaurus0026", "1305", "face_DrSaurus_01_sumasi"},
        {"x_drsaurus0033", "1306", "face_DrSaurus_01_sumasi"},
        {"drsaurus0034", "1307", "face_DrSaurus_01_sumasi"},
        {"drsaurus0035_2", "1308", "face_DrSaurus_01_sumasi"},
        {"drsaurus0056", "1309", "face_DrSaurus_01_sumasi"}
    };
    string[,] bossWin_MrGold = new string[,]{
        {"mrgold0005", "1401", "face_MrGold_01_sumasi"},
        {"mrgold0012_2", "1402", "face_MrGold_01_sumasi"},
        {"mrgold0015_2", "1403", "face_MrGold_01_sumasi"},
        {"mrgold0048", "1404", "face_MrGold_01_sumasi"},
        {"mrgold0050", "1405", "face_MrGold_01_sumasi"},
        {"mrgold0053_2", "1406", "face_MrGold_01_sumasi"},
        {"mrgold0056", "1407", "face_MrGold_01_sumasi"},
        {"mrgold0058", "1408", "face_MrGold_01_sumasi"},
        {"mrgold0084", "1409", "face_MrGold_01_sumasi"}
    };

    /// <summary>
    /// The call order matters: makeMaribelReaction expects goMaribelFace and goTwitter to exist
    /// already, so it has to run after initMaribelFace and initTwitter.
    /// </summary>
    public void init() {
        // The name is set first so that PauseButton's lookup sees the menu at once and refuses to
        // pause from this point on.
        gameObject.name = NAME_GAME_OVER_MENU;
        initMaribelFace();
        initReStart();
        initTwitter();

        initBase();
        initBaseText();
        makeMaribelReaction(gameObject);

        //inItContinueは最終戦以外で実行
        if(GameObject.Find("goStageController").GetComponent<StageController>().loop <= 1 ||  Debug.isDebugBuild){
		    initContinue();
	    }
	    //移動を反映
	    var rButton = GameObject.Find("goReturnButton");
	    // Slides goReturnButton to its stored position over 0.3. initContinue makes the same call
	    // when it runs.
	    rButton.GetComponent<PlusMoveSlide>().initMoveLinear( rButton.GetComponent<ReturnButton>().return_button_pos_x, 
												            rButton.GetComponent<ReturnButton>().return_button_pos_y, 0.3f);
    }

    //マリベルの顔
    public void initMaribelFace() {
        var goMaribelFace = new GameObject();
        goMaribelFace.name = "goMaribelFace";

        // The face starts as face_maribel_05_sirome; makeMaribelReaction swaps in the sprite of
        // the chosen reaction row.
        goMaribelFace.AddComponent<ButtonPanel>().initPanel(goMaribelFace.name, "Images/Face/face_maribel_05_sirome", new Vector3(-2.0f, 0.07f, -0.1f), new Vector3(1, 1, 1), "Info", 1);

        goMaribelFace.transform.parent = this.gameObject.transform;
    }

    //続ける場合
    float buttonY = -1 * 2.35f;
    public void initContinue() {
        var goContinue = new GameObject();
        goContinue.name = "goContinue";

        //汎用ボタンを付加
        goContinue.AddComponent<ButtonPanel>();
        // A tap calls initContinueExec on the object named this.gameObject.name. This relies on
        // init having renamed the menu before initContinue is called.
        goContinue.GetComponent<ButtonPanel>().initExecButton(goContinue.name, "Images/stg/obj_btn_continue2", 
                                                            new Vector3(0.60f * -1, buttonY, -0.1f), new Vector3(1, 1, 1), "Info", 100, 0, this.gameObject.name, "initContinueExec");
        goContinue.GetComponent<ButtonPanel>().rappidPermission = true;

        goContinue.transform.parent = this.gameObject.transform;
        
        var rButton = GameObject.Find("goReturnButton");
        rButton.GetComponent<PlusMoveSlide>().initMoveLinear( rButton.GetComponent<ReturnButton>().return_button_pos_x, 
                                                            rButton.GetComponent<ReturnButton>().return_button_pos_y, 0.3f);
    }

    //消滅を阻止してコレからも続けていく
    public void initContinueExec() {
        // Resets the run so play resumes: the score returns to 0, pause is cleared, the gauge is
        // refilled to guageMax and one life point is restored.
        SingletonMonoBehaviour<DataManager>.Instance.pdScore = 0; 
        GameObject.Find("goGM").GetComponent<GM>().gamePause = false;
        GameObject.Find("goEyeonicForce").GetComponent<GuageResource>().guageNow = GameObject.Find("goEyeonicForce").GetComponent<GuageResource>().guageMax;
        GameObject.Find("goSideFlicker").GetComponent<SideFlicker>().lifePoint = 1;
        
        SingletonMonoBehaviour<InputManager>.Instance.leaveFlag = false;
        var rButton = GameObject.Find("goReturnButton");
        // Slides the return button 2 units left of its stored x, the same offset
        // PauseButton.pause2play uses when play resumes.
        rButton.GetComponent<PlusMoveSlide>().initMoveLinear( rButton.GetComponent<ReturnButton>().return_button_pos_x - 2, 
                                                            rButton.GetComponent<ReturnButton>().return_button_pos_y, 0.3f);
        
        SingletonMonoBehaviour<InputManager>.Instance.leaveFlag = false;
        // goGossipText is made through CanvasText and never parented to this menu, so it has to be
        // destroyed on its own. Once the menu itself is destroyed, the GameObject.Find check in
        // PauseButton fails again and pausing works.
        GameObject.Destroy(GameObject.Find("goGossipText"));
        GameObject.Destroy(this.gameObject);
    }

    //リセットして始める場合
    public void initReStart() {
        //リスタートボタンボタンを生成
        var goReStart = new GameObject();
        goReStart.name = "goReStart";

        //やり直し時のボタン位置調整(チュートリに行くと左寄りになる)
        var posVec3 = new Vector3(2.00f, buttonY, -0.1f);
        // When loop is above 1 the continue button is normally absent, so the restart button moves
        // from x 2.00 to 0.40.
        if(GameObject.Find("goStageController").GetComponent<StageController>().loop>1) posVec3 = new Vector3(0.40f, buttonY, -0.1f);

        //汎用ボタンを付加
        goReStart.AddComponent<ButtonPanel>();
        // The last argument, "201_Game", is the jump target passed to ButtonPanel.
        goReStart.GetComponent<ButtonPanel>().initJumpButton("goReStart", "Images/stg/obj_btn_restart", 
                                                           posVec3, new Vector3(1, 1, 1), "Info", 9, 0, "201_Game");
        goReStart.GetComponent<ButtonPanel>().rappidPermission = true;
        goReStart.transform.parent = this.gameObject.transform;
    }

    public void initTwitter() {
        var goTwitter = new GameObject();
        //トライするボタンを付加
        goTwitter.AddComponent<ButtonPanel>();
        // No name is assigned to this GameObject here; "goTwitter" and the method "execTweet" are
        // passed to initExecButton. makeMaribelReaction_ArraySelector later finds goTwitter and
        // adds a Tweet component to it.
        goTwitter.GetComponent<ButtonPanel>().initExecButton("goTwitter", "Images/LodgeIcons/icon_twitter", 
                                                           new Vector3(-2.60f, buttonY, -0.1f), new Vector3(0.4f, 0.4f, 0), "Info", 4, 8, "goTwitter", "execTweet");
        goTwitter.GetComponent<ButtonPanel>().rappidPermission = true;
        goTwitter.transform.parent = this.gameObject.transform;
    }

    /* Mariel系*/

    //Reactionをする配列を選んで返す
    public string[,] makeMaribelReaction_ArraySelector() {
        string[,] rArray;
        // rate is the current score divided by the saved best. For example, 650 / 1000 = 0.65
        // selects the Good table and the normal tweet mode. Exactly 1.0 occurs only when the score
        // equals the saved value.
        float rate = (float)SingletonMonoBehaviour<DataManager>.Instance.pdScore / (float)SingletonMonoBehaviour<SaveManager>.Instance.loadInt("HeighestSale");

        // The tweet mode uses the same thresholds as the reaction table, but it is set even in the
        // boss phase, where the table comes from the stage instead.
        if(rate==1.0f){
            GameObject.Find("goTwitter").AddComponent<Tweet>().initTweet(Tweet.TWEET_MODE_HEIGHEST_SALE_1);
        }else if(rate >= 0.65f){
            GameObject.Find("goTwitter").AddComponent<Tweet>().initTweet(Tweet.TWEET_MODE_NORMAL_SALE);
        }else if(rate >= 0.30f){
            GameObject.Find("goTwitter").AddComponent<Tweet>().initTweet(Tweet.TWEET_MODE_BAD_SALE);
        }else{
            GameObject.Find("goTwitter").AddComponent<Tweet>().initTweet(Tweet.TWEET_MODE_BAD_SALE);
        }
        
        var rSC = GameObject.Find("goStageController").GetComponent<StageController>();
        // In the boss phase only the stage number matters: stages 1 and 2 have their own tables,
        // and any other value falls through to the MrGold table.
        if(rSC.fase == StageController.FASE_STAGE_BOSS_EXEC){
            if(rSC.stage == 1){ //最終戦　ゴールド・ロイス
                rArray = bossWin_GoldRoyce;
            }else if(rSC.stage == 2){   //最終戦 ドクター・サウルス
                rArray = bossWin_DrSaurus;
            }else{  //最終戦 ミスター・ゴールド
                rArray = bossWin_MrGold;
            }
        }else{
            if(rate==1.0f){
                rArray = maribelResultHScore;
            }else if(rate >= 0.65f){
                rArray = maribelResultGood;
            }else if(rate >= 0.30f){ 
                rArray = maribelResultBad;  
            }else{
                rArray = maribelResultSoBad;
            }
        }
        return rArray;
    }

    public void makeMaribelReaction(GameObject _goMenu) {
        //選ばれた配列を取得
        var pArray = makeMaribelReaction_ArraySelector();
        
        //配列の中からいずれかを使用する
	    var i = Random.Range(0, pArray.GetUpperBound(0) + 1 );

	    // The one index i is used for the voice, the face and the text, so all three always come
	    // from the same row.
	    SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1(pArray[i, VOICE], true);
	    GameObject.Find("goMaribelFace").GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/Face/" + pArray[i, FACE]);

        //吹きだし　Score
        var goScore = new GameObject();
        // The label and its value share the row at y 590: the label is right-aligned at x 370 and
        // the number left-aligned at x 380. The high-score pair below uses the same layout at y
        // 540.
        goScore.AddComponent<Fonter>().initFonter( ScreenSize.AJAST(30), Color.white, new Color(0, 0.5f, 0.5f), 
                                                 "Images/Common/panel_nonColor", 370, 590, 0, 0, 2, 2, TextAnchor.MiddleRight, 2);
        goScore.GetComponent<Fonter>().setText( SingletonMonoBehaviour<DataManager>.Instance.getSysText(1004) );
        goScore.transform.parent = this.gameObject.transform;
        var goScoreNumber = new GameObject();
        goScoreNumber.AddComponent<Fonter>().initFonter( ScreenSize.AJAST(40), Color.white, new Color(0, 0.5f, 0.5f), 
                                                       "Images/Common/panel_nonColor", 380, 590, 0, 0, 2, 2, TextAnchor.MiddleLeft, 2);
        goScoreNumber.GetComponent<Fonter>().setText( SingletonMonoBehaviour<DataManager>.Instance.pdScore.ToString() );
        goScoreNumber.transform.parent = this.gameObject.transform;

        //吹きだし　ハイスコアー
        var goHScore = new GameObject();
        goHScore.AddComponent<Fonter>().initFonter( ScreenSize.AJAST(30), Color.white, new Color(0.5f, 0.5f, 0), 
                                                  "Images/Common/panel_nonColor", 370, 540, 0, 0, 2, 2, TextAnchor.MiddleRight, 2);
        goHScore.GetComponent<Fonter>().setText( SingletonMonoBehaviour<DataManager>.Instance.getSysText(1001) );
        goHScore.transform.parent = this.gameObject.transform;
        var goHScoreNumber = new GameObject();
        goHScoreNumber.AddComponent<Fonter>().initFonter( ScreenSize.AJAST(40), Color.white, new Color(0.5f, 0.5f, 0), 
                                                        "Images/Common/panel_nonColor", 380, 540, 0, 0, 2, 2, TextAnchor.MiddleLeft, 2);
        // The high score is read again from SaveManager; the ratio computed in the selector is not
        // kept.
        goHScoreNumber.GetComponent<Fonter>().setText( SingletonMonoBehaviour<SaveManager>.Instance.loadInt("HeighestSale").ToString() );
        goHScoreNumber.transform.parent = this.gameObject.transform;

        //マリベルリアクション吹き出し
        var changeWord = SingletonMonoBehaviour<DataManager>.Instance.getSysTextDefaultString( int.Parse(pArray[i, TEXT]) );
        changeWord = changeWord.Replace( "‡", string.Empty); //句点を除去
        CanvasText.initText("goGossipText", Color.white, ScreenSize.AJAST(30), new Vector2(0.49f,1.65f), new Vector2(0.9f,0.1f), TextAnchor.MiddleLeft);
        // The text object is created by name through CanvasText and then found again, so the line
        // can be passed to HyphenationJpn for display.
        GameObject.Find("goGossipText").GetComponent<HyphenationJpn>().GetText(changeWord);
    }

    //リザルトの土台
    public void initBase() {
        var goBase = new GameObject(); 
        goBase.name = "goBase";

        goBase.AddComponent<ButtonPanel>();
        // A large scale stretches the panel image into the backdrop. Sorting order 0 on the Info
        // layer keeps it below the face (1), tweet (4), restart (9) and continue (100).
        goBase.GetComponent<ButtonPanel>().initPanel(goBase.name, "Images/Common/panel_black_a50", new Vector3(0, -1.0f, 0.1f), new Vector3(150,37,1), "Info", 0);
         
        goBase.transform.parent = this.gameObject.transform;
    }

    //リザルトテキストの土台
    public void initBaseText() {
        var goBaseText = new GameObject(); 
        goBaseText.name = "goBaseText";

        goBaseText.AddComponent<ButtonPanel>();
        // A second, lighter panel at y -1.25 sits over the lower part of the backdrop, also at
        // sorting order 0.
        goBaseText.GetComponent<ButtonPanel>().initPanel(goBaseText.name, "Images/Common/panel_black_a25", new Vector3(0, -1.25f, 0.1f), new Vector3(150,12,1), "Info", 0);
         
        goBaseText.transform.parent = this.gameObject.transform;
    }
}
