/*
 * Base MonoBehaviour for shooter enemies, which the stage controller sets up and keeps running.
 * initAbs positions and scales the enemy, builds a sprite child and, when the radius is nonzero, a
 * trigger collider with a kinematic body, and for bosses a vital gauge. Trigger callbacks send
 * every kind of player shot to hit, which flashes the sprite and lowers enemyVital. When vital
 * reaches zero, bomb disables the collider, plays a sound, adds one point to the goEyeonicForce
 * gauge, moves the stage phase on for mid-bosses and bosses, then uses SendMessage to call the
 * subclass's death handler. initAbs must run before any hit, because hit and bomb use the sprite
 * child, collider and kind that it sets.
 */
using UnityEngine;
using System;

/// <summary>
/// Enemyの基底クラス。
/// StageControllerがこのクラスの各メソッドを使って生産と維持を行う。
/// </summary>

public class AbstractEnemyBase : MonoBehaviour
{
    /// <summary>
    /// Free per-enemy parameters; initAbs copies _C_OPT1.._C_OPT3 into opt1..opt3 and _C_OPTS1 into
    /// opts1.
    /// </summary>
    public float             opt1;                      // 引数とか
	public float             opt2;                      // 引数とか
	public float             opt3;                      // 引数とか
	public string            opts1 = string.Empty;      // 引数とか
	public string            opts2 = string.Empty;      // 引数とか



	/// <summary>
	/// Lowered by hit, and bomb runs once it is at or below zero; for bosses it also feeds the
	/// gauge each frame through vitalGuageUpdate.
	/// </summary>
	public float             enemyVital       = 0;       //このオブジェクトの耐久力
	/// <summary>
	/// Stored in radians because initAbs converts the degree argument and move passes it straight
	/// to Cos and Sin.
	/// </summary>
	public float             enemyRadian      = 0;       //このオブジェクトの角度（ラジアン）
	public float             enemySpeed       = 0;       //このオブジェクトの速度
	/// <summary>
	/// Counts every OnTriggerStay2D frame against a blast and is never reset, so the four-frame
	/// rhythm carries over from one contact to the next.
	/// </summary>
	private int              eyonicBlastHitCount = 0;    // エイオン砲の判定をするカウンター

    public GameObject        enemySpriteObject;          //このオブジェクトの有するSPRITE
	/// <summary>
	/// Subclass Update subtracts this from y before computing sortingOrder, which moves the point
	/// where this enemy swaps draw order with others.
	/// </summary>
	public float             sortingOrderOffset;         //ソートオーダー時の+-加算オフセット
	
    /// <summary>
    /// Compared against the KIND_* constants to choose the death sound in bomb, the phase change in
    /// bombBoss and whether the boss gauge exists.
    /// </summary>
    public int               intEnemyKind     = 0;       //敵のタイプ（０，ザコ　１，中ボス　２，ボス）
    private const int        EYONIC_BLAST_HIT_INTERVAL = 4 ;    // エイオン砲の衝突判定のインターバルフレーム。このフレームに一度判定する

    /// <summary>
    /// Method name that bomb invokes through SendMessage once the death bookkeeping is done; the
    /// boss subclasses each define DeadActionExec.
    /// </summary>
    public string strDeadActionNameExec = "DeadActionExec";

    //--------------------------------------------------------------
    public const int KIND_ZAKO        = 0;              //敵の種類を定義
	public const int KIND_MIDDLE      = 1;              //中ボス
    public const int KIND_BOSS        = 2;              //ボス

    //--------------------------------------------------------------
	//シーンマネージャー
	public GM        rGM;
    /// <summary>
    /// Created by makeBossVitalGuage, which initAbs calls only for KIND_BOSS, so other kinds leave
    /// it unset.
    /// </summary>
    public GameObject rBossVital;
	public StageController rSC;
    //--------------------------------------------------------------


