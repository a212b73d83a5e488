/*
 * Enemy behaviours built on AbstractEnemyBase, all following one pattern. Each Update returns at
 * once while rGM.gamePause is set, re-sorts the sprite by height and then moves or fires; most
 * keep a per-object frame counter and act on its multiples, and nothing is scaled by time. A
 * spawner calls initAbs and then init, as makeMib shows. Bullets are EnemyShot1 or EnemyShot2 on
 * fresh GameObjects. DeadActionExec spawns a coin object and a bomb object at the current
 * position, then destroys the enemy. Helicopter, MibLimousine and UFO also call bombBoss from
 * OnDestroy.
 */
using UnityEngine;





public class Helicopter: AbstractEnemyBase 
{
	public const string CLASS_NAME = "Helicopter";
	const int SHOT_ANGLE = 4;

	int moveCount;


	const int SCORE = 0;

	Vector3 shotPos;
	float spdEscapeAdd = 0.003f;
	float spdEscapeNow;

	GameObject goPlayer;

	void Update () 
	{
		if(rGM.gamePause) return;


		// Lower enemies draw in front, because the order is -(y - sortingOrderOffset) * 100,
		// truncated. With an offset of 0, y 1.5 gives -150 and y -2 gives 200. Every class below
		// repeats this line.
		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		moveCount ++;

		move();
		imgChange();


		AxisAdjustment();

		//いなくなる
		if(moveCount > 2500){
			// From frame 2501 the step grows by 0.003 each frame (0.003, 0.006, ...), so the first
			// 100 frames add about 15.15 to y.
			spdEscapeNow += spdEscapeAdd;
			gameObject.transform.AddLocalPositionY(spdEscapeNow);
		}
		//ヘリ音
		if(moveCount %15 ==0) AudioManager.Instance.PlaySE("KOUKAON_LAB_helicopter-landing1_2" );
	}


	/// <summary>
	/// This runs on any destruction, including the Destroy at the end of DeadActionExec, so
	/// bombBoss follows every removal of this object.
	/// </summary>
	void OnDestroy()
	{
		bombBoss();
	}

	//移動軸補正
	public void AxisAdjustment()
	{
		// The angle from GetAim360 is compared in degrees. On every 5th frame a shot fires only
		// while the angle lies within 4 degrees of -60 (spawned 0.7 to the right) or of -120
		// (spawned 0.7 to the left), both 0.9 below. The shot flies along that same angle at 0.2
		// per frame.
		float targetAim360 = GetAim360();

		//自機をめがけて
		if(moveCount % 5 ==0){
			if(targetAim360 > -64 && targetAim360 < -56 )
			{
				GameObject obj = new GameObject();
				Vector3 pos = new Vector3(gameObject.transform.position.x + 0.7f,gameObject.transform.position.y -0.9f ,gameObject.transform.position.z);
				obj.AddComponent<EnemyShot1>().init(pos,0.2f,1f,targetAim360);
			}

			if(targetAim360 > -124 && targetAim360 < -116 )
			{

				GameObject obj = new GameObject();
				Vector3 pos = new Vector3(gameObject.transform.position.x - 0.7f, gameObject.transform.position.y -0.9f,gameObject.transform.position.z);
				obj.AddComponent<EnemyShot1>().init(pos,0.2f,1f,targetAim360);
			}
		}
	}



	/// <summary>
	/// Each frame adds 0.074*cos(n*0.02) to x and 0.0444*sin(n*0.02) to y. These steps sum to an
	/// ellipse reaching about ±3.7 in x and ±2.22 in y around its centre, with one lap every
	/// 2π/0.02 ≈ 314 frames.
	/// </summary>
	override public void move()
	{
		float sin_angle = 0.02f;

		float sin_width = 3.7f;	//横行

		float sin_ratio = 0.6f;	//縦幅


		gameObject.transform.position = new Vector3(gameObject.transform.position.x + Mathf.Cos(moveCount * sin_angle ) * sin_width * sin_angle ,
		                                            gameObject.transform.position.y + Mathf.Sin(moveCount * sin_angle ) * sin_width * sin_angle * sin_ratio ,0);

	}


