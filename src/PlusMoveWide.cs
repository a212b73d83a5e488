/*
 * Changes the object's local X scale from a start width toward an end width by speed each frame,
 * clamps it at the end value and stops updating once it is reached.
 */
using UnityEngine;

//開始から終わりまで横幅を変化させる
public class PlusMoveWide : MonoBehaviour
{

	//最初の幅
	private float startWide;

	//現在の幅
	private float tmpWide;

	//終了時に止まる幅
	private float endWide = 1.0f;

	//変化する速度
	private float speed = 0.1f;

	// Update is called once per frame
	void Update()
	{

		//終わっている時は処理をしない
		if (tmpWide == endWide)
		{
			return;
		}

		//一回でスピード分を加算する
		tmpWide += speed;

		//終わるポイントを越えていたのなら、気持ち調整
		if ((speed >= 0) ? tmpWide >= endWide : tmpWide <= endWide)
		{
			tmpWide = endWide;
		}

		gameObject.transform.SetLocalScaleX(tmpWide);
	}

	public void init(float _startWide, float _endWide, float _speed)
	{

		startWide = _startWide;
		endWide = _endWide;
		tmpWide = _startWide;

		speed = _speed;

		// init applies the start width at once, so the object does not keep its old width until
		// the first Update.
		gameObject.transform.SetLocalScaleX(startWide);
	}

}
