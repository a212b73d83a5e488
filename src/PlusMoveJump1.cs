/*
 * Moves the object along a ballistic arc for a set number of frames: initJump stores the X and Y
 * speeds, and each unpaused frame subtracts GRAV from the Y speed before moving. On the frame the
 * count reaches zero, poyoCount on the BossSaurus of goBossSaurus is set to 20.
 */
using UnityEngine;

/// <summary>
/// 重力付きでジャンプさせ、着地したらボスをポヨポヨさせる
/// </summary>
public class PlusMoveJump1 : MonoBehaviour
{
	public GM rGM;

	public const float GRAV = 0.005f;	//重力加速度

	private float xPow;
	private float yPow;
	private int jumpFlame;



	void Update()
	{
		// rGM is only looked up in initJump, so before that call the pause is not checked.
		if (rGM != null && rGM.gamePause == true)
		{
			return;
		}
		if (jumpFlame > 0)
		{
			jumpFlame--;
			move();

			if (jumpFlame == 0)
			{
				GameObject.Find("goBossSaurus").GetComponent<BossSaurus>().poyoCount = 20;
			}
		}
		else
		{
			jumpFlame = 0;
		}
	}

	void move()
	{
		yPow -= GRAV;	//重力を加算する
		transform.position = new Vector3(transform.position.x + xPow, transform.position.y + yPow, 0);
	}
	public void initJump(float _xPow, float _yPow, int _jumpFlame)
	{
		rGM = GameObject.Find("goGM").GetComponent<GM>();

		xPow = _xPow;
		yPow = _yPow;

		jumpFlame = _jumpFlame;
	}
}