	/// <summary>
	/// Uses stg_helicopter while the helicopter is left of the player and stg_helicopter2
	/// otherwise, including equal x. The name check avoids reloading the sprite every frame.
	/// goPlayer is set in init, so init must run before the first Update.
	/// </summary>
	public void imgChange()
	{
		SpriteRenderer spriteRenderer =  gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.GetComponent<SpriteRenderer>();


		if(gameObject.transform.position.x < goPlayer.transform.position.x)
		{
			if(spriteRenderer.sprite.name != "stg_helicopter")
			{
				spriteRenderer.sprite = OtherManager.Instance.SpriteLoader("Images/stg/stg_helicopter");
			}

		}
		else
		{
			if(spriteRenderer.sprite.name != "stg_helicopter2")
			{
				spriteRenderer.sprite = OtherManager.Instance.SpriteLoader("Images/stg/stg_helicopter2");

			}
		}


	}

	/// <summary>
	/// Passes PlusMoveSlide the current x, the current y shifted by opt1, and opt2.
	/// </summary>
	public void init()
	{
		gameObject.AddComponent<PlusMoveSlide>().initMoveUpDown(gameObject.transform.position.x,gameObject.transform.position.y + opt1 ,opt2) ;

		goPlayer = GameObject.Find ("goSideFlicker");

	}

	public void DeadActionExec()
	{

		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goheliobj = new GameObject();
		ITEM_CoinController coinController = goheliobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.65f,0.65f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 7, 1.0f,1.0f);


		//消去
		Destroy(gameObject);
	}




}
public class HumanGreen: AbstractEnemyBase 
{
	public const string CLASS_NAME = "HumanGreen";


	/// <summary>
	/// SCORE is a public field rather than a const, so a serialized or outside value can replace
	/// 20. It is handed to the coin controller on death.
	/// </summary>
	public int SCORE = 20;

	void Update () 
	{
		if(rGM.gamePause) return;


		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		move();


	}
	public void init()
	{

	}

	public void DeadActionExec()
	{




		//声
		bombVoiceOldAge();

		//爆破ｺｰﾙ
		var goCoinobj = new GameObject();
		ITEM_CoinController coinController = goCoinobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE,0,0);


		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1,0,0);


		//消去
		Destroy(gameObject);
	}

	public void bombVoiceOldAge()
	{

		string[] CodeVoiceOldAgeArray =
		{
			VoiceCode.	sys4002,
			VoiceCode.	sys4004,
			VoiceCode.	sys4005,
			VoiceCode.	sys4008,
			VoiceCode.	sys4009,
			VoiceCode.	sys4019,
			VoiceCode.	sys4020
		};

		// Random.Range with ints excludes its maximum. GetUpperBound(0)+1 equals the length, 7, so
		// indices 0 to 6 each have an equal chance.
		AudioManager.Instance.PlayVoiceEnemy(CodeVoiceOldAgeArray[Random.Range(0,CodeVoiceOldAgeArray.GetUpperBound(0) +1)] ,false);
	}
	
	
}
public class HumanNormal: AbstractEnemyBase 
{
	public const string CLASS_NAME = "HumanNormal";
	public const float ENEMY_VITAL = 4;

	public int SCORE = 1;

	void Update () 
	{
		if(rGM.gamePause) return;


		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;
		// All movement comes from the base move; this class keeps no counter or timing of its own.
		move();

	}
	public void init()
	{

	}

	public void DeadActionExec()
	{


		//爆破ｺｰﾙ
		var goCoinobj = new GameObject();
		ITEM_CoinController coinController = goCoinobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE,0,0);


		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1,0,0);


		//消去
		Destroy(gameObject);
	}
}
public class HumanRed: AbstractEnemyBase 
{
	public const string CLASS_NAME = "HumanRed";

	public const float ENEMY_VITAL = 1;


	public int SCORE = 3;
	
	void Update () 
	{
		if(rGM.gamePause) return;


		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		move();
	}
	public void init()
	{

	}

