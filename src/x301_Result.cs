/*
 * Runs the result screen after a round. Start lays out the background, ribbons, banner, Lobby
 * return button and music, counts toward an interstitial ad, then starts the dispResultHuman
 * coroutine. That coroutine draws one figure per entry of DataManager.pdHumans, with waits that
 * grow near the end, adds the Tweet button, and compares the round score with the saved
 * HeighestSale to pick a voice line and a tweet index. After the register sound and a 90-frame
 * pause it shows the high-score effect when the score equals the saved best, reusing the row
 * chosen for the voice through maribelResultHScoreIndexOffset. The gossip helpers read
 * csvTableGossip, which Start loads, so they depend on Start having run.
 */
using UnityEngine;
using System.Collections;
using System;

public class x301_Result : MonoBehaviour {

	GameObject goScore;

    //Csvから徴のスプレッドシートを読み込む場所
    string[,] csvTableGossip;

    /// <summary>
    /// These four constants name the column indexes of each maribelResultHScore row. VOICE selects
    /// the clip passed to PlayVOICE1, TEXT is parsed with int.Parse into a system-text id, and FACE
    /// is appended to Images/Face/.
    /// </summary>
    const int VOICE = 0;
    const int TEXT = 1;
    const int TWEET = 2;
    const int FACE = 3;

    //マベル初登場シーン
    //メッセージ（マベルの吹き出し）を日本語にした分、csvとIndex番号がずれたため修正した。
    private int maribelResultHScoreIndexOffset;
    /// <summary>
    /// Each row is one high-score reaction. dispResultHuman picks a row at random and stores it in
    /// maribelResultHScoreIndexOffset, passes 13 plus that row as the tweet index (row 2 gives 15),
    /// and heighestSaleObjects later reads the face and text of the same row.
    /// </summary>
    string[,] maribelResultHScore = new string[,] {
        {"sys1031","1013","6013","face_maribel_02_moenikkori"},
        {"sys1032","1014","6014","face_maribel_02_moenikkori"},
        {"sys1033","1015","6015","face_maribel_24_yaruki"},
        {"sys1045","1016","6016","face_maribel_18_darasinakuninmari"} };

    //マベルシーン
    string[] maribelResultGood = new string[] { "sys1034", "sys1035", "sys1036" };
    /// <summary>
    /// maribelResultGood and this array, like the next one, are sampled with Random.Range(0,
    /// GetUpperBound(0) + 1). For a one-dimensional array that bound is Length, so every entry can
    /// be chosen, and adding an id needs no other change.
    /// </summary>
    string[] maribelResultBad = new string[] { "sys1037", "sys1039" };
    string[] maribelResultSoBad = new string[] { "sys1040", "sys1041", "sys1042" };

    //バックグラウンド初期化
    public void awake()
    {
    }

    /// <summary>
    /// The order matters: csvTableGossip is loaded before anything can read it, and the coroutine
    /// starts last, after the fixed layout exists.
    /// </summary>
    void Start()
    {
        SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
        SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0.0f, -0.2f, 12.0f, 12.0f);
        SingletonMonoBehaviour<AudioManager>.Instance.AudioSourceClear();

        //CsvのDataファイル群をメモリへ展開（最新記事）
        csvTableGossip = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");


        GameObject goRibonNorm = new GameObject();
        goRibonNorm.AddComponent<ButtonPanel>().initPanel("goRibonNorm"
                                                        , "Images/obj_ribon_norm"
                                                        , new Vector3(0f, 3.85f, 0f)
                                                        , new Vector3(1f, 1f, 0)
                                                        , "BackGround"
                                                        , 2);

        GameObject goRibonBack = new GameObject();
        // Screen.height / 100 is integer division. A height of 1136 gives 11, so the strip width
        // is 5.7 * 11.36 / 11, about 5.89.
        goRibonBack.AddComponent<ButtonPanel>().initPanel("goRibonBack"
                                                        , "Images/Common/grad_yellow"
                                                        , new Vector3(0f, 3.65f, 0f)
                                                        , new Vector3(5.7f * (11.36f / (Screen.height / 100)), 0.6f, 0)
                                                        , "BackGround"
                                                        , 1);

