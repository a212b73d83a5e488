/*
 * Moves an object to a goal in world XY, either at a constant speed or accelerating up to the
 * midpoint and decelerating after it. Each init works out the heading from the current position to
 * the goal, sets moveType and raises flgMoving. Update then steps the chosen motion, and
 * judgeMoveEnd clears the flag once the position equals the goal exactly. Both movers clamp each
 * axis to the goal once it is crossed, which is what makes that exact match reachable.
 */
using UnityEngine;

//ゴールのポジションまで移動するだけ
public class PlusMoveSlide : MonoBehaviour
{

	//移動中かどうかのフラグ
	private bool flgMoving;

	//移動するスピード（初めのスピード・speed）
	private float spdMove;
	//移動時に加算するスピード（speedAdd）
	private float spdAdd;

	//移動する向きが何度か
	private float moveDir;

	//目標の位置
	private float goalPosX;
	private float goalPosY;

	//中間ポイントX（middle）
	private float middlePosX;
	//中間ポイントY（middle）
	private float middlePosY;

	//移動の種類
	private int moveType;
	/// <summary>
	/// A type that matches no case moves nothing, but flgMoving stays raised until the position
	/// equals the goal.
	/// </summary>
	private const int MOVE_TYPE_DEFAULT = 0;

	//単純に目的地まで直線移動
	private const int MOVE_TYPE_LINEAR = 1;

	//曲がって移動（transformUpDown）
	private const int MOVE_TYPE_UPDOWN = 2;

	//普通の敵
	private AbstractEnemyBase absEB;



	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// The pause check applies only in the scene named 201_Game, and only when an
		// AbstractEnemyBase was found on this object at init.
		if (Application.loadedLevelName == "201_Game" && absEB != null && absEB.rGM.gamePause == true)
		{
			//ポーズなので何もしない
			return;
		}

		//移動フラグからオフならなにもしない
		if (flgMoving == true)
		{
			//移動タイプがあっていたら、移動する
			switch (moveType)
			{

				case MOVE_TYPE_LINEAR:
					moveLinear();
					break;

				case MOVE_TYPE_UPDOWN:
					moveUpDown();
					break;

				default:
					break;
			}
		}