	public void DeadActionExec()
	{

		//声
		bombVoiceGirl();

		// The switcher receives this object while it still exists; Unity defers the Destroy
		// further down to the end of the frame.
		var goSwitcher = new GameObject();
		ITEM_SWITCHER switcher = goSwitcher.AddComponent<ITEM_SWITCHER>();
		switcher.switchItemAppearance(gameObject);

		//爆破ｺｰﾙ
		var goCoinobj = new GameObject();
		ITEM_CoinController coinController = goCoinobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE,0,0);
		

		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1,0,0);
		

		//消去
		Destroy(gameObject);
	}

	public void bombVoiceGirl()
	{

		string[] CodeVoiceGirlArray =
		{
			VoiceCode.	sys5001,
			VoiceCode.  sys5002,
			VoiceCode.  sys5003,
			VoiceCode.  sys5004,
			VoiceCode.  sys5005,
			VoiceCode.  sys5006,
			VoiceCode.  sys5007,
			VoiceCode.  sys5008,
			VoiceCode.  sys5009,
			VoiceCode.  sys5010,
			VoiceCode.  sys5011,
			VoiceCode.  sys5012,
			VoiceCode.  sys5014,
			VoiceCode.  sys5015,
			VoiceCode.  sys5016,
			VoiceCode.  sys5017,
			VoiceCode.  sys5018,
			VoiceCode.  sys5019
		};

		// The same pick as in HumanGreen, over 18 entries, so indices 0 to 17.
		AudioManager.Instance.PlayVoiceEnemy(CodeVoiceGirlArray[Random.Range(0,CodeVoiceGirlArray.GetUpperBound(0) +1)],false );
	}
}
public class MibBazooka : AbstractEnemyBase 
{
	public const string CLASS_NAME = "MibBazooka";
	public const float ENEMY_VITAL = 40;

	int moveCount;
	/// <summary>
	/// shotInterval is a float, so moveCount % shotInterval is a float modulo, which is exact for
	/// whole counts in this range.
	/// </summary>
	float shotInterval = 200;
	float spdAdd = 0.003f;
	float spdNow;
	const int SCORE = 0;

	void Update () 
	{
		if(rGM.gamePause) return;

		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		moveCount ++;


		// Moves land on frames 200, 400, ... and shots on 100, 300, ..., so the enemy alternates
		// between moving and firing every 100 frames.
		if(moveCount % shotInterval ==0)
		{
			move();
		}


		if(moveCount % shotInterval == (int)(shotInterval /2) )
		{
			makeShot();
		}

		if(moveCount > 1500)
		{
			spdNow += spdAdd;
			gameObject.transform.AddLocalPositionY(spdNow);
		}
	}

	/// <summary>
	/// This needs the PlusMoveSlide added in init, since GetComponent returns null without it. The
	/// new target x is random in -2 to 2, with y unchanged and 0.01 passed on.
	/// </summary>
	override public void move()
	{
		//範囲内でランダム移動
		gameObject.GetComponent<PlusMoveSlide>().initMoveUpDown(Random.Range(-2.0f,2.0f) ,gameObject.transform.position.y,0.01f) ;
	}

	/// <summary>
	/// Fires six EnemyShot1 from the enemy's position, each with a speed of 0.05 to 0.09 and an
	/// angle of 255 to 285 degrees. This makes a downward fan, since 270 points straight down.
	/// </summary>
	public void makeShot()
	{

		for(var i = 0;i < 6;i++)
		{

			GameObject obj = new GameObject();
			obj.AddComponent<EnemyShot1>().init(gameObject.transform.position,Random.Range(0.05f,0.09f),1f,270 + Random.Range(-15.0f,15.0f ));
		}
	}
	
	public void init()
	{
		gameObject.AddComponent<PlusMoveSlide>().initMoveUpDown(gameObject.transform.position.x, gameObject.transform.position.y + opt1 ,opt2) ;
	
	}

	public void DeadActionExec()
	{

		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goCoin = new GameObject();
		ITEM_CoinController coinController = goCoin.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.3f,0.3f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1);