        //リザルトバナー
        GameObject switchLodgeBanner = new GameObject();
        switchLodgeBanner.AddComponent<LodgeBanner>().initLodgeBanner(0);

        // With offsetY of -1 the green strip lands at y = -3.1.
        ButtonSetup(-1f);

        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("TAM_loop02x3", true);
        if (!Debug.isDebugBuild)
        {
            // The counter is tested before it is incremented, so the first result screen shows the
            // interstitial, the next four do not, and the fifth shows it again. In debug builds
            // the test is skipped but the counter still rises.
            if (SingletonMonoBehaviour<AffiliateManager>.Instance.interstitialCount % 5 == 0)
            {
                SingletonMonoBehaviour<AffiliateManager>.Instance.switcherInterstitial();
            }
        }
        SingletonMonoBehaviour<AffiliateManager>.Instance.interstitialCount++;

        SingletonMonoBehaviour<DataManager>.Instance.titleCallFlag = true;

        // The coroutine is started by its name string, so renaming dispResultHuman requires
        // changing this literal too.
        StartCoroutine("dispResultHuman");

    }

    void Update()
    {

    }

//onGUI使わない
    void OnGUI() { }

    void ButtonSetup(float offsetY)
    {
        GameObject goBackLine = new GameObject();
        goBackLine.AddComponent(typeof(ButtonPanel));
        goBackLine.GetComponent<ButtonPanel>().initPanel("goBackLine"
                                                        , "Images/Common/grad_green"
                                                        , new Vector3(0f, -2.1f + offsetY, 0f)
                                                        , new Vector3(5.5f * (11.36f / (Screen.height / 100)), 0.6f, 0)
                                                        , "Info"
                                                        , 4);
        //タイトルに戻る系ボタンで統一
        GameObject goNext = new GameObject();
        goNext.AddComponent(typeof(ReturnButton));
        goNext.GetComponent<ReturnButton>().init("101_Lobby");
    }

	//Tweetオブジェクトから移管
	IEnumerator dispResultHuman ()
	{
        // This offset raises the customer grid and the Tweet button by 0.5 units together.
        float offsetY = 0.5f;

        GameObject dammyHuman = new GameObject();
        dammyHuman.name = "goDammyHuman";
		// The coroutine waits 20 frames before the first figure appears; each yield return 0
		// resumes on the next frame.
		float fwait = 20;
		while (fwait > 0) {
			fwait--;
			yield return 0;
		}
        // When pdHumansLastIndex is 0 the loop is skipped and the Tweet button appears straight
        // away.
        for (int i = 0; i < SingletonMonoBehaviour<DataManager>.Instance.pdHumansLastIndex; i++)
        {
            string strHumanImage = string.Empty;
            // Customer types 1 to 4 each map to a character animation. Any other value leaves
            // strHumanImage empty, and the empty path is still passed to initPanel.
            if (SingletonMonoBehaviour<DataManager>.Instance.pdHumans[i] == 1)
            {
                strHumanImage = "Animation/chr_h01/chr_h01_run_01";
            }
            else if (SingletonMonoBehaviour<DataManager>.Instance.pdHumans[i] == 2)
            {
                strHumanImage = "Animation/chr_h02/chr_h02_run_01";
            }
            else if (SingletonMonoBehaviour<DataManager>.Instance.pdHumans[i] == 3)
            {
                strHumanImage = "Animation/chr_h03/chr_h03_run_01";
            }
            else if (SingletonMonoBehaviour<DataManager>.Instance.pdHumans[i] == 4)
            {
                strHumanImage = "Animation/chr_h04/chr_h04_run_01";
            }

			GameObject goResultMans = new GameObject ();

			goResultMans.AddComponent (typeof(ButtonPanel));
            // Figures fill rows of 25, 0.2 units apart, with each row 0.7 lower. For i = 27: x =
            // -2.4 + 2 * 0.2 = -2.0 and y = 2 - 0.7 + 0.5 = 1.8. i is also passed as the last
            // argument, so each figure gets its own value.
            goResultMans.GetComponent<ButtonPanel>().initPanel("goResultMans",
                                                            strHumanImage,
                                                            new Vector3(-2.4f + (i % 25) * 0.2f, 2f - (i / 25) * 0.7f + offsetY, 0f),
                                                            new Vector3(0.5f, 0.5f, 0f),
                                                            "Charactor",
                                                            i);

            //全体の8割を超えたら速度調整
            float slowdownStartIndex = SingletonMonoBehaviour<DataManager>.Instance.pdHumansLastIndex * 0.8f;
            // Each customer waits 2 frames, and past the first 80 % the wait grows step by step to
            // about 22 frames. With 100 customers, slowdownStartIndex is 80, i = 90 waits
            // 2 + 20 * 10 / 20 = 12 frames, and i = 99 waits 21.
            float waitFrames = 2;
            // The test is strict, so the customer at exactly the 80% index still waits 2 frames.
            // The bound can be fractional: with 7 customers it is 5.6, and i = 6 waits 2 + 20 *
            // 0.4 / 1.4, about 7.71.
            if (slowdownStartIndex < i)
            {
                //係数×(現在の表示人数-8割の人数)÷(合計人数-8割の人数)
                waitFrames += 20 * (i - slowdownStartIndex) / (SingletonMonoBehaviour<DataManager>.Instance.pdHumansLastIndex - slowdownStartIndex);
            }

            //時間待たないとオブジェクトが出来ない事がある。
            float framesWaited = 0;
			// framesWaited counts whole frames, so a fractional wait rounds up. The 7.71 above
			// runs 8 frames.
			while (framesWaited < waitFrames) {
				framesWaited++;
				yield return 0;
			}
		}

        //Tweetボタン
        GameObject goTwitter = new GameObject ();
		// The button is wired to the object name goTwitter and the method name execTweet. The
		// branches below add a Tweet component to this same object with the chosen index.
		goTwitter.AddComponent<ButtonPanel> ().initExecButton ("goTwitter"
																, "Images/LodgeIcons/icon_twitter"
																, new Vector3 (2f, -3.4f + offsetY, 0f)
																, new Vector3 (0.4f, 0.4f, 0f)
																, "Info"
																, 4
																, 0
																, "goTwitter"
																, "execTweet");
		goTwitter.GetComponent<ButtonPanel> ().rappidPermission = true;

		//Resultパネル出現条件判定
		float salesRank = (float)SingletonMonoBehaviour<DataManager>.Instance.pdScore / (float)SingletonMonoBehaviour<SaveManager>.Instance.loadInt ("HeighestSale", false);
		// salesRank is this round's score over the saved best. A score of 700 against a best of
		// 1000 gives 0.7, which selects the good branch with tweet index 12; 0.3 to just under
		// 0.65 uses the bad voices and anything lower the very-bad voices. It is exactly 1 only
		// when the score equals the stored best.
		if (salesRank == 1f)
		{
			// GetUpperBound(0) of the 4-row table is 3, so the range is 0 to 3 and every row can
			// be chosen.
			maribelResultHScoreIndexOffset = UnityEngine.Random.Range(0, maribelResultHScore.GetUpperBound(0) + 1);
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1(maribelResultHScore[maribelResultHScoreIndexOffset, VOICE], true);

			//csvのindex対照表に合わせた。
			goTwitter.AddComponent<Tweet> ().initTweet (13 + maribelResultHScoreIndexOffset);
		}
		else if (salesRank >= 0.65f)
		{
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1 (maribelResultGood [UnityEngine.Random.Range (0, maribelResultGood.GetUpperBound (0) + 1)], true);
			goTwitter.AddComponent<Tweet> ().initTweet (12);
		}
		else if (salesRank >= 0.3f)
		{
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1 (maribelResultBad [UnityEngine.Random.Range (0, maribelResultBad.GetUpperBound (0) + 1)], true);
			// The bad and very-bad tiers differ only in their voice lists; both tweet with index
			// 11.
			goTwitter.AddComponent<Tweet> ().initTweet (11);
		}
		else
		{
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1 (maribelResultSoBad [UnityEngine.Random.Range (0, maribelResultSoBad.GetUpperBound (0) + 1)], true);
			goTwitter.AddComponent<Tweet> ().initTweet (11);
		}

		//リザルト音（払い）
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE ("MusicisVFR_Regi01-1", true);
        //タイミング合わせ
        {
            // Holds for 90 frames after the register sound starts before the high-score check.
            float registerWaitFrames = 90;

            while (registerWaitFrames > 0)
            {
                registerWaitFrames--;
                yield return 0;
            }

        }
        // This is the same score-equals-best test that gives salesRank 1 above, so in that case
        // the row stored in maribelResultHScoreIndexOffset matches the voice already played.
        if (SingletonMonoBehaviour<DataManager>.Instance.pdScore == SingletonMonoBehaviour<SaveManager>.Instance.loadInt("HeighestSale", false))
        {
            heighestSaleObjects();
        }
    }

	/// <summary>
	/// countGirl is the number of tries. A try that returns gossip index 0 costs one try and
	/// recurses. For example, with 3 tries and results 0, 0, 0, setSameGossipObject runs; with 0
	/// then 5, setGetGossipObject(5) runs. A count of 0 or less from the start goes to
	/// setNoGossipObject.
	/// </summary>
	void girlGetGossip(int countGirl)
	{
		Debug.Log("countGossip: " + countGirl);
		if (countGirl > 0)
		{
			gameObject.AddComponent(typeof(JudgeGossip));
			// judgeGossip receives the whole gossip table. A non-zero return is used directly as a
			// row index into it.
			int gossipIndex = gameObject.GetComponent<JudgeGossip>().judgeGossip(csvTableGossip);
			if (gossipIndex == 0)
			{
				countGirl--;
				if (countGirl > 0)
				{
					girlGetGossip(countGirl);
				}
				else
				{
					setSameGossipObject();
				}
			}
			else
			{
				setGetGossipObject(gossipIndex);
			}
		}
		else
		{
			setNoGossipObject();
		}
	}

	//各ゴシップ用のリザルト発動演出
	void setGetGossipObject(int gossipRow)
	{
		//吹き出し。クリックするとゴシップへ。
		GameObject goSlideBanner = new GameObject();
		goSlideBanner.AddComponent(typeof(ButtonPanel));
		// The jumping bubble and the character button below both point at 301_Result and
		// jumpToGossip, so either one leads to the gossip scene.
		goSlideBanner.GetComponent<ButtonPanel>().initExecButton("goGossip"
																  , "Images/info_gosip"
																  , new Vector3(-1.6f, -4.4f, 0f)
																  , new Vector3(0.5f, 0.5f, 0f)
																  , "Info"
																  , 4
																  , 8
																  , "301_Result"
																  , "jumpToGossip");
		goSlideBanner.AddComponent<PlusMove>().initJump();

		//吹き出し2キャライラストボタン
		GameObject goGirlButton = new GameObject();
		goGirlButton.AddComponent(typeof(ButtonPanel));
		goGirlButton.GetComponent<ButtonPanel>().initExecButton("goGirlPanel",
														  "Animation/chr_h02/chr_h02_run_01",
														  new Vector3(-1.2f, -4.65f, 0f),
														  new Vector3(0.5f, 0.5f, 0f),
														  "Info",
														  5,
														  8,
														  "301_Result",
														  "jumpToGossip");

        //goSlideInのスライドイン
        GameObject goSlideIn = new GameObject();
        goSlideIn.AddComponent(typeof(Logos));
        // The strip starts at x = 6.5, to the right of the screen, and the same argument set is
        // used by every slide-in on this screen.
        goSlideIn.GetComponent<Logos>().initSlideIn("goSlideIn",
											   "Images/Common/grad_yellow",
											   new Vector3(6.5f, -4.5f, 0),
											   new Vector3(1f, 6f, 0),
											   "Info",
											   0,
											   0f,
											   0f,
											   0f,
											   90,
											   -1,
											   60);

        //mes
        GameObject goMessageObject = new GameObject();
        goMessageObject.name = "goMessageObject";
        goMessageObject.AddComponent(typeof(Fonter));
        goMessageObject.GetComponent<Fonter>().initFonter(
                    ScreenSize.AJAST(16),
                    Color.white,
                    new Color(0f, 0.5f, 0f),
                    "Images/Common/panel_nonColor",
                    245.0f,
                    995.0f,
                    0f,
                    0,
                    2,
                    2,
                    TextAnchor.MiddleLeft,
                    2);
        // Fixed heading from system text 1005. The gossip title goes in a second line below it.
        goMessageObject.GetComponent<Fonter>().setText(SingletonMonoBehaviour<DataManager>.Instance.getSysText(1005));


        //mesTi
        GameObject goMessageTitle = new GameObject();
        goMessageTitle.name = "goMessageTitle";
        goMessageTitle.AddComponent(typeof(Fonter));
        goMessageTitle.GetComponent<Fonter>().initFonter(
                    ScreenSize.AJAST(20),
                    Color.white,
                    new Color(0.2f, 0.2f, 0.2f),
                    "Images/Common/panel_nonColor",
                    245.0f,
                    1040,
                    0f,
                    0,
                    2,
                    2,
                    TextAnchor.MiddleLeft,
                    2);
        // Japanese systems read the title from column 2 of the row; every other language reads
        // column 16.
        if (Application.systemLanguage.ToString() == "Japanese")
        {
            goMessageTitle.GetComponent<Fonter>().setText(csvTableGossip[gossipRow, 2]);
        }
        else
        {
            goMessageTitle.GetComponent<Fonter>().setText(csvTableGossip[gossipRow, 16]);
        }
    }

    //広告リニューアルした時の完成した広告アナウンスだけど、今は演出しまい込んでいる。ランキングとか来るまでは需要出ない
    void lodgeApplicationAdvertise(float offsetY)
    {
        //ステマサブ用の広告
        int fatLodgeAdverNumber = UnityEngine.Random.Range(0, 7);
        // Random.Range(0, 7) yields 0 to 6, so the id is one of 9001, 9003, ..., 9013. For
        // example, 3 gives 9007.
        fatLodgeAdverNumber = 9000 + (fatLodgeAdverNumber * 2) + 1;

        string tempTitle = SingletonMonoBehaviour<DataManager>.Instance.getSysText(fatLodgeAdverNumber);
        // Each advertisement uses a pair of adjacent system texts: the title at the odd id and the
        // URL at the next even id (9007 and 9008). The odd id also names the icon image, as in
        // icon_9007.
        string tempUrl = SingletonMonoBehaviour<DataManager>.Instance.getSysText(fatLodgeAdverNumber + 1);

        GameObject goLodgeIcon = new GameObject();
        goLodgeIcon.AddComponent<ButtonPanel>().initWebUrl("goLodgeIcon"
                                                                    , "Images/LodgeIcons/icon_" + fatLodgeAdverNumber
                                                                    , new Vector3(-1.4f, offsetY, 0f)
                                                                    , new Vector3(0.5f, 0.5f, 0f)
                                                                    , "Info"
                                                                    , 5
                                                                    , 0
                                                                    , tempUrl);
        goLodgeIcon.GetComponent<ButtonPanel>().rappidPermission = true;

        //スライドの共通化　右=>左
        GameObject goSlideIn = new GameObject();
        goSlideIn.AddComponent<Logos>().initSlideIn("goSlideIn"
                                                    , "Images/Common/grad_white"
                                                    , new Vector3(6.5f, offsetY, 0f)
                                                    , new Vector3(1f, 6f, 0)
                                                    , "Info"
                                                    , 0
                                                    , 0f
                                                    , 0f
                                                    , 0f
                                                    , 90
                                                    , -1
                                                    , 60);
        //タイトル宣言

        GameObject goMessageTitle = new GameObject();
        goMessageTitle.name = "goMessageTitle";
        goMessageTitle.AddComponent<Fonter>().initFonter(
            ScreenSize.AJAST(18),
            Color.white,
			new Color(0.3f, 0.3f, 0.3f),
                                                        "Images/Common/panel_nonColor",
                                                        SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(1, -0.6f),
                                                        SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(2, offsetY),
                                                        0f,
                                                        0,
                                                        2,
                                                        2,
                                                        TextAnchor.MiddleLeft,
                                                        2);

		goMessageTitle.GetComponent<Fonter>().setText(tempTitle);
	}

	/// <summary>
	/// Shown when every try returned index 0. It uses the down animation and system text 1006, with
	/// no button, so nothing leads to the gossip scene.
	/// </summary>
	void setSameGossipObject()
	{
		GameObject goGirlPanel = new GameObject();
		goGirlPanel.AddComponent(typeof(ButtonPanel));
		goGirlPanel.GetComponent<ButtonPanel>().initPanel("goGirlPanel",
														  "Animation/chr_h02/chr_h02_down_01",
														  new Vector3(-1.2f, -4.65f, 0f),
														  new Vector3(0.5f, 0.5f, 0f),
														  "Info",
														  5);

		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent(typeof(Logos));
		goSlideIn.GetComponent<Logos>().initSlideIn("goSlideIn",
											   "Images/Common/grad_white",
											   new Vector3(6.5f, -4.5f, 0),
											   new Vector3(1f, 6f, 0),
											   "Info",
											   0,
											   0f,
											   0f,
											   0f,
											   90,
											   -1,
											   60);

		GameObject goMessageTitle = new GameObject();
		goMessageTitle.name = "goMessageTitle";
		goMessageTitle.AddComponent(typeof(Fonter));
		goMessageTitle.GetComponent<Fonter>().initFonter(
					ScreenSize.AJAST(20),
					Color.white,
					new Color(0f, 1f, 0f),
					"Images/Common/panel_nonColor",
					245.0f,
					1040,
					0f,
					0,
					2,
					2,
					TextAnchor.MiddleLeft,
					2);
		goMessageTitle.GetComponent<Fonter>().setText(SingletonMonoBehaviour<DataManager>.Instance.getSysText(1006));
	}

	/// <summary>
	/// Shown when there were no tries at all. It uses the bomb animation and system text 1008,
	/// again without a button.
	/// </summary>
	void setNoGossipObject()
	{
		GameObject goGirlPanel = new GameObject();
		goGirlPanel.AddComponent(typeof(ButtonPanel));
		goGirlPanel.GetComponent<ButtonPanel>().initPanel("goGirlPanel",
														  "Animation/chr_h02/chr_h02_bomb_01",
														  new Vector3(-1.2f, -4.65f, 0f),
														  new Vector3(0.5f, 0.5f, 0f),
														  "Info",
														  5);

		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent(typeof(Logos));
		goSlideIn.GetComponent<Logos>().initSlideIn("goSlideIn",
											   "Images/Common/grad_white",
											   new Vector3(6.5f, -4.5f, 0),
											   new Vector3(1f, 6f, 0),
											   "Info",
											   0,
											   0f,
											   0f,
											   0f,
											   90,
											   -1,
											   60);

		GameObject goMessageTitle = new GameObject();
		goMessageTitle.name = "goMessageTitle";
		goMessageTitle.AddComponent(typeof(Fonter));
		goMessageTitle.GetComponent<Fonter>().initFonter(
					ScreenSize.AJAST(20),
					Color.white,
					new Color(0f, 1f, 0f),
					"Images/Common/panel_nonColor",
					245.0f,
					1040,
					0f,
					0,
					2,
					2,
					TextAnchor.MiddleLeft,
					2);
		goMessageTitle.GetComponent<Fonter>().setText(SingletonMonoBehaviour<DataManager>.Instance.getSysText(1008));
	}

	//従来通りの最高売上の演出
	void heighestSaleObjects()
	{
		// Two red panels, 70 by 24 and 70 by 20, overlap at the centre, and their alphas of 0.3
		// and 0.2 stack into a darker band behind the ribbon.
		GameObject heighestScoreBg = new GameObject ();
		heighestScoreBg.AddComponent (typeof(ButtonPanel));
		heighestScoreBg.GetComponent<ButtonPanel> ().initPanel ("goHeighestScoreBg"
		                                                         , "Images/Common/panel_red_a50"
		                                                         , new Vector3 (0, 0, 0)
		                                                         , new Vector3 (70f, 24f, 0)
		                                                         , "Info"
		                                                         , 4);
		heighestScoreBg.AddComponent<PlusMove> ().initBigSmall ();
		// A fade time of 0 with a start of 0 sets the target alpha of 0.3 at once, leaving
		// PlusMove to do the motion.
		heighestScoreBg.AddComponent<AlphaFade> ().Init (0, 0.3f, 0.0f, AlphaFade.PLAY_STYLE.Once);

		GameObject heighestScoreBg2 = new GameObject ();
		heighestScoreBg2.AddComponent (typeof(ButtonPanel));
		heighestScoreBg2.GetComponent<ButtonPanel> ().initPanel ("goHeighestScoreBg2"
																  , "Images/Common/panel_red_a50"
																  , new Vector3 (0, 0, 0)
																  , new Vector3 (70f, 20f, 0)
																  , "Info"
																  , 4);
		heighestScoreBg2.AddComponent<PlusMove> ().initBigSmall ();
		heighestScoreBg2.AddComponent<AlphaFade> ().Init (0, 0.2f, 0.0f, AlphaFade.PLAY_STYLE.Once);

		GameObject heighestScore = new GameObject ();
		heighestScore.AddComponent (typeof(ButtonPanel));
		heighestScore.GetComponent<ButtonPanel> ().initPanel ("goHeighestScore"
		                                                       , "Images/obj_ribon_height"
		                                                       , new Vector3 (0, 0.6f, 0)
		                                                       , new Vector3 (1f, 1f, 0)
		                                                       , "Info"
		                                                       , 5);
		heighestScore.AddComponent<PlusMove> ().initLikeBrink (120);

		GameObject goMaribel = new GameObject ();
		// The face image comes from the FACE column of the row picked for the voice, so the
		// expression matches the line spoken.
		goMaribel.AddComponent<ButtonPanel> ().initPanel ("goMaribel"
		                                                   , "Images/Face/" + maribelResultHScore [maribelResultHScoreIndexOffset, FACE]
		                                                   , new Vector3 (-2.0f, -0.5f, 0)
		                                                   , new Vector3 (0.85f, 0.85f, 0)
		                                                   , "Info"
		                                                   , 6);
		goMaribel.AddComponent<PlusMove> ().initBigSmall ();

		//魔ベル吹き出し
		GameObject goMessageObject = new GameObject ();
		goMessageObject.name = "goMessageObject";
		goMessageObject.AddComponent (typeof(Fonter));
		goMessageObject.GetComponent<Fonter> ().initFonter (
            ScreenSize.AJAST(16),
			Color.white, 
			Color.black,
			"Images/Common/panel_nonColor",
			320f, 
			620f, 
			0f,
			0, 
			2,
			2,
			TextAnchor.MiddleCenter,
			2);
        // The TEXT column is a number stored as a string. Row 0 gives 1013, which getSysText turns
        // into the speech-bubble line.
        goMessageObject.GetComponent<Fonter>().setText(SingletonMonoBehaviour<DataManager> .Instance .getSysText(int.Parse(maribelResultHScore [maribelResultHScoreIndexOffset, TEXT])));
        // This second sound plays after the 90-frame wait, following the register sound started in
        // dispResultHuman.
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE ("MusicisVFR_Nyuuten01-1", true);
	}

	void jumpToGossip()
	{
		// Loads scene 401_Gossip with a black fade of 0.2 through FadeManager.
		SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel ("401_Gossip", "black", 0.2f);
	}

}