    //-------------------------------------------
    //          ボスのゴシップを出す
    //-------------------------------------------
	public void dropBossGossip(int _bossGossipId)
	{
        // A saved value of 1 or more for the key "GossipNew" plus the id drops a power item;
        // anything lower drops the gossip item. For id 1031 the key is "GossipNew1031".
        if( SingletonMonoBehaviour<SaveManager>.Instance.loadInt("GossipNew" + _bossGossipId,false)  >= 1  ){

            // The item lives on its own new GameObject, and init receives this enemy's object.
            GameObject item = new GameObject();
            item.AddComponent<ITEM_Power>().init(gameObject);
           
            Debug.Log("dropBossGossip ITEM :" + _bossGossipId );
        }else{

            GameObject item = new GameObject();
            item.AddComponent<ITEM_Gossip>().init(gameObject, _bossGossipId.ToString());
            Debug.Log("dropBossGossip GOSSIP :" + _bossGossipId);
        }
     
	}


    //-------------------------------------------
    //          ゲージ更新
    //-------------------------------------------
    public void vitalGuageUpdate()
    {
		// Only bosses have a gauge, so the other kinds skip the update.
		if( intEnemyKind == KIND_BOSS){
         rBossVital.GetComponent<GuageResource>().guageNow = enemyVital;
		}
    }

    //-------------------------------------------
    //          ボスのバイタルゲージの生成
    //-------------------------------------------
    public void makeBossVitalGuage(float offsetX , float offsetY)
    {
       rBossVital = new GameObject();
       rBossVital.AddComponent<GuageResource>().init("goBossVital","Images/panel_wbar_red","Images/panel_wbar_base",0,0,0,0.2f,100,100);
       rBossVital.AddComponent(typeof(PlusMoveSlide));
	   // Parenting makes the gauge move with the boss.
	   rBossVital.transform.parent = gameObject.transform;
	   
	}

    //-------------------------------------------
	//         当たり判定　すべてのタイプのショットがここに来る
	//-------------------------------------------
 	private void OnTriggerEnter2D(Collider2D collision)
    {
        // The shot type is picked by component; a collider with neither Q6Shot nor Q6Wave does
        // nothing here.
        if( collision.gameObject.GetComponent<Q6Shot>() != null ){
        //-----------------------
        //      通常ショット
        //-----------------------
            OnTriggerEnter2D_for_Q6Shot(collision);
        }else if( collision.gameObject.GetComponent<Q6Wave>() != null  ){
        //-----------------------
        //      ウェーブショット
        //-----------------------
            OnTriggerEnter2D_for_Q6Wave(collision);
        }

    }

    //-------------------------------------------
	//         通常ショット
	//-------------------------------------------
    private void OnTriggerEnter2D_for_Q6Shot(Collider2D collision)
    {
        Q6Shot tmpQ6 = collision.gameObject.GetComponent<Q6Shot>();
		// The shot's hitCount goes up before its power is applied and before the shot is
		// destroyed, so a normal shot deals damage once.
		tmpQ6.hitCount++;
        hit( tmpQ6.shotPower );
        UnityEngine.Object.Destroy(collision.gameObject);
    }

    //-------------------------------------------
	//         ウェーブ
	//-------------------------------------------
    private void OnTriggerEnter2D_for_Q6Wave(Collider2D collision)
    {
        Q6Wave tmpQ6 = collision.gameObject.GetComponent<Q6Wave>();
		tmpQ6.hitCount++;
        // The wave is not destroyed, so it can go on to hit other enemies; Enter fires only once
        // for each overlap.
        hit( tmpQ6.shotPower );
    }

    //-------------------------------------------
	//         当たり判定。繰り返し判定を行う必要があるエイオン撃用ののメソッド
	//-------------------------------------------
    private void OnTriggerStay2D(Collider2D collision)
    {
        // ------ エイオン用
            if( collision.gameObject.tag == "tagQ6SHOT" && collision.gameObject.GetComponent<EyeonicBlastStg>() != null ){
                // Stay fires on every physics step while the objects overlap, which is why the
                // blast gets its own throttled path.
                OnTriggerStay2D_for_Blast( collision );
        }
    }

