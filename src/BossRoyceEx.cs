/*
 * Boss that bobs up and down, breathes, and carries two rotating gold-bar sprites that stay at
 * fixed offsets from it. After initAbs and init, each unpaused Update sets draw order, advances
 * moveCount, and from that count times gold-bullion enemies and single random-direction shots from
 * alternating sides. On death the handler drops coins and a gossip item, plays explosions, empties
 * the gauge and destroys the boss.
 */
using UnityEngine;
public class BossRoyceEx : AbstractEnemyBase
{

	public const string CLASS_NAME = "BossRoyceEx";

    const int SCORE = 800;
    
	/// <summary>
	/// Frame counter behind every timed pattern; it stops while paused.
	/// </summary>
	int moveCount = 0;

	const int GOLD_CYCLE = 200;
	Vector3 shotPos;

	void Update()
	{
        // Returning early also freezes moveCount, so the timed patterns pause too.
        if( rGM.gamePause ){     //　ユーザが退避したらストップ
            return;
		}

        //------------------スプライトの描画順をいじるやーつ
        enemySpriteObject.GetComponent<SpriteRenderer> ().renderer.sortingOrder = (int)((this.gameObject.transform.position.y - this.sortingOrderOffset) * 100) * (-1);
        //------------------

		moveCount++;

		makeGoldBullion();
        vitalGuageUpdate();

        makeShot();

		moveGoldBar();
	}

	/// <summary>
	/// ゴールドバーが常にボスの位置にある様に位置を変更する
	/// </summary>
	public void moveGoldBar()
	{
		// Looked up by name every frame; the left bar sits 2 units left and 0.8 below, the right
		// bar 2 units right.
		GameObject.Find ("goGoldBarLeft").transform.SetPositionX(gameObject.transform.position.x - 2);
        GameObject.Find ("goGoldBarLeft").transform.SetPositionY(gameObject.transform.position.y- 0.8f);

        GameObject.Find ("goGoldBarRight").transform.SetPositionX(gameObject.transform.position.x + 2);
        GameObject.Find ("goGoldBarRight").transform.SetPositionY(gameObject.transform.position.y- 0.8f);
	}

    /// <summary>
    /// 弾を作る
    /// </summary>
    public void makeShot()
    {
        // Fires on multiples of 7. Odd multiples (7, 21) use the right side and even ones (14, 28)
        // the left, so the sides alternate.
        if (moveCount % 7 != 0)
        {
            return;
        }

        // Temporary object used only to compute the offset spawn point; it is destroyed at the
        // end.
        GameObject goTmp = new GameObject();

        float shotSpeed = 0.07f;

        if (moveCount % 2 == 0)
        {
            goTmp.transform.position = gameObject.transform.position;
            goTmp.transform.AddLocalPositionX(-2);
            goTmp.transform.AddLocalPositionY(-0.8f);
            GameObject item = new GameObject();
            // The int overload of Random.Range gives a whole-degree angle from 0 to 359.
            item.AddComponent<EnemyShot1>().init(goTmp.transform.position, shotSpeed, 1f, Random.Range(0, 360));
        }
        else
        {
            goTmp.transform.position = gameObject.transform.position;
            goTmp.transform.AddLocalPositionX(+2);
            goTmp.transform.AddLocalPositionY(-0.8f);
            GameObject item = new GameObject();
            item.AddComponent<EnemyShot1>().init(goTmp.transform.position, shotSpeed, 1f, Random.Range(0, 360));
        }
        Destroy(goTmp);


    }