		//消去
		Destroy(gameObject);
	}
}
public class MibLimousine: AbstractEnemyBase 
{
	public const string CLASS_NAME = "MibLimousine";
	

	const int SCORE = 0;

	int moveCount;

	int intDir;
	float moveSpd;

	void Update () 
	{
		if(rGM.gamePause) return;




		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		moveCount ++;
		
		move();
	}
	
	
	void OnDestroy()
	{
		bombBoss();
	}
	




	override public void move()
	{
		float dist = 0.8f;
		float distY = 1.4f;
		float distY_addRange_min = -1;
		float distY_addRange_max = -1;

		// Halfway between moves (frames 150, 450, ...) riflemen spawn. Loop 1 gives one at (0,
		// -0.8), since -(1.4/2) - 0.1 = -0.8. Other loops give two at (±0.8, -0.7) with counters
		// preset to 30 and 60, so their first shots come 70 and 40 frames later instead of 100.
		if(moveCount %300 ==150)
		{

			switch(rSC.loop)
			{
			case 1:

				makeMib(0,(-1 * (distY / 2)) - 0.1f ,0);
				break;
			default:
				makeMib(dist,(-1 * (distY / 2)) ,30);
				makeMib(-1 * dist,(-1*(distY / 2)) ,60);
				break;
			}

		}

		// Every 300 frames the car plays its sound and retargets to the mirrored x.
		// distY_addRange_min and distY_addRange_max are both -1, so the target y is always the
		// base y less 1. The base y is reset to 3 when the current y is below 2 (loop 1 or less)
		// or below 1 (later loops). On loop 1, a current y of 3 gives 2, 2 gives 1, and 1 gives 2.
		if(moveCount % 300 ==0)
		{
			AudioManager.Instance.PlaySE(SECode.maoudamashii_se_car02 );

			float tPos = gameObject.transform.position.y;

			//1面は三体出現しない
			if(rSC.loop <=1)
			{
				if(tPos < 2) tPos = 3;
			}
			else
			{
				if(tPos < 1) tPos =3;
			}
			gameObject.GetComponent<PlusMoveSlide>().initMoveUpDown(-1 * gameObject.transform.position.x ,tPos + Random.Range(distY_addRange_min,distY_addRange_max),moveSpd) ;


		}
	}

	/// <summary>
	/// Creates the rifleman offset from this car's position by _x and _y, then calls init.
	/// moveCount is written last to shift when the rifleman first fires, since MibRifle fires on
	/// multiples of 100.
	/// </summary>
	public void makeMib(float _x,float _y,int _moveCount)
	{
		GameObject obj = new GameObject();
		obj.AddComponent<MibRifle>().initAbs("goMibRifle"
		                                     ,KIND_ZAKO
		                                     ,"Images/stg/stg_MibRifle"
		                                     ,gameObject.transform.position.x + _x,gameObject.transform.position.x + _x
		                                     ,gameObject.transform.position.y + _y,gameObject.transform.position.y + _y
		                                     
		                                     ,0,0,
		                                     1f,1f,0,0,0.5f,0,MibRifle.ENEMY_VITAL,0f,0,0,-0.3f,0.01f,0
		                                     ,"");
		obj.GetComponent<MibRifle>().init();
		obj.GetComponent<MibRifle>().moveCount = _moveCount;
	}

	public void makeRiot(float _x,float _y,int _moveCount)
	{
		GameObject obj = new GameObject();
		obj.AddComponent<RiotPolice>().initAbs("goRiotPolice"
		                                       ,KIND_ZAKO
		                                       ,"Images/stg/stg_RiotPolice"
		                                       ,gameObject.transform.position.x + _x,gameObject.transform.position.x + _x
		                                       ,gameObject.transform.position.y + _y,gameObject.transform.position.y + _y
		                                       
		                                       ,0,0,
		                                       1f,1f,0,0,0.5f,0,RiotPolice.ENEMY_VITAL,0f,0,0,-0.3f,0.01f,0
		                                       ,"");
		obj.GetComponent<RiotPolice>().init();


	}
	
