/*
 * Spawns a cluster of Bomb explosions around a point. init creates one Bomb at the exact point
 * straight away. For a count of 1 or less it then destroys itself. Otherwise it starts a coroutine
 * that creates bombNum more Bombs, one every third frame, at random offsets within ±sizeX and
 * ±sizeY, and then removes the controller.
 */
using UnityEngine;
using System.Collections;

// ------------------------------------------------------------
// 【爆発（BombController）】
// 
// 機能
// ・Bomb を指定した座標を基準にして、
// 　ｘｙ軸の範囲から乱数で指定された数分出現させる。
// ------------------------------------------------------------
public class BombController : MonoBehaviour
{
	private Vector3 goPos;
	private int bombNum = 0;
	private float sizeX = 0;
	private float sizeY = 0;
	/// <summary>
	/// Stays 1.0 unless the five-argument init overrides it before delegating.
	/// </summary>
	private float bombScale = 1.0f;

	void Update()
	{

	}

	/// <summary>
	/// 爆発アニメーション　初期化
	/// </summary>
	public void init(Vector3 _goPos, int _bombNum, float _sizeX, float _sizeY, float _scale)
	{
		// Assigned before delegating because the first Bomb in the other overload reads bombScale
		// immediately.
		bombScale = _scale;
		init(_goPos, _bombNum, _sizeX, _sizeY);
	}
	/// <summary>
	/// With the default sizes of 0, every Bomb lands on _goPos.
	/// </summary>
	public void init(Vector3 _goPos, int _bombNum, float _sizeX = 0, float _sizeY = 0)
	{
		gameObject.name = "goBombController";
		this.goPos = _goPos;
		this.bombNum = _bombNum;
		this.sizeX = _sizeX;
		this.sizeY = _sizeY;

		// 初回だけ実箇所
		GameObject goBombFirst = new GameObject();
		goBombFirst.AddComponent<Bomb>().init(_goPos, bombScale);

		// A count of 0, 1 or a negative number yields only the first Bomb.
		if (bombNum <= 1)
		{
			Destroy(gameObject);
			return;
		}

		// 指定数作成用ループ
		StartCoroutine("initCoroutine");
	}

	public IEnumerator initCoroutine()
	{
		// 表示されるまでのループカウント
        int vCount = 0;

		// 生成出来た数
        int bombCount = 0;

		// A Bomb is made only when vCount is a multiple of 3, waiting one frame per pass. For
		// example, bombNum 3 creates Bombs at vCount 0, 3 and 6.
		while (bombCount < bombNum)
		{
			// 乱数
            if (vCount % 3 == 0)
            {
                // 3回に一回作成
                Vector3 ajastPos = new Vector3(goPos.x + UnityEngine.Random.Range(-1.0f * sizeX, sizeX), goPos.y + UnityEngine.Random.Range(-1.0f * sizeY, sizeY), 0.0f);
                GameObject goBomb = new GameObject();
                goBomb.AddComponent<Bomb>().init(ajastPos, bombScale);

                // 作った数を記録
                bombCount++;
            }

            // ループ数記録
            vCount++;
			yield return 0;
		}

		// The Bombs are separate GameObjects, so they keep animating after the controller is gone.
		Destroy(gameObject);
	}

}
