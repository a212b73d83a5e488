/*
 * Boss that jumps every 150 frames, squashes and stretches before landing, and fires downward
 * while its body is stretched. Update runs a 150-frame cycle on moveCount: jump at 0, stream of
 * shots from 71 to 119, squash at 140, with poyoMove stepping the squash each frame. Jumps go
 * through a PlusMoveJump1 component that init adds, so init must run before the first jump at
 * frame 150.
 */
using UnityEngine;
public class BossSaurus : AbstractEnemyBase 
{
    /// <summary>
    /// One squash runs the counter from 20 down to 0, 21 frames in all.
    /// </summary>
    public const int POYO_NUM = 20;

    const int SCORE            = 500;
	public const string CLASS_NAME = "BossSaurus";
	
	int moveCount = 0;
	Vector3 shotPos;
	// 連続ポヨ行動
	public int poyoCount = -1;   // ポヨ残回数
	/// <summary>
	/// Flips at every squash start, so the sound plays every other squash.
	/// </summary>
	bool poyo_se_flag = false;  // ポヨSE

	void Update()
	{
        if( rGM.gamePause ){     //　ユーザが退避したらストップ
            return;
		}

        //------------------スプライトの描画順をいじるやーつ
        enemySpriteObject.GetComponent<SpriteRenderer> ().renderer.sortingOrder = (int)((this.gameObject.transform.position.y - this.sortingOrderOffset) * 100) * (-1);
        //------------------

		moveCount++;

		//---------- １５０フレームごとに空中ジャンプで移動する

		if( moveCount % 150 == 0  && moveCount > 100 ) {
			move();
		}


		//---------- 着地する前に胴体伸びる
		if( moveCount % 150 == 140 ) {
			// Squash starts 10 frames before the next jump frame.
			poyoCount = POYO_NUM;
		}
		poyoMove ();


		//---------- 胴体伸びている所に弾が出る
		if( 70 < moveCount % 150 && moveCount % 150 < 120) {     
			Vector3 tmpPos = new Vector3( gameObject.transform.position.x , gameObject.transform.position.y -1  ,0);
			if( moveCount % 4 == 0 ) {
				makeShot1(tmpPos);
			}
			else if( moveCount % 4 == 2 ) {
				makeShot2(tmpPos);
			}
		}

		// Plays once, at frame 53 only.
		if( moveCount == 53) {     //ジャンプ直前に　ポヨポヨ
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_pirohashi_gekido", false);
		}




        vitalGuageUpdate();
	}

	public void makeShot1(Vector3 _pos)
	{
		GameObject goTmp  = new GameObject();
		// Speed 0.15 at 270 degrees with a random ±5 spread.
		goTmp.AddComponent<EnemyShot1>().init( _pos , 0.15f,1.0f , 270 + Random.Range(-5f,5f));
    }

	public void makeShot2(Vector3 _pos)
	{
		float shotAngle = 270 + Random.Range(-5f,5f);
		GameObject goTmp  = new GameObject();
		goTmp.AddComponent<EnemyShot2>().init( _pos , 0.15f,1.0f , shotAngle);
    }

	/// <summary>
	/// 胴体を縮めて伸ばすポヨ動作
	/// </summary>
	public void poyoMove()
	{
		//---------- ポヨ開始時、一回おきにポヨ音を鳴らす
		if( poyoCount == POYO_NUM ) {
			if( poyo_se_flag ){
                SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_pirohashi_gekido", false);
			}
			poyo_se_flag = !poyo_se_flag;
		}


		//---------- 
		if( poyoCount >=    0 ) {
			// Counts 20..11 (10 frames) move down 0.027 and shrink y scale by 0.02; count 10
			// holds; counts 9..0 (10 frames) undo it, so position and scale end where they began.
			if( poyoCount > 10   ) {
				gameObject.transform.AddPositionY(-0.027f );
				gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x,gameObject.transform.localScale.y- 0.02f , 0);
			} else if( poyoCount < 10 ) {
				gameObject.transform.AddPositionY( 0.027f );
				gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x,gameObject.transform.localScale.y+ 0.02f , 0);
			}

			poyoCount --;
		} else { 
			// Keeps the counter parked at -1 once a squash ends.
			poyoCount = -1;
		}
	}


	/// <summary>
	/// 移動　ジャンプの移動動作を呼び出す
	/// </summary>
    public override void move()
    {
		// Horizontal speed is random in 0.02..0.04 and is flipped when the boss is right of x = 0,
		// so each jump heads toward the centre.
		float speedX = Random.Range(0.02f,0.04f);
		float height = 0.15f;
		// 0.15 × 2 / 0.005 is 60 in exact arithmetic; the int cast truncates.
		int frame = (int)(height * 2 / 0.005f);
		
		
		if( gameObject.transform.position.x > 0 ) {
			speedX *= -1;
		}
		// The int Random.Range gives 5..14, so below y = 2 the jump is shorter and otherwise
		// longer.
		if( gameObject.transform.position.y < 2 ) {
			frame -= Random.Range(5,15 );
		}else{
			frame += Random.Range(5,15 );
		}
        
		
		gameObject.GetComponent<PlusMoveJump1> ().initJump( speedX , height , frame );
    }


	//----------
	// initialize
	//----------
	public void init ()
	{
		gameObject.AddComponent(typeof(PlusMoveSlide));
        gameObject.GetComponent<PlusMoveSlide>().initMoveUpDown( 0 , 3.0f , 0.005f);
		// The jump component move relies on; it is added here, not in initAbs.
		gameObject.AddComponent(typeof(PlusMoveJump1));
	}

	//------------------------
	//	DeadActionExec
	//------------------------
	public void DeadActionExec ()
	{
               SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("sys4006b", true);


                GameObject item = new GameObject();
                item.AddComponent<ITEM_CoinController>().init(gameObject.transform.position, SCORE, 0.3f, 0.3f);
                // Death handler reached through SendMessage from bomb; the gossip id here is 1030.
                dropBossGossip(1030);

                GameObject goTmp  = new GameObject();
                goTmp.AddComponent<BombController>().init( this.gameObject.transform.position,15,2f,2f,1.5f );
                GameObject goTmp2  = new GameObject();
                goTmp2.AddComponent<BombController>().init(this.gameObject.transform.position, 15, 2f, 2f, 1.5f);
                
                if( intEnemyKind == KIND_BOSS){
                    rBossVital.GetComponent<GuageResource>().guageNow = 0;
                }

                Resources.UnloadUnusedAssets(); 
                Debug.Log("unload");
                Destroy (this.gameObject);
	}
 
}