	/// <summary>
	/// ゴールドの延べ棒を作る
	/// </summary>
	public void makeGoldBullion()
	{
		 // Reset to the boss position every frame; only frames at 0 or 100 mod 200 add an offset.
		 shotPos = gameObject.transform.position;

		if( moveCount % GOLD_CYCLE == 0 ) {
              shotPos = new Vector3( shotPos.x - 1.85f , shotPos.y - 0.7f , 0);
		}
		if( moveCount % GOLD_CYCLE == 100 ) {
              shotPos = new Vector3( shotPos.x + 1.85f , shotPos.y - 0.7f , 0);
		}

		// Spawns at 200, 300, 400 and so on. At 200 (0 mod 200) the bullion appears 1.85 left; at
		// 300 (100 mod 200) it appears 1.85 right.
		if( moveCount % 100 == 0 && moveCount > 100 ) {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_doka", false);
			GameObject goTmp  = new GameObject();
			// Built as a separate zako enemy with equal position bounds so it appears exactly at
			// shotPos, radius 0.5, and its own vital; GoldBullion.init follows initAbs.
			goTmp.AddComponent<GoldBullion>().initAbs("goGoldBullion",KIND_ZAKO,"Images/stg/stg_GoldBullion", shotPos.x,shotPos.x , shotPos.y,shotPos.y ,0 ,0 , 1,1,0 , 0, 0.5f, 0 , GoldBullion.ENEMY_VITAL , 0 , 0 , 0, 0, 0 , 0 , "");
			goTmp.GetComponent<GoldBullion>().init();
		}
	}

	//----------
	// initialize
	//----------
	public void init ()
	{
		       gameObject.AddComponent(typeof(PlusMoveSlide));
               gameObject.GetComponent<PlusMoveSlide>().initMoveUpDown( 0 , 3.0f , 0.005f);
			   gameObject.AddComponent<PlusMove>().initBreath(3);
		       // Opposite rotation speeds make the two bars spin in opposite directions.
		       initGoldBar("goGoldBarLeft" , -15);
			   initGoldBar("goGoldBarRight" , 15);
               // The entrance sound plays only on the first loop.
               if(rSC.loop == 1){
                  SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("KOUKAON_LAB_magic-statusup1_2", false);
               }
	}

	public void initGoldBar(string _objName, float _rotateSpd)
	{
		GameObject goTmp  = new GameObject();
		goTmp.name = _objName; 
		// Both bars start at the left offset; the right bar moves to its place on the next Update
		// through moveGoldBar.
		goTmp.transform.SetPositionX(gameObject.transform.position.x - 2);
		goTmp.transform.SetPositionY(gameObject.transform.position.y - 0.8f);
		goTmp.transform.parent = this.transform;
		//------
		goTmp.AddComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader ( "Images/stg/stg_GoldBullion" );
		goTmp.GetComponent<SpriteRenderer> ().renderer.sortingLayerName = "Charactor";
		// A fixed order of 50, while the boss's own order changes with y.
		goTmp.GetComponent<SpriteRenderer> ().renderer.sortingOrder = 50;
		goTmp.transform.localScale = new Vector3( 1 , 1 , 0);
		goTmp.AddComponent<AlphaFade> ().Init( 0.5f , 0.8f , 1f , AlphaFade.PLAY_STYLE.Loop);
		goTmp.AddComponent<PlusMoveRotate> ().init (_rotateSpd);
	}


	//------------------------
	//	DeadActionExec
	//------------------------
	public void DeadActionExec ()
	{
               // Called through SendMessage at the end of bomb.
               SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("sys4006b", true);


                GameObject item = new GameObject();
                item.AddComponent<ITEM_CoinController>().init(gameObject.transform.position, SCORE, 0.3f, 0.3f);
                dropBossGossip(1031);

                GameObject goTmp  = new GameObject();
                // Two identical explosions at the boss position.
                goTmp.AddComponent<BombController>().init( this.gameObject.transform.position,15,2f,2f,1.5f );
                GameObject goTmp2  = new GameObject();
                goTmp2.AddComponent<BombController>().init(this.gameObject.transform.position, 15, 2f, 2f, 1.5f);
                
                if( intEnemyKind == KIND_BOSS){
                    rBossVital.GetComponent<GuageResource>().guageNow = 0;
                }

                // Frees unreferenced assets before the boss object is destroyed.
                Resources.UnloadUnusedAssets(); 
                Debug.Log("unload");
                Destroy (this.gameObject);
	}
 
}
