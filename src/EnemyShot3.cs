/*
 * Holds a pause check, a helper that measures the angle from a point to the object named
 * goSideFlicker, and a death routine that drops a coin object and a bomb object before removing
 * itself.
 */
using UnityEngine;







public class EnemyShot3 : MonoBehaviour
{
	void Update () 
	{
		GM rGM = GameObject.Find("goGM").GetComponent<GM>();
		if(rGM.gamePause) return;

		
		
		
	}

	//自機を狙い打つ角度を返す関数
	float GetAim(Vector3 startPos)
	{
		//自機の位置を取得
		GameObject player = GameObject.Find("goSideFlicker");
		
		float deltaX = player.transform.position.x - startPos.x;
		float deltaY = player.transform.position.y - startPos.y;
		
		
		// Atan2 returns radians from -π to π; a target straight below startPos gives -π/2.
		return Mathf.Atan2(deltaY, deltaX);
	}


	public void DeadActionExec()
	{

		AudioManager.Instance.PlayVoiceEnemy(VoiceCode.sys4006b,true);

		//爆破ｺｰﾙ
		var goItemobj = new GameObject();
		ITEM_CoinController coinController = goItemobj.AddComponent<ITEM_CoinController>();
		coinController.init(gameObject.transform.position,2,0.3f,0.3f);



		var goBombobj = new GameObject();
		BombController bombController = goBombobj.AddComponent<BombController>();
		bombController.init(gameObject.transform.position, 1);


		//消去
		Destroy(gameObject);
	}
}
