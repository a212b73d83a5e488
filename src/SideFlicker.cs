/*
 * The player character: it fires shots while the left mouse button is held, takes hits and
 * triggers game over. Start builds the sprite, trigger collider, movement and shake helpers, looks
 * up GM, StageController and the gauge, and sets shotLevel from DataManager growth. Each unpaused
 * Update tracks the button, fires through shotWait unless goEyeonicBlastStg exists, refreshes life
 * icons, flips the sprite on a level-dependent timer and counts down invincibility. Gossip-layer
 * items are always collected. Enemy shots and enemies are ignored during invincibility, deflected
 * or harmless while the blast exists, and otherwise cause damage. At zero life, damage pauses the
 * game and shows GameOverMenu.
 */
using UnityEngine;

// ------------------------------------------------------------
// 【サイドフリッカー】
// ------------------------------------------------------------
public class SideFlicker : MonoBehaviour
{

	/// <summary>
	/// intShotCount must reach this many shotWait calls before a volley can fire.
	/// </summary>
	private const int SHOT_INTERVAL = 5;
	/// <summary>
	/// Base limit on tagQ6SHOT objects on screen; each shot level above 1 raises it by one.
	/// </summary>
	private const int SHOT_NUM = 4;
	public const int SHOT_LEVEL_DEFAULT = 1;
	public const int SHOT_LEVEL_MAX = 100000;
	/// <summary>
	/// Levels above 10 no longer raise the on-screen shot limit.
	/// </summary>
	public const int NORMAL_SHOT_LEVEL_MAX = 10;
	/// <summary>
	/// With this and LIFE_POINT_DRAW_START both 1, the icon loops have no iterations and a single
	/// hit ends the game.
	/// </summary>
	public const int LIFE_POINT = 1;
	private const int LIFE_POINT_DRAW_START = 1;
	/// <summary>
	/// Frames of invincibility after a hit; Update decrements it once per unpaused frame.
	/// </summary>
	public const int MUTEKI_COUNT = 60;
	/// <summary>
	/// shotLevel from which makeWave spawns Q6Wave objects.
	/// </summary>
	private const int WAVE_USE_LEVEL = 10;
	private const int CHANGE_GRAPHIC_COUNT = 60;

	private int intShotCount;
	/// <summary>
	/// True from the frame the left button goes down to the frame it comes up.
	/// </summary>
	private bool isHold;

	public int shotLevel;
	public int mutekiCount;
	private int intWaveCount;
	private GM rGM;
	private GuageResource rGuageResource;
	private StageController rSC;
	private float countGraphic;

	public int lifePoint = LIFE_POINT;
	private GameObject[] lifePointGraphics = new GameObject[LIFE_POINT];

	void Start()
	{
		initSideFlicker();
	}

	void Update()
	{
		// rGM is assigned in Start, which Unity runs before the first Update.
		if (rGM.gamePause == true) return;

		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			isHold = true;
		}
		else if (Input.GetKeyUp(KeyCode.Mouse0))
		{
			isHold = false;
		}

		// エフェは発射不可
		 GameObject go =  GameObject.Find("goEyeonicBlastStg");
		// While the blast exists, shotWait is skipped, so intShotCount does not advance either.
		if (go == null)
		{
			shotWait();
		}

		lifePointSet();
		changeGraphic();

