/*
 * A spinning enemy that moves in 80-frame cycles on the base-class enemySpeed and enemyRadian.
 * radUpdate runs before spdUpdate on each frame. At the end of the first cycle it re-aims once
 * with GetAimRad, and from then on the deceleration stops too, so every later cycle only adds
 * speed.
 */
using UnityEngine;

public class GoldBullion : AbstractEnemyBase 
{
	public const string CLASS_NAME = "GoldBullion";
	public const float ENEMY_VITAL = 150;

	public const int MOVE_COUNT_CYCLE = 80;
	public const int EXIT_CYCLE_COUNT = 1;

	public int moveCount;
	public int cycleCount;
	const int SCORE = 0;
	float spdAdd = 0.003f;



	void Update () 
	{
		if(rGM.gamePause) return;
		
		
		enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = (int)((gameObject.transform.position.y - sortingOrderOffset) * 100) * -1;
		moveCount ++;

		radUpdate();
		spdUpdate();



		move();
		transform.Rotate(new Vector3(0,0,-15f));
	}

	/// <summary>
	/// Within a cycle, counts 2 to 39 each add 0.003, for +0.114 in all. During the first cycle
	/// only, counts 41 to 79 subtract 0.003; their 39 steps (0.117) can bring that 0.114 back down
	/// to the 0 clamp.
	/// </summary>
	public void spdUpdate()
	{
		int cycleModCount = moveCount % MOVE_COUNT_CYCLE;
		
		//加速
		if( 1 < cycleModCount && cycleModCount < 40)
		{
			
			enemySpeed += spdAdd;
			
		}

		if(cycleCount < EXIT_CYCLE_COUNT && 40 < cycleModCount && cycleModCount < MOVE_COUNT_CYCLE)
		{
			enemySpeed -= spdAdd;
			
			if(enemySpeed < 0) enemySpeed = 0;
		}
	}

	public  void radUpdate()
	{
		if( cycleCount < EXIT_CYCLE_COUNT && moveCount % MOVE_COUNT_CYCLE == 0)
		{
			cycleCount ++;

			enemyRadian = GetAimRad();
			

		}
	}
	
	/// <summary>
	/// adjust is 10 to 19. At x -1 with adjust 15 the heading is 255 degrees, left of straight
	/// down; at x 0 or more it is 285 degrees.
	/// </summary>
	public void init()
	{
		//ズレ修正値
		int adjust = Random.Range(10,20);
		
		if(gameObject.transform.position.x < 0)
		{
			enemyRadian = (270 - adjust) * Mathf.Deg2Rad;
		}
		else
		{
			enemyRadian= (270 + adjust)* Mathf.Deg2Rad;
		}
	}
	
	public void DeadActionExec()
	{

		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goItemobj = new GameObject();
		ITEM_CoinController coinController = goItemobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,0,0.3f,0.3f);
		
		
		
		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1);
		
		
		//消去
		Destroy(gameObject);
	}
}