		// Runs every unpaused frame, whether or not the object is moving.
		judgeMoveEnd();	//移動が終わったかどうか選別する

	}

	//初期設定（加減速移動。目的地、徐々に加算するスピード）
	public void initMoveUpDown(float _afterPosX, float _afterPosY, float _spdAdd)
	{
		//目的地
		goalPosX = _afterPosX;
		goalPosY = _afterPosY;

		//徐々に加算するスピード
		spdAdd = _spdAdd;

		//中間地点までは加速、以降は減速する
		middlePosX = (gameObject.transform.position.x + _afterPosX) / 2;
		middlePosY = (gameObject.transform.position.y + _afterPosY) / 2;

		//目的地と現在地とのベクトルを求める
		moveDir = GetAim(
			new Vector2(gameObject.transform.position.x, gameObject.transform.position.y),
			new Vector2(_afterPosX, _afterPosY));

		//移動タイプを曲がるもの選択
		moveType = MOVE_TYPE_UPDOWN;

		//移動フラグをオンにする
		flgMoving = true;

		//親のGameObjectをとってくる
		absEB = gameObject.GetComponent<AbstractEnemyBase>();
	}

	/// <summary>
	/// Speed starts from the spdMove value already held, which is zero on a new component, and
	/// changes by spdAdd each frame.
	/// </summary>
	public void moveUpDown()
	{
		Vector3 vec = gameObject.transform.position;
		Vector3 post = gameObject.transform.position;
		// +1 while accelerating, -1 once the midpoint is passed.
		int posv = 1;

		//進む方向
		post = new Vector3(post.x + Mathf.Cos(Mathf.Deg2Rad * moveDir) * spdMove, post.y + Mathf.Sin(Mathf.Deg2Rad * moveDir) * spdMove, 0.0f);

		//中間地点を過ぎていたら減速する
		if (judgeMovePass(Mathf.Cos(Mathf.Deg2Rad * moveDir), vec.x, middlePosX) && judgeMovePass(Mathf.Sin(Mathf.Deg2Rad * moveDir), vec.y, middlePosY))
		{
			posv = -1;
		}
		spdMove += spdAdd * posv;

		// If the speed runs out before the goal, the object jumps to the goal so that the move
		// ends.
		if (posv == -1 && spdMove <= 0.0f)
		{
			//無理やり終了させる
			post = new Vector3(goalPosX, goalPosY, 0.0f);
		}

		// Clamping each axis separately keeps an overshoot on one axis from moving the other.
		if (judgeMovePass(Mathf.Cos(Mathf.Deg2Rad * moveDir), post.x, goalPosX))
		{
			post = new Vector3(goalPosX, post.y, 0.0f);
		}

		if (judgeMovePass(Mathf.Sin(Mathf.Deg2Rad * moveDir), post.y, goalPosY))
		{
			post = new Vector3(post.x, goalPosY, 0.0f);
		}

		gameObject.transform.position = post;   //位置が更新される。

	}


	//初期設定（直線移動。目的地、移動スピード）
	public void initMoveLinear(float _afterPosX, float _afterPosY, float _spdMove)
	{
		//目的地
		goalPosX = _afterPosX;
		goalPosY = _afterPosY;

		//移動量
		spdMove = _spdMove;

		//目的地と現在地とのベクトルを求める
		moveDir = GetAim(
			new Vector2(gameObject.transform.position.x, gameObject.transform.position.y),
			new Vector2(_afterPosX, _afterPosY));

		//移動タイプを、直接移動タイプに変更
		moveType = MOVE_TYPE_LINEAR;

		//移動フラグをオンにする
		flgMoving = true;

		//親のGameObjectをとってくる
		absEB = gameObject.GetComponent<AbstractEnemyBase>();

	}

	//直線移動の処理
	public void moveLinear()
	{
		Vector3 post = gameObject.transform.position;

		//移動方向へ進めた座標
		post = new Vector3(post.x + Mathf.Cos(Mathf.Deg2Rad * moveDir) * spdMove, post.y + Mathf.Sin(Mathf.Deg2Rad * moveDir) * spdMove, 0.0f);

		//X方向で目的地を越えたか
		if (judgeMovePass(Mathf.Cos(Mathf.Deg2Rad * moveDir), post.x, goalPosX))
		{
			post = new Vector3(goalPosX, post.y, 0.0f);
		}

		//Y方向で目的地を越えたか
		if (judgeMovePass(Mathf.Sin(Mathf.Deg2Rad * moveDir), post.y, goalPosY))
		{
			post = new Vector3(post.x, goalPosY, 0.0f);
		}

		gameObject.transform.position = post;   //位置が更新される。
	}


	//終了判定
	public bool judgeMovePass(float plusMinus, float _after, float _goalPos)
	{

		// plusMinus is the heading's share on this axis; zero counts as positive, so an axis with
		// no movement counts as passed at once, because its position already equals the goal.
		if (plusMinus >= 0)
		{
			if (_after >= _goalPos)
			{
				return true;
			}
		}
		else
		{
			if (_after <= _goalPos)
			{
				return true;
			}
		}
		return false;

	}



	//移動を終わるか
	public void judgeMoveEnd()
	{
		// Exact float equality; the clamps in the movers set both axes to the goal values.
		if (gameObject.transform.position.x == goalPosX && gameObject.transform.position.y == goalPosY)
		{
			//移動終了
			flgMoving = false;
		}
	}

	//2点間の角度を求める
	public float GetAim(Vector2 p1, Vector2 p2)
	{

		float dx = p2.x - p1.x;	//X軸の差分
		float dy = p2.y - p1.y;	//Y軸の差分

		// Returns degrees from -180 to 180, with 0 along +X; from (0,0) to (0,1) it gives 90.
		float rad = Mathf.Atan2(dy, dx);

		//ラジアンから度にする
		return rad * Mathf.Rad2Deg;

	}


}
