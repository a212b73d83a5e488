/*
 * Shakes and blinks a sprite in a coroutine: shake or shakeNoncolor stores the current position
 * and starts a coroutine that takes one step per frame until a counter reaches p3_times. The
 * colored version switches the SpriteRenderer between the given color and white, and moves only
 * when posOriginFlag is set; the version without color always moves. shakerFlag makes further
 * calls return until the running shake ends. The preset methods copy a constant set into the
 * public parameters used by the next shake.
 */
using UnityEngine;
using System.Collections;

public class Shaker : MonoBehaviour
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
	public bool posOriginFlag;
	private Vector3 posOrigin;

	public float p1_powerX;		//振動範囲X（振動量）
	public float p1_powerY;		//振動範囲Y
	public float p2_speed;		//振動の速度
	public float p3_times;      //振動時間

	// Use this for initialization
	void Start()
	{
		//揺れを初期化
		shakeInitWeek();
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void shake(Color brinkColor, bool _posOriginFlag = false)
	{
		if (shakerFlag)
		{
			return;
		}

		posOriginFlag = _posOriginFlag;
		posOrigin = gameObject.transform.position;
		// The coroutine runs up to its first yield inside this call, so shakerFlag is already set
		// when shake returns.
		StartCoroutine("shakeExec", brinkColor);
	}
	public void shakeNoncolor()
	{
		if (shakerFlag)
		{
			return;
		}

		posOrigin = gameObject.transform.position;
		StartCoroutine("shakeExecNoncolor");
	}
	IEnumerator shakeExec(Color brinkColor)
	{
		shakerFlag = true;

		float count = 0.0f;

		// The loop runs ceil(p3_times / p2_speed) frames: 10 for the weak preset, 15 for normal
		// and 14 for heavy.
		while (count < p3_times)
		{

			//カラー変更
			if (count % red_time > (red_time / 2))
			{
				// With the weak step of 1, count mod 5 exceeds 2.5 at 3, 4, 8 and 9, so the color
				// shows on 4 of the 10 frames.
				GetComponent<SpriteRenderer>().color = brinkColor;
			}
			else
			{
				//赤みを消す
				GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			}

			//元の座標を基準に揺らす
			if (posOriginFlag == true)
			{
				// X follows sin(count) × powerX, while Y moves at 1.5 times that frequency with a
				// third of powerY; the heavy preset gives ±0.3 in X and about ±0.033 in Y.
				gameObject.transform.SetLocalPositionX(posOrigin.x + Mathf.Sin(count) * p1_powerX);
				gameObject.transform.SetLocalPositionY(posOrigin.y + Mathf.Sin(count * 1.5f) * (p1_powerY / 3));
			}

			count += p2_speed;
			// Waits one frame before the next step.
			yield return 0;
		}

		// The position is restored only if this shake moved it.
		if (posOriginFlag == true)
		{
			gameObject.transform.position = posOrigin;
		}

		//赤みを消す
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		shakerFlag = false;
	}
	//揺らし　色変更なし
	IEnumerator shakeExecNoncolor()
	{
		shakerFlag = true;

		float count = 0.0f;

		while (count < p3_times)
		{

			//元の座標を基準に揺らす
			gameObject.transform.SetLocalPositionX(posOrigin.x + Mathf.Sin(count) * p1_powerX);
			gameObject.transform.SetLocalPositionY(posOrigin.y + Mathf.Sin(count * 1.5f) * (p1_powerY / 3));

			count += p2_speed;
			yield return 0;
		}

		// The stored position is restored when the shake ends.
		gameObject.transform.position = posOrigin;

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