    //-------------------------------------------
	//          エイオン砲。4 回に 1 回だけ判定するようにする
    //              大幅に判定回数を減らすことができる。
	//-------------------------------------------
    private void OnTriggerStay2D_for_Blast(Collider2D collision)
    {
        eyonicBlastHitCount ++;

        // Counts 4, 8, 12 and so on deal damage, and counts 1 to 3 do not, so a steady overlap
        // applies shotPower on every fourth frame.
        if(  eyonicBlastHitCount % EYONIC_BLAST_HIT_INTERVAL == 0  ) {  //4回毎に判定
            // Damage is taken only while the blast object's position is lower than the enemy's.
            if( collision.gameObject.transform.position.y < this.gameObject.transform.position.y ) {
             hit( collision.gameObject.GetComponent<EyeonicBlastStg>().shotPower );     //当たったら被験体の威力に則って敵にダメージを与えr
             GameObject item = new GameObject();
             // Each damaging tick also spawns an explosion effect at the enemy.
             item.AddComponent<BombController>().init(this.gameObject.transform.position,1,0f,0f);
            }
        }


    }

    //-------------------------------------------

    const float EYONIC_GUAGE_PLUS = 1f;     // エイオン用メーター加算数

    //-------------------------------------------
    //          初期化
    //-------------------------------------------
	public void initAbs(string _C_OBJNAME , int _C_BOSS , string _C_IMG_PATH , float _C_PX1 , float _C_PX2 , float _C_PY1 , float _C_PY2 , float _C_PZ1 , float _C_PZ2 , float _C_SX , float _C_SY , float _C_SZ , float _C_ROTATE_Y , float _C_RADIUS , float _C_GRAVITY , float _C_VITAL,float _C_ANG360, float _C_SPEED , float _C_SORTING_ORDER_OFFSET,  float _C_OPT1 , float _C_OPT2 , float _C_OPT3
        , string _C_OPTS1
    )
    {
        // Lookup by name, so the scene must contain goGM and goStageController before any enemy is
        // initialized.
        rGM = GameObject.Find("goGM").GetComponent<GM>();
        rSC = GameObject.Find("goStageController").GetComponent<StageController>();

        this.gameObject.tag = "tagEnemy";
        this.name = _C_OBJNAME;
        enemyVital = _C_VITAL;

        // Mid-boss and boss vital grows 10% for each stage cleared across loops, three stages a
        // loop. For loop 2, stage 3: loop_id = 3 + 3 - 1 = 5, so vital × 1.5. For loop 1, stage 1:
        // loop_id = 0 and vital stays the same.
        if(_C_BOSS == KIND_BOSS || _C_BOSS == KIND_MIDDLE ){
            int loop_id = (rSC.loop - 1)*3 + rSC.stage -1;
            enemyVital = enemyVital * (1+loop_id*0.1f);
        }

        enemyRadian = _C_ANG360 * Mathf.Deg2Rad;
        enemySpeed = _C_SPEED;

        opt1 = _C_OPT1;
        opt2 = _C_OPT2;
        opt3 = _C_OPT3;
        opts1 = _C_OPTS1;

        // Each axis is a random float between its two bounds; equal bounds, as GoldBullion passes,
        // give a fixed position.
        this.gameObject.transform.position = new Vector3( UnityEngine.Random.Range( _C_PX1,_C_PX2) , UnityEngine.Random.Range( _C_PY1,_C_PY2) , UnityEngine.Random.Range( _C_PZ1, _C_PZ2) );
        Vector3 tmpScale = new Vector3( _C_SX,_C_SY,_C_SZ );
        this.gameObject.transform.localScale = tmpScale;

        // Runs after the parent's scale is set; the child's localScale of 1 then takes the
        // parent's scale.
        initChild( _C_IMG_PATH , tmpScale , _C_ROTATE_Y );
        //---------- 非表示アイテムの場合(_C_RADIUS==0)、当たり判定を付けないし、上下の配置の判定もしない -------------
        if(  _C_RADIUS != 0 ) {
            if (this.gameObject.GetComponent<CircleCollider2D>() == null){
                this.gameObject.AddComponent(typeof(CircleCollider2D));
            }
                this.gameObject.GetComponent<CircleCollider2D>().radius  = _C_RADIUS;
                this.gameObject.GetComponent<CircleCollider2D>().center  = new Vector2(  0,  0);    
                // Trigger mode makes contacts arrive as OnTriggerEnter2D/Stay2D calls instead of
                // physical pushes.
                this.gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
             if (this.gameObject.GetComponent<Rigidbody2D>() == null){
                this.gameObject.AddComponent(typeof(Rigidbody2D));
            }
                this.gameObject.GetComponent<Rigidbody2D>().gravityScale = _C_GRAVITY;
                // A Rigidbody2D is needed for 2D trigger events to fire; kinematic keeps physics
                // from moving the enemy, so only transform code moves it.
                this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
                this.gameObject.layer = (int)GameLib.LAYERS.Enemy;
            }else{
			    this.gameObject.layer = 8;
            }
         
        sortingOrderOffset = _C_SORTING_ORDER_OFFSET;

        // Set after the vital scaling above, which reads _C_BOSS directly.
        intEnemyKind = _C_BOSS;

        if( intEnemyKind == KIND_BOSS){
            //------------------
            //      バイタルゲージ
            //------------------
            makeBossVitalGuage( 0,0 );
            // The gauge sits 1.3 units below the boss, and max, size and now are all set to the
            // scaled vital so it starts full.
            rBossVital.transform.position = new Vector3( this.gameObject.transform.position.x , this.gameObject.transform.position.y - 1.3f , 0);
            rBossVital.transform.localScale = new Vector3(1f,1f,0);
            rBossVital.GetComponent<GuageResource>().guageMax = enemyVital;
            rBossVital.GetComponent<GuageResource>().guageSize = enemyVital;
            rBossVital.GetComponent<GuageResource>().guageNow = enemyVital;
        }
    }