		if (mutekiCount > 0) mutekiCount--;
	}

	void OnDestroy()
	{

	}

	private void changeGraphic()
	{
		// Speed grows with loop and stage. Loop 0, stage 1 adds 1.25 per frame and flips after 48
		// frames. Loop 1, stage 2 adds 2.25 and flips after 27 frames.
		countGraphic += 1.0f + (rSC.loop * 3 + rSC.stage) * 0.25f;
		if (countGraphic >= CHANGE_GRAPHIC_COUNT)
		{
			// A 180° turn about y mirrors the sprite each time the threshold is hit.
			gameObject.transform.Rotate(0.0f, 180.0f, 0.0f);
			countGraphic = 0;
		}
	}

    public void makeBlast()
    {
        if (rGM.gamePause == true) return;

        GameObject go = GameObject.Find("goEyeonicBlastStg");
        // A new blast is created only when none exists and the gauge is above 20; no gauge is
        // deducted here.
        if (go == null && rGuageResource.guageNow > 20.0f)
        {
            GameObject goBlast = new GameObject();
            goBlast.AddComponent<EyeonicBlastStg>().init();
        }
    }

	public void shotWait()
	{
		// Counts on every call, held or not. Because it is reset only by makeShot, a volley
		// blocked by the shot limit fires as soon as the limit allows.
		intShotCount++;

		if (isHold)
		{
			if (intShotCount >= SHOT_INTERVAL)
			{
				// バレットレベルによって、デフォ待機数はくわえてなくする。
				if (rGM.gameState <= (int)GM.GAME_STATE.MODE_MAIN)
				{
					GameObject[] list = GameObject.FindGameObjectsWithTag("tagQ6SHOT");

					int lv = shotLevel;
					if (NORMAL_SHOT_LEVEL_MAX < lv) lv = NORMAL_SHOT_LEVEL_MAX;

                    // Example: shotLevel 3 gives a limit of 4 + 2 = 6. A volley fires while 6 or
                    // fewer shots exist, so the count can exceed 6 by one volley.
                    if (list.Length <= SHOT_NUM + (lv - 1))
                    {
						makeShot();
					}
				}
			}
			// Called on every held frame, independent of SHOT_INTERVAL.
			makeWave();
		}
	}

	public void makeWave()
	{
		if (WAVE_USE_LEVEL <= shotLevel)
		{
			GameObject go = GameObject.Find("Q6Wave");
			// While any object named Q6Wave is found, no new wave is made.
			if (go != null) return;

			float interval = 0.0f;
			// With interval 0, the counter only needs to be above 0. After a spawn it is reset to
			// 0 and then incremented to 1, so the Find above is what limits waves.
			if (intWaveCount > interval)
			{
				// Integer division happens before the float conversion: 29 gives 0, 45 gives 1 and
				// 60 gives 2.
				float lv = shotLevel / 30;

				GameObject goQ6Wave = new GameObject();
				goQ6Wave.AddComponent<Q6Wave>().initShot(gameObject.transform.position, 90.0f, lv);
				intWaveCount = 0;
			}
			intWaveCount++;
		}
	}

	public void makeShot()
	{
		// Any level above 5 fires the level-5 pattern. Level 0 logs an error and fires level 1.
		switch (shotLevel)
		{
            case 0:
                Debug.LogError("Shot Level 0");
                makeShotL1();
                break;

			case 1:
				makeShotL1();
				break;

			case 2:
				makeShotL2();
				break;

			case 3:
				makeShotL3();
				break;

			case 4:
				makeShotL4();
				break;

			case 5:
				makeShotL5();
				break;

			default:
				makeShotL5();
				break;
		}

		intShotCount = 0;
	}

	public void makeShotL1()
	{
		//createShotsオブジェクトを作成
		GameObject goTama1 = new GameObject();
		goTama1.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 90.0f);
	}

	public void makeShotL2()
	{
		//createShotsオブジェクトを作成
		GameObject goTama1 = new GameObject();
		// Two shots 5° either side of straight up.
		goTama1.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 85.0f);

		GameObject goTama2 = new GameObject();
		goTama2.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 95.0f);

	}

	public void makeShotL3()
	{
		float tmpPos = gameObject.transform.position.x;

		//createShotsオブジェクトを作成
		GameObject goTama1 = new GameObject();
		// The centre shot starts 0.1 higher with z 0; the side shots start at the player's
		// position.
		goTama1.AddComponent<Q6Shot>().initShot(new Vector3(tmpPos, gameObject.transform.position.y + 0.1f, 0.0f),90.0f);

		GameObject goTama2 = new GameObject();
		goTama2.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 80.0f);

		GameObject goTama3 = new GameObject();
		goTama3.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 100.0f);

	}

	public void makeShotL4()
	{
		float tmpPos = gameObject.transform.position.x;

		//createShotsオブジェクトを作成
		GameObject goTama1 = new GameObject();
		// Level 4 has no centre shot: two raised shots at ±3° plus two wide ones at ±15°.
		goTama1.AddComponent<Q6Shot>().initShot(new Vector3(tmpPos, gameObject.transform.position.y+0.1f, 0.0f),87.0f);

		GameObject goTama2 = new GameObject();
		goTama2.AddComponent<Q6Shot>().initShot(new Vector3(tmpPos, gameObject.transform.position.y+0.1f, 0.0f),93.0f);
		
		GameObject goTama3 = new GameObject();
		goTama3.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 75.0f);
		
		GameObject goTama4 = new GameObject();
		goTama4.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 105.0f);
		
	}

	public void makeShotL5()
	{
		float tmpPos = gameObject.transform.position.x;

		//createShotsオブジェクトを作成
		GameObject goTama1 = new GameObject();
		// Level 5 is the level-4 spread plus a raised centre shot.
		goTama1.AddComponent<Q6Shot>().initShot(new Vector3(tmpPos, gameObject.transform.position.y+0.1f, 0.0f),90.0f);

		GameObject goTama2 = new GameObject();
		goTama2.AddComponent<Q6Shot>().initShot(gameObject.transform.position,87.0f);
		
		GameObject goTama3 = new GameObject();
		goTama3.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 93.0f);
		
		GameObject goTama4 = new GameObject();
		goTama4.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 75.0f);
		
		GameObject goTama5 = new GameObject();
		goTama5.AddComponent<Q6Shot>().initShot(gameObject.transform.position, 105.0f);
		
	}

	private void initSideFlicker()
	{
		//SmartSprite
		gameObject.AddComponent(typeof(SpriteRenderer));

		string spriteName = "Images/stg/stg_sideflicker";
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck(spriteName);
		// Loads the Sprite from a Resources path.
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(spriteName, typeof(Sprite)) as Sprite;
		gameObject.transform.position = new Vector3(0, -4.5f, 0);
		gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 0);
		gameObject.transform.Rotate(new Vector3(0.0f, 0.0f, 0.0f));

		gameObject.renderer.sortingLayerName = "Charactor";
		gameObject.renderer.sortingOrder = 888;

		// 動かす
		gameObject.AddComponent<PlusMove>().initBreath((int)PlusMove.FUNC.MOVE_UD);
		gameObject.AddComponent(typeof(CircleCollider2D));
		// A small trigger radius, 0.28, used for both items and hits.
		gameObject.GetComponent<CircleCollider2D>().radius = 0.28f;
		gameObject.GetComponent<CircleCollider2D>().isTrigger = true;

		gameObject.AddComponent(typeof(PlusMove));
		gameObject.AddComponent(typeof(Shaker));

		// レイヤーを設定
		gameObject.layer = (int)GameLib.LAYERS.SideFlicker;
		// =========================================
		initSideFlickerBody();

		rGM = GameObject.Find("goGM").GetComponent<GM>();
		rSC = GameObject.Find("goStageController").GetComponent<StageController>();
		// GameObject.Find returns null when any of these objects is missing, and the GetComponent
		// call would then throw.
		rGuageResource = GameObject.Find("goEyeonicForce").GetComponent<GuageResource>();
	}

	private void initSideFlickerBody()
	{
		// Level 1 plus the stored growth; for example, growth 4 gives level 5, the full spread.
		shotLevel = SHOT_LEVEL_DEFAULT + SingletonMonoBehaviour<DataManager>.Instance.getGrowth();
		Debug.Log("shotLevel: " + shotLevel + " / Grouth: " + SingletonMonoBehaviour<DataManager>.Instance.getGrowth());

		// Starting at the interval lets the first press fire immediately.
		intShotCount = SHOT_INTERVAL;

		lifePoint = LIFE_POINT;

		for (int i = LIFE_POINT_DRAW_START; i < LIFE_POINT; i++)
		{
			lifePointGraphics[i] = new GameObject();
			// Icon i sits at x = −2.7 + 0.5i along the bottom of the screen.
			lifePointGraphics[i].AddComponent<ButtonPanel>().initPanel(
				"goLifePointGraphics_" + i, "Images/stg/obj_lifePoint",
				new Vector3(-2.7f + (0.5f * i), -5.03f, 0),
				new Vector3(0.5f, 0.5f, 0.5f),
				"Info", 0);
		}
	}

	private void lifePointSet()
	{
		for (int i = LIFE_POINT_DRAW_START; i < LIFE_POINT; i++)
		{
			string spriteName = "Images/stg/obj_lifePoint";
			// Icon i shows the obj_lifePoint2 sprite once lifePoint drops below i + 2.
			if (lifePoint < i + LIFE_POINT_DRAW_START + 1)
			{
				spriteName = "Images/stg/obj_lifePoint2";
			}

			lifePointGraphics[i].GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
		}
	}


	void OnTriggerEnter2D(Collider2D collision)
	{
		//Collider2DオブジェクトのgameObjectプロパティからレイヤーを判定
		int layer = collision.gameObject.layer;
		// Items are checked before invincibility, so they are still collected while invincible.
		if (layer == (int)GameLib.LAYERS.ItemGossip)
		{			
			OnTriggerEnter2D_Gossip(collision);
			return;
		}else if (mutekiCount > 0){	return; // 無敵時間中はここからの判定は行わない
		}else if (layer == (int)GameLib.LAYERS.EnemyShot)
		{
			OnTriggerEnter2D_BalletEnemy(collision);
			return;
		}
		else if (layer == (int)GameLib.LAYERS.Enemy)
		{
			OnTriggerEnter2D_Enemy(collision);
			return;
		}


	}
	private void OnTriggerEnter2D_Gossip(Collider2D collision)
	{
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_piko");
		// Gossip 捕獲
		if (collision.gameObject.GetComponent<ITEM_Gossip>() != null)
		{
			collision.gameObject.GetComponent<ITEM_Gossip>().catchGossip();
			// The integer Random.Range excludes its maximum, giving 0 or 1, so each voice plays
			// half the time.
			if (0 == Random.Range(0, 2)) SingletonMonoBehaviour<AudioManager>.Instance.PlayVoicePlayer("sys1043");
			else SingletonMonoBehaviour<AudioManager>.Instance.PlayVoicePlayer("sys1044");
		}

		if (collision.gameObject.GetComponent<ITEM_Coin>() != null)
		{
			SingletonMonoBehaviour<DataManager>.Instance.pdScore += collision.GetComponent<ITEM_Coin>().score;
		}

		// 強化パワーアイテム処理
		if (collision.gameObject.GetComponent<ITEM_Power>() != null)
		{
			// Once the level is at SHOT_LEVEL_MAX, power items give 5 score instead, except during
			// the middle-boss or stage-boss execution phases.
			if (shotLevel < SHOT_LEVEL_MAX)
			{
				shotLevel++;
                // Reaching WAVE_USE_LEVEL, the level at which waves start, plays a voice.
                if (WAVE_USE_LEVEL == shotLevel) SingletonMonoBehaviour<AudioManager>.Instance.PlayVoicePlayer("sys1403");
			}
			else
            {
                StageController stageCont = GameObject.Find("goStageController").GetComponent<StageController>();
                if (stageCont.fase != StageController.FASE_MIDDLE_BOSS_EXEC && stageCont.fase != StageController.FASE_STAGE_BOSS_EXEC)
                {
                    SingletonMonoBehaviour<DataManager>.Instance.pdScore += 5;
                }
            }
		}
		// Every ItemGossip-layer object is destroyed after handling, whatever components it has.
		Destroy(collision.gameObject);
	}
	private void OnTriggerEnter2D_BalletEnemy(Collider2D collision)
	{
		float angleJitterMax = 10.0f;
		float speedBoost = 0.3f;


		// Destroy alpha
		if (GameObject.Find("goEyeonicBlastStg") != null)
		{
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_airu_pyoin2");

			//Enemyの弾の動き変更
			if (collision.gameObject.GetComponent<EnemyShot1>() != null)
			{
				collision.gameObject.GetComponent<EnemyShot1>().shotRadian += Random.Range(0.0f, angleJitterMax);
				collision.gameObject.GetComponent<EnemyShot1>().shotSpeed += speedBoost;
			}
			if (collision.gameObject.GetComponent<EnemyShot2>() != null)
			{
				collision.gameObject.GetComponent<EnemyShot2>().shotRadian += Random.Range(0.0f, angleJitterMax);
				collision.gameObject.GetComponent<EnemyShot2>().shotSpeed += speedBoost;
			}
		}
		// Destroy normal
		else
		{
			// getDamage already destroys all tagEnemyShot objects; this also removes the colliding
			// one.
			getDamage(1);
            Destroy(collision.gameObject);
		}
	}
	private void OnTriggerEnter2D_Enemy(Collider2D collision)
	{
		// Destroy alpha
		if (GameObject.Find("goEyeonicBlastStg") != null)
			return;
		// Destroy normal
		getDamage(1);
	}
	private void getDamage(int _dmg)
	{
		// Set before the pause check, so even a hit while paused grants invincibility and clears
		// shots.
		mutekiCount = MUTEKI_COUNT;

		GameObject[] list = GameObject.FindGameObjectsWithTag("tagEnemyShot");
		// GetUpperBound(0) is Length − 1, so every found shot is destroyed.
		for (int i = 0; i <= list.GetUpperBound(0); i++)
		{
			Destroy(list[i].gameObject);
		}

		// While paused, no life is lost and no effects play.
		if (rGM.gamePause == true) return;

		//キャラクタを一旦死状態に
		SingletonMonoBehaviour<AudioManager>.Instance.PlayVoicePlayer("si0063");
		gameObject.GetComponent<PlusMove>().initBreath((int)PlusMove.FUNC.MOVE_UD);
		gameObject.GetComponent<Shaker>().shake(Color.red);

		GameObject goBombController = new GameObject();
		// A count of 1 makes BombController spawn a single explosion at the player and remove
		// itself.
		goBombController.AddComponent<BombController>().init(gameObject.transform.position, 1, 0.0f, 0.0f);

		lifePoint -= _dmg;

		if (lifePoint <= 0)
		{
			// The icons are refreshed before pausing, because the paused Update no longer calls
			// lifePointSet.
			lifePointSet();
			// Pausing stops this Update, shot movement and Logomy countdowns.
			rGM.gamePause = true;
			updateHiScore();
			// GameOver 表示
			GameObject goGameOver = new GameObject();
			goGameOver.AddComponent<GameOverMenu>().init();
		}


	}

	public void updateHiScore()
	{
		// Passes the end-of-game score step to GM's endGameReserveAddScore.
		GameObject goGM = GameObject.Find("goGM");
		goGM.GetComponent<GM>().endGameReserveAddScore();
	}
}
