/*
 * Boss that slides up and down and cycles through three sprites every 270 frames. Each unpaused
 * Update sets draw order from y, advances moveCount, fires on timed frames, refreshes the gauge
 * and swaps the image. Every 80 frames it fires a fixed downward fan that widens after the first
 * loop; every 270 frames it fires two shots aimed at the player object. The death handler drops
 * coins and a gossip item, plays explosions and destroys the boss.
 */
using UnityEngine;
public class BossRoyceNormal : AbstractEnemyBase 
{

	public const string CLASS_NAME = "BossRoyceNormal";

    const int SCORE = 300;
    const int IMG_CHANGE = 90;
    
	int moveCount = 0;

	Vector3 shotPos;




	void Update()
	{
        // Pausing also freezes moveCount, so shots and image swaps pause with it.
        if( rGM.gamePause ){     //　ユーザが退避したらストップ
            return;
		}

        //------------------スプライトの描画順をいじるやーつ
        enemySpriteObject.GetComponent<SpriteRenderer> ().renderer.sortingOrder = (int)((this.gameObject.transform.position.y - this.sortingOrderOffset) * 100) * (-1);
        //------------------

		moveCount++;

		makeShot();
        vitalGuageUpdate();
        changeImage();
	}


	public void changeImage(){

		// moveCount starts at 1, so the swaps go 90 → second, 180 → third, 270 → first, 360 →
		// second, and so on; before 90 the sprite from initAbs stays.
		if(moveCount % 270 == 0){
			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader ( "Images/stg/stg_BossRoyceNormal" );
			// The filter mode is set again after each swap, on the newly loaded sprite's texture.
			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite.texture.filterMode = FilterMode.Trilinear;

		}

		if(moveCount % 270 == IMG_CHANGE){

			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader ( "Images/stg/stg_BossRoyceNormal2" );
			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite.texture.filterMode = FilterMode.Trilinear;
		}

		if(moveCount % 270 == 180){

			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader ( "Images/stg/stg_BossRoyceNormal3" );
			gameObject.GetComponent<AbstractEnemyBase> ().enemySpriteObject.GetComponent<SpriteRenderer> ().sprite.texture.filterMode = FilterMode.Trilinear;
		}
	}

	public void makeShot()
	{
		// The fan first fires at 160 and then every 80 frames; the aimed pair first fires at 270.
		if( moveCount % 80 == 0 && moveCount > 100 ) {
			makeShot1();
		}
		if( moveCount % 270 == 0 && moveCount > 100 ) {
			makeShot2();
		}
	}


	/// <summary>
	/// 左右から自機に向かって撃つ
	/// </summary>
	public void makeShot2()
	{

		GameObject goTmp  = new GameObject();
		// Spawned 2 units to either side and 1 above; each shot aims at goSideFlicker from its own
		// spawn point.
		Vector3 pos = new Vector3(gameObject.transform.position.x - 2.0f , gameObject.transform.position.y + 1.0f ,0);
		goTmp.AddComponent<EnemyShot2>().init( pos, 0.08f,1.0f,GetAim360(pos) );

		GameObject goTmp2  = new GameObject();
		Vector3 pos2 = new Vector3(gameObject.transform.position.x + 2.0f , gameObject.transform.position.y + 1.0f ,0);
		goTmp2.AddComponent<EnemyShot2>().init( pos2, 0.08f,1.0f,GetAim360(pos2) );
	}
	
	public void makeShot1()
	{
		GameObject goTmp  = new GameObject();
		// Two inner shots 0.5 units to either side and 1.5 below, with angles mirrored around 270.
		goTmp.AddComponent<EnemyShot1>().init( new Vector3(gameObject.transform.position.x - 0.5f , gameObject.transform.position.y - 1.5f ,0)  , 0.04f,1.0f,260 );

		GameObject goTmp2  = new GameObject();
		goTmp2.AddComponent<EnemyShot1>().init(new Vector3(gameObject.transform.position.x + 0.5f , gameObject.transform.position.y - 1.5f ,0), 0.04f,1.0f,280 );

        // From the second loop on, an outer pair at ±1.6 with angles 250 and 290 widens the fan.
        if (rSC.loop > 1)
        {
            GameObject goTmp3 = new GameObject();
            goTmp3.AddComponent<EnemyShot1>().init(new Vector3(gameObject.transform.position.x - 1.6f, gameObject.transform.position.y - 1.0f, 0), 0.04f, 1.0f, 250);
            GameObject goTmp4 = new GameObject();
            goTmp4.AddComponent<EnemyShot1>().init(new Vector3(gameObject.transform.position.x + 1.6f, gameObject.transform.position.y - 1.0f, 0), 0.04f, 1.0f, 290);
        }
	}

	//----------
	// initialize
	//----------
	public void init ()
	{
		gameObject.AddComponent(typeof(PlusMoveSlide));
		// Only the vertical slide is added; shots and images are driven by Update.
		gameObject.GetComponent<PlusMoveSlide>().initMoveUpDown( 0 , 3.0f , 0.005f);
	}

	//------------------------
	//	DeadActionExec
	//------------------------
	public void DeadActionExec ()
	{
               SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("sys4006b", true);
                GameObject item = new GameObject();
                item.AddComponent<ITEM_CoinController>().init(gameObject.transform.position, SCORE, 0.3f, 0.3f);
                // Death handler reached through SendMessage from bomb; the gossip id here is 1018.
                dropBossGossip(1018);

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