    //-------------------------------------------
	//          エネミーセット用子供の作成
	//-------------------------------------------
	public void initChild(string _C_IMG_PATH , Vector3 tmpScale , float _C_ROTATE_Y)
	{
        // A new sprite child is made on every call and parented to the enemy.
        enemySpriteObject = new GameObject();
        enemySpriteObject.name = "enemySpriteObject";
        enemySpriteObject.transform.parent = gameObject.transform;
        if (enemySpriteObject.GetComponent<SpriteRenderer>() == null){
            enemySpriteObject.AddComponent(typeof(SpriteRenderer));
        }
		
		enemySpriteObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader ( _C_IMG_PATH );
        enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingLayerName = "Charactor";
        // The order of 0 is only the starting value; the boss Update methods overwrite it every
        // frame.
        enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = 0; 
        enemySpriteObject.transform.position = gameObject.transform.position;

        enemySpriteObject.transform.localScale = Vector3.one;
		// The rotation is about Y, so 180 shows the sprite mirrored.
		enemySpriteObject.transform.Rotate(new Vector3( 0  , _C_ROTATE_Y , 0));
        
		// hit relies on this ShakerChild for its flash.
		if(enemySpriteObject.GetComponent<ShakerChild>() == null){
            enemySpriteObject.AddComponent(typeof(ShakerChild));
        }
       
	}

    //-------------------------------------------
	//          敵の移動
	//-------------------------------------------
	public virtual void move()
	{
		// Moves enemySpeed units along enemyRadian per call: a radian of 0 moves +x, and π/2 moves
		// +y.
		transform.AddLocalPositionX(Mathf.Cos(enemyRadian)*enemySpeed);
		transform.AddLocalPositionY(Mathf.Sin(enemyRadian)*enemySpeed);
    }