	/// <summary>
	/// When opt1 is 0, intDir is -1 or +1 at random, because Random.Range(0,2) yields 0 or 1. Any
	/// other opt1 is truncated, so 1.7 gives 1. The first target x is x - opt2*intDir: x 3, opt2 3
	/// and intDir 1 give 0. opt3 becomes the speed of every later slide.
	/// </summary>
	public void init()
	{
		if(opt1 == 0){
			intDir = -1 + Random.Range(0,2) * 2;
		}
		else
		{
			intDir = (int)opt1;
		}
		moveSpd = opt3;

		gameObject.AddComponent<PlusMoveSlide>().initMoveUpDown(gameObject.transform.position.x - (opt2 * intDir),gameObject.transform.position.y,moveSpd) ;
		AudioManager.Instance.PlaySE(SECode.maoudamashii_se_car02 );
	
	}

	public void DeadActionExec()
	{

		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goMibLimousineobj = new GameObject();
		ITEM_CoinController coinController = goMibLimousineobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.65f,0.65f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 7, 1.0f,1.0f);


		//消去
		Destroy(gameObject);
	}
}



public class MibRifle : AbstractEnemyBase 
{
	public const string CLASS_NAME = "MibRifle";
	public const float ENEMY_VITAL = 15;

	/// <summary>
	/// moveCount is public so MibLimousine can preset it and delay the first shot.
	/// </summary>
	public int moveCount;

	float shotAim360;
	Vector3 shotPos;

	const int SCORE = 0;
	float spdAdd = 0.003f;
	float spdNow;

	void Update () 
	{
		if(rGM.gamePause) return;

		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		moveCount ++;

		// Both blocks share one condition: the first stores the position and aim, and the second
		// fires along them, every 100 frames from frame 100.
		if(moveCount >= 100 && moveCount % 100 == 0)
		{
			shotPos = gameObject.transform.position;
			shotAim360 = GetAim360();



		}

		if(moveCount >= 100 && moveCount % 100 == 0)
		{
			GameObject obj = new GameObject();
			obj.AddComponent<EnemyShot1>().init(shotPos,0.1f,1f,shotAim360);
		}

		if(moveCount > 500)
		{
			spdNow += spdAdd;
			gameObject.transform.AddLocalPositionY(spdNow);
		}
	}

	public void init()
	{
		
		gameObject.AddComponent<PlusMoveSlide>().initMoveUpDown(gameObject.transform.position.x, gameObject.transform.position.y + opt1 ,opt2) ;
		
	}

	public void DeadActionExec()
	{
		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goItemobj = new GameObject();
		ITEM_CoinController coinController = goItemobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.3f,0.3f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1);


		//消去
		Destroy(gameObject);
	}



}
public class RiotPolice : AbstractEnemyBase 
{
	public const string CLASS_NAME = "RiotPolice";
	public const float ENEMY_VITAL = 120;

	Vector3 shotPos;

	const int SCORE = 0;

	const float SPD = -0.005f;
	float spdAdd = SPD;

	void Update () 
	{
		if(rGM.gamePause) return;

		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		// spdAdd stays at -0.005, so y drops by a constant 0.005 each frame, alongside the
		// PlusMoveSlide set up in init.
		gameObject.transform.AddLocalPositionY(spdAdd);


	}

	public void init()
	{
		gameObject.AddComponent<PlusMoveSlide>()
			.initMoveUpDown(gameObject.transform.position.x
			                ,gameObject.transform.position.y + opt1 
			                ,opt2);
	
	}

	public void DeadActionExec()
	{
		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);
		//爆破ｺｰﾙ
		var goItemobj = new GameObject();
		ITEM_CoinController coinController = goItemobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.3f,0.3f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1);


		//消去
		Destroy(gameObject);
	}



}


public class UFO : AbstractEnemyBase 
{
	
	public const string CLASS_NAME = "UFO";

	int SHOT_INTERVAL_MIN = 40;

	const int SCORE = 0;




	/// <summary>
	/// moveCount is a float, so moveCount / 10 in move is real division and % in Update is a float
	/// modulo.
	/// </summary>
	float moveCount;

