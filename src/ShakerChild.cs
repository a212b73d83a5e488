/*
 * Uses the same shake and blink timing as Shaker, but each frame it places the object relative to
 * its parent's world position instead of a stored origin, so the object needs a parent. shakerFlag
 * makes further calls return until the running shake ends, and the presets copy constant sets into
 * the public parameters.
 */
using UnityEngine;
using System.Collections;

public class ShakerChild : MonoBehaviour
{

	//点滅の周期
	public const float red_time = 5;				//重みを5点として"red_time"で赤色チェックする

	//ゆるい揺れ
	public const float shake_week_p1_powerX = 0.03f;
	public const float shake_week_p1_powerY = 0.02f;
	public const float shake_week_P2_speed = 1.0f;
	public const float shake_week_P3_times = 10.0f;

	//やや弱めの揺れ
	public const float shake_normal_p1_powerX = 0.1f;
	public const float shake_normal_p1_powerY = 0.07f;
	public const float shake_normal_P2_speed = 0.7f;
	public const float shake_normal_P3_times = 10.0f;

	//ゆれ大きく
	public const float shake_heavy_p1_powerX = 0.3f;
	public const float shake_heavy_p1_powerY = 0.1f;
	public const float shake_heavy_P2_speed = 0.75f;
	public const float shake_heavy_P3_times = 10.0f;

	public bool shakerFlag;
	public float p1_powerX;		//振動範囲X（振動量）
	public float p1_powerY;		//振動範囲Y
	public float p2_speed;		//振動の速度
	public float p3_times;      //振動時間

	void Start()
	{
		//揺れを初期化
		shakeInitWeek();
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void shake(Color brinkColor, bool _posOriginFlag)
	{
		if (shakerFlag)
		{
			return;
		}

		// shakerFlag is set before the coroutine's first yield, so a second call in the same frame
		// returns early.
		StartCoroutine("shakeExec", brinkColor);
	}

	IEnumerator shakeExec(Color brinkColor)
	{
		shakerFlag = true;

		float count = 0.0f;

		// The loop runs ceil(p3_times / p2_speed) frames; each frame the color switches on count
		// mod red_time and the offset follows the sines of count and 1.5 × count.
		while (count < p3_times)
		{

			//カラー変更
			if (count % red_time > (red_time / 2))
			{
				GetComponent<SpriteRenderer>().color = brinkColor;
			}
			else
			{
				//赤みを消す
				GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}
			//親の座標を基準に揺らす
			gameObject.transform.position = new Vector3(gameObject.transform.parent.gameObject.transform.position.x + Mathf.Sin(count) * p1_powerX, gameObject.transform.parent.gameObject.transform.position.y + Mathf.Sin(count * 1.5f) * (p1_powerY / 3), 0.0f);

			count += p2_speed;
			// Waits one frame before the next step.
			yield return 0;
		}

		//赤みを消す
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		// The color goes back to white before more shakes are allowed.
		shakerFlag = false;
	}

	//弱く
	public void shakeInitWeek()
	{
		p1_powerX = shake_week_p1_powerX;
		p1_powerY = shake_week_p1_powerY;
		p2_speed = shake_week_P2_speed;
		p3_times = shake_week_P3_times;
	}

	//通常
	public void shakeInitNormal()
	{
		p1_powerX = shake_normal_p1_powerX;
		p1_powerY = shake_normal_p1_powerY;
		p2_speed = shake_normal_P2_speed;
		p3_times = shake_normal_P3_times;
	}

	//強く
	public void shakeInitHeavy()
	{
		p1_powerX = shake_heavy_p1_powerX;
		p1_powerY = shake_heavy_p1_powerY;
		p2_speed = shake_heavy_P2_speed;
		p3_times = shake_heavy_P3_times;
	}
}