    //-------------------------------------------
	//          敵に当たり判定があった時に撃たれる処理
	//-------------------------------------------
	public void hit( float shotPower )
    {
		    enemySpriteObject.GetComponent<ShakerChild>().shakeInitNormal();
		    // Tints the sprite reddish as hit feedback.
		    enemySpriteObject.GetComponent<ShakerChild>().shake( new Color( 1.0f,0.5f , 0.5f , 1.0f ) , true );

        // Vital is not floored, so it can go below zero.
        enemyVital = enemyVital - shotPower;

        if( enemyVital <= 0 )
        {
            bomb();
        }else{

			// The plain hit sound plays only when the enemy survives; bomb plays its own sound.
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_doka3", false);
		}
    }

    //-------------------------------------------
    //          敵の撃沈
    //-------------------------------------------
    public void bomb()
    {

        // Turning off the collider stops further trigger callbacks, so later shots cannot call hit
        // and bomb again.
        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;     //------- 撃沈後は当たり判定を無効にする

        
        switch(intEnemyKind){
            // The sound follows the kind: one for mid-boss, one for boss, and a default for every
            // other value.
            case KIND_MIDDLE: SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_pirohashi_gekido", false); break;
            case KIND_BOSS: SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_pirohashi_gekido_2", false); break;
            default: SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_doka", false); break;
        }
     

        // Each kill adds 1 to the gauge on the scene object goEyeonicForce, capped at 100.
        GameObject goEyeonicForce = GameObject.Find("goEyeonicForce");
        GuageResource eyeonicGuage = goEyeonicForce.GetComponent<GuageResource>();

        eyeonicGuage.guageNow ++;

        if(eyeonicGuage.guageNow > 100f ){
           eyeonicGuage.guageNow = 100f;
        }

        // Runs before the death handler, which destroys this object.
        bombBoss();

        // SendMessage calls the named method on every component of this GameObject, so the
        // subclass handler runs.
        gameObject.SendMessage(strDeadActionNameExec);
    }

    //-------------------------------------------
    //          撃沈時の追加処理
    //-------------------------------------------
    public void bombBoss()
    {
        GameObject goSC = GameObject.Find ("goStageController");
       // Without a StageController the phase stays as it is.
       if( goSC != null ){
        if(intEnemyKind == KIND_MIDDLE ){
			// Mid-boss death switches to the second-half demo, boss death switches to the
			// stage-clear demo, and sinkou restarts from 0 in both cases.
			goSC.GetComponent<StageController>().fase  = StageController.FASE_HARF_SECOND_DEMO;
			goSC.GetComponent<StageController>().sinkou = 0;
        }
        if(intEnemyKind == KIND_BOSS ){
			goSC.GetComponent<StageController>().fase  = StageController.FASE_STAGE_CLEAR_DEMO;
			goSC.GetComponent<StageController>().sinkou = 0;
        }
      }
				
    }
    
    //-------------------------------------------
    //          相手を向くためのオーバーロードメソッド多数
    //-------------------------------------------
    public float GetAimRad()
    {
		return GetAimRad( gameObject.transform.position);
    }
	public float GetAimRad( Vector3 _pos)
	{
		// The aim target is the object named goSideFlicker.
		GameObject objAimTarget   = GameObject.Find ("goSideFlicker");
		
		float dx = objAimTarget.transform.position.x - _pos.x;  
		float dy = objAimTarget.transform.position.y - _pos.y;  
		// Atan2 gives radians in -π..π, with 0 pointing along +x. A target 3 units straight below
		// gives dx 0, dy -3, so -π/2 (-90°).
		return Mathf.Atan2(dy, dx);
	}
	public float GetAim360( )
    {
		// Same aim as GetAimRad, given in degrees for shot init calls.
		return GetAimRad( gameObject.transform.position) * Mathf.Rad2Deg;
    }
    public float GetAim360( Vector3 _pos)
    {
		return GetAimRad(_pos) * Mathf.Rad2Deg;
    }
}