	float appereScale;

	//スピード増分
	float spdAdd = -0.002f;
	float spdNow;

	int shotInterval;

	void Update () 
	{
		if(rGM.gamePause) return;

		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;

		moveCount ++;

		// Shot pairs start only once the counter reaches shotInterval. With 100, pair B (260 and
		// 300 degrees) fires at frames 100, 200, ... and pair A (240 and 280) at 150, 250, ....
		// shotInterval / 2 is integer division, so 55 gives 27.
		if(moveCount >= shotInterval && moveCount % shotInterval ==shotInterval / 2)
		{
			makeShotA();
		}


		if(moveCount >= shotInterval && moveCount % shotInterval ==0)
		{
			makeShotB();
		}

		appereScaleAjast();

		move();


		if(moveCount > 1500)
		{
			// spdAdd is negative, so after frame 1500 the y step becomes -0.002, -0.004, ... and
			// the UFO speeds up downward.
			spdNow += spdAdd;
			gameObject.transform.AddLocalPositionY(spdNow);
		}
			
	}
	
	void OnDestroy()
	{
		bombBoss();
	}


	/// <summary>
	/// Each frame x changes by 0.05*cos(n/10), a sway of about ±0.5 that repeats every 63 frames. y
	/// changes by cos(0.15n)*0.05/3, a sway of about ±0.11.
	/// </summary>
	override public void move()
	{
		float spdMulti = 0.05f;
		float range = 0.05f;
		
		
		gameObject.transform.position = new Vector3(gameObject.transform.position.x + Mathf.Cos(moveCount / 10) * spdMulti ,
		                                            gameObject.transform.position.y + Mathf.Cos(moveCount / 10  * 1.5f) * range / 3 ,0);
		
	}

	/// <summary>
	/// The x scale grows by 0.07 per frame while the y scale is 2 minus it, so the first frame
	/// shows (0.07, 1.93). Frame 15 reaches about (1.05, 0.95), and the next frame clamps both to
	/// 1.
	/// </summary>
	void appereScaleAjast()
	{
		if(appereScale < 1)
		{
			appereScale += 0.07f;
		}
		else
		{
			appereScale = 1f;
		}


		gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.transform.localScale = new Vector3(appereScale,2f- appereScale ,0f );
	}

	void makeShotA()
	{
		GameObject obj = new GameObject();
		obj.AddComponent<EnemyShot2>().init(gameObject.transform.position,0.1f,1f,240);
		
		GameObject obj2 = new GameObject();
		obj2.AddComponent<EnemyShot2>().init(gameObject.transform.position,0.1f,1f,280);
	}
	
	void makeShotB()
	{
		GameObject obj = new GameObject();
		obj.AddComponent<EnemyShot2>().init(gameObject.transform.position,0.1f,1f,260);
		
		GameObject obj2 = new GameObject();
		obj2.AddComponent<EnemyShot2>().init(gameObject.transform.position,0.1f,1f,300);
	}

	/// <summary>
	/// shotInterval is 100 up to loop 1, then 100 - 15*loop with SHOT_INTERVAL_MIN as the floor.
	/// Loop 2 gives 70, loop 3 gives 55, loop 4 gives 40, and loop 5 would give 25 but is raised to
	/// 40.
	/// </summary>
	public void init()
	{





		if(rSC.loop <= 1){
			shotInterval = 100;
		}
		else
		{
			shotInterval = 100 - (rSC.loop * 15) ;
			
			if(shotInterval <  SHOT_INTERVAL_MIN) shotInterval = SHOT_INTERVAL_MIN;
		}

		AudioManager.Instance.PlaySE(SECode.maoudamashii_se_syber01_2 );
		
	}
	
	public void DeadActionExec()
	{
		
		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);
		
		//爆破ｺｰﾙ
		var goUFOobj = new GameObject();
		ITEM_CoinController coinController = goUFOobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,SCORE, 0.65f,0.65f);
		
		
		
		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 7, 1.0f,1.0f);
		
		
		//消去
		Destroy(gameObject);
	}
}
