/*
 * Drives one per-frame motion of a sprite, chosen by moveType: an init method sets the motion's
 * parameters and moveType, and Update then calls the matching move method every frame. Most init
 * methods first store the current position and scale as the origin, and the motions scale or
 * offset the object relative to that origin. The slides and the touch reaction end by calling
 * initBreath themselves, which stores the end pose as the new origin. moveCount is shared by most
 * motions, so starting a new motion resets or reuses it, while only the breath motion uses
 * moveBreathCount.
 */
using UnityEngine;

public class PlusMove : MonoBehaviour
{

	/// <summary>
	/// Selects which move method Update runs each frame; a value that matches no MOVE_TYPE constant
	/// runs nothing.
	/// </summary>
	public int moveType;

	/// <summary>初期状態</summary>
	public const int MOVE_TYPE_INIT = 0;
	/// <summary>初期位置への直接移動</summary>
	public const int MOVE_TYPE_ORIGIN_MOVE = 1;
	/// <summary>伸び縮み</summary>
	public const int MOVE_TYPE_BIGSMALL = 2;
	/// <summary>遅めの伸び縮み</summary>
	public const int MOVE_TYPE_BUBBLE = 3;
	/// <summary>ちょっとジャンプ</summary>
	public const int MOVE_TYPE_JUMP = 4;
	/// <summary>点滅</summary>
	public const int MOVE_TYPE_LIKE_BRINK = 5;
	/// <summary>息継ぐ呼吸</summary>
	public const int MOVE_TYPE_BREATH = 6;
	/// <summary>スライドイン</summary>
	public const int MOVE_TYPE_SLIDE_IN = 7;
	/// <summary>スライドイン（速度指定型）</summary>
	public const int MOVE_TYPE_SLIDE_IN_ADV = 8;
	/// <summary>おさわり時の拡大縮小</summary>
	public const int MOVE_TYPE_OSAWARI = 9;
	/// <summary>指定座標へのスライド（フレーム指定型）</summary>
	public const int MOVE_TYPE_SLIDE_ADV = 10;

	/// <summary>息継ぐ呼吸（普通）</summary>
	public const int MOVE_BREATH_NORMAL = 1;
	/// <summary>息継ぐ呼吸（普通、でかめ）</summary>
	public const int MOVE_BREATH_NORMAL_BIG = 2;
	/// <summary>息継ぐ呼吸（速い、大きい）</summary>
	public const int MOVE_BREATH_HARD = 3;

	/// <summary>
	/// Presets for initSlideInAdvL and initSlideInAdvR: NORMAL runs 30 frames with step unit 0.002,
	/// FAST runs 10 frames with step unit 0.1.
	/// </summary>
	public const int MOVE_SLIDE_IN_ADV_NORMAL = 1;
	public const int MOVE_SLIDE_IN_ADV_FAST = 2;

	/// <summary>
	/// The only preset value; initOsawariAdv does not read its argument.
	/// </summary>
	public const int MOVE_OSAWARI_ADV = 0;

	/// <summary>Motions by name, for the int arguments of the init methods; MOVE_UD is the normal breath.</summary>
	public enum FUNC { MOVE_UD = MOVE_BREATH_NORMAL }
	/// <summary>
	/// Cast these to int to pass them to initBreath; MOVE_BREATH_NORMAL_BIG has no name here.
	/// </summary>
	public enum BREATH { NORMAL = MOVE_BREATH_NORMAL, HARD = MOVE_BREATH_HARD }
	public enum SIN_ADVENT { NORMAL = MOVE_SLIDE_IN_ADV_NORMAL, FAST = MOVE_SLIDE_IN_ADV_FAST }
	public enum OSAWARI { NORMAL = MOVE_OSAWARI_ADV }

	/// <summary>
	/// For the wobble motions this is a sine phase that grows by 0.1 or 0.15 per frame; for the
	/// slides it counts frames down to zero.
	/// </summary>
	private float moveCount;
	/// <summary>
	/// Set by getOriginState; setOriginState and several motions restore the object to these
	/// values.
	/// </summary>
	private Vector3 originalScale;
	private Vector3 originalPos;

	/// <summary>
	/// Frames left in the blink; it goes down by one each frame while it is zero or more.
	/// </summary>
	private float moveTime;

	//呼吸用
	private float moveBreathCount;
	/// <summary>
	/// Breath amplitudes as fractions of the origin scale; moveOsawari reads them too.
	/// </summary>
	private float moveBreathX;
	private float moveBreathY;
	private float moveBreathSpeed;
	/// <summary>
	/// Phase at which moveOsawari ends; only the touch inits set it.
	/// </summary>
	private float moveBreathEnd = 8.1f;

	//スライドイン用
	private float moveSlidePower;
	private float moveDownPower;
	/// <summary>
	/// Multiplies each step, so its sign picks the X direction.
	/// </summary>
	private int moveSlideDir;

	//スライドイン高速用
	private float moveSlideSpdX;
	private float moveSlideSpdY;
	private int moveSlideWay;


	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// This type leaves the transform where it is.
		if (moveType == MOVE_TYPE_INIT)
		{

		}
		if (moveType == MOVE_TYPE_ORIGIN_MOVE)
		{
			moveOriginMove();
		}
		if (moveType == MOVE_TYPE_BIGSMALL)
		{
			moveBigSmall();
		}
		if (moveType == MOVE_TYPE_BUBBLE)
		{
			moveBubble();
		}
		if (moveType == MOVE_TYPE_JUMP)
		{
			moveJump();
		}
		if (moveType == MOVE_TYPE_LIKE_BRINK)
		{
			moveLikeBrink();
		}
		// Each motion that hands off to the breath is checked after this branch, so the breath
		// starts on the next frame.
		if (moveType == MOVE_TYPE_BREATH)
		{
			moveBreath();
		}
		if (moveType == MOVE_TYPE_SLIDE_IN)
		{
			moveSlideIn();
		}
		if (moveType == MOVE_TYPE_SLIDE_IN_ADV)
		{
			moveSlideInAdv();
		}
		if (moveType == MOVE_TYPE_OSAWARI)
		{
			moveOsawari();
		}
		if (moveType == MOVE_TYPE_SLIDE_ADV)
		{
			moveSlideAdv();
		}
	}

	/// <summary>
	/// オリジナルのステート（ポジション、サイズ）に戻す
	/// </summary>
	public void setOriginState()
	{
		//呼吸状態を終える
		moveType = MOVE_TYPE_INIT;
		// moveType is reset first, so Update does not move the object away from the restored pose
		// on the next frame.
		gameObject.transform.position = originalPos;
		gameObject.transform.localScale = originalScale;
	}

	/// <summary>
	/// オリジナルのステートを取得（ポジション、サイズ）
	/// </summary>
	public void getOriginState()
	{
		// Stores the world position but the local scale.
		originalPos = gameObject.transform.position;
		originalScale = gameObject.transform.localScale;
	}

	public void initBigSmall()
	{
		getOriginState();

		moveType = MOVE_TYPE_BIGSMALL;
		moveCount = 0.0f;

		// Random.Range with ints gives 0 to 99, so objects started in the same frame pulse out of
		// step.
		moveCount += UnityEngine.Random.Range(0, 100);

	}

	private void moveBigSmall()
	{
		// Scales x and y together by up to 5% of the origin; an origin scale of 2 swings between
		// 1.9 and 2.1.
		gameObject.transform.localScale = new Vector3(originalScale.x + originalScale.x * 0.05f * Mathf.Sin(moveCount), originalScale.y + originalScale.y * 0.05f * Mathf.Sin(moveCount), 0);
		moveCount += 0.1f;
		// Bounds the counter; the phase jumps once at the wrap.
		if (moveCount > 100000)
		{
			moveCount = 0;
		}
	}





	public void initBubble()
	{
		getOriginState();

		moveType = MOVE_TYPE_BUBBLE;
		moveCount = 0.0f;

		moveCount += UnityEngine.Random.Range(0, 100);
	}

	private void moveBubble()
	{
		// Using cosine on y puts the axes a quarter period apart: at phase 0 x is at the origin
		// and y is at 105%.
		gameObject.transform.localScale = new Vector3(originalScale.x + originalScale.x * 0.05f * Mathf.Sin(moveCount), originalScale.y + originalScale.y * 0.05f * Mathf.Cos(moveCount), 0);

		moveCount += 0.1f;
		if (moveCount > 100000)
		{
			moveCount = 0;
		}
	}

	public void initJump()
	{
		getOriginState();

		moveType = MOVE_TYPE_JUMP;
		moveCount = 0.0f;

		moveCount += UnityEngine.Random.Range(0, 100);
	}

	private void moveJump()
	{
		float lift = Mathf.Sin(moveCount);

		// Only the positive half of the sine is kept, so the object hops up to 0.1 units and then
		// rests on its origin; with steps of 0.15 each half lasts about 21 frames.
		if (lift < 0)
		{
			lift = 0;
		}
		gameObject.transform.position = new Vector3(originalPos.x, originalPos.y + 0.1f * lift, 0);
		moveCount += 0.15f;

		if (moveCount > 100000)
		{
			moveCount = 0;
		}

	}

	public void initLikeBrink(float _moveTime)
	{
		getOriginState();

		moveType = MOVE_TYPE_LIKE_BRINK;
		moveCount = 0.0f;
		moveTime = _moveTime;
	}

	private void moveLikeBrink()
	{

		float period = 5.0f;

		// Running while moveTime is zero or more gives _moveTime + 1 blinking frames; after that
		// the object stays at the origin.
		if (moveTime >= 0)
		{
			// With period 5 and steps of 0.1, the sprite spends 25 frames at the origin and then 25
			// frames parked at y = -10.
			if (moveCount % period >= period / 2.0f)
			{
				gameObject.transform.position = new Vector3(0, -10.0f, 0);
				moveTime--;
			}
			else
			{
				gameObject.transform.position = originalPos;
				moveTime--;
			}
		}
		else
		{
			gameObject.transform.position = originalPos;
		}
		moveCount += 0.1f;
		if (moveCount > 100000)
		{
			moveCount = 0;
		}

	}

	/// <summary>
	/// A motionType that matches no preset leaves the current motion running.
	/// </summary>
	public void initBreath(int motionType)
	{
		if (motionType == MOVE_BREATH_NORMAL)
		{
			initBreath(0.002f, 0.005f, 0.5f);
		}
		if (motionType == MOVE_BREATH_NORMAL_BIG)
		{
			initBreath(0.007f, 0.01f, 0.5f);
		}
		if (motionType == MOVE_BREATH_HARD)
		{
			initBreath(0.002f, 0.015f, 5.0f);
		}
	}
	/// <summary>
	/// moveBreathCount is not reset, so a new breath continues from the phase where the last one
	/// stopped.
	/// </summary>
	public void initBreath(float _moveBreathX, float _moveBreathY, float _moveBreathSpeed)
	{
		moveType = MOVE_TYPE_BREATH;
		getOriginState();

		moveBreathX = _moveBreathX;
		moveBreathY = _moveBreathY;
		moveBreathSpeed = _moveBreathSpeed;
	}
	private void moveBreath()
	{
		// With the NORMAL preset, y swings 0.5% and x 0.2%, and a period lasts about 126 frames
		// (2π / (0.1 × 0.5)); the HARD speed of 5 shortens it to about 13 frames.
		gameObject.transform.localScale = new Vector3(originalScale.x + originalScale.x * moveBreathX * Mathf.Sin(moveBreathCount * moveBreathSpeed), originalScale.y + originalScale.y * moveBreathY * Mathf.Sin(moveBreathCount * moveBreathSpeed), 0);
		moveBreathCount += 0.1f;
		if (moveBreathCount > 100000)
		{
			moveBreathCount = 0;
		}
	}

	//ただ初期位置を設定
	public void initOriginMove()
	{
		// Does not store a new origin, so it uses the last values from getOriginState; if nothing
		// stored them, both are zero vectors.
		moveType = MOVE_TYPE_ORIGIN_MOVE;
	}
	//初期位置に動かす
	private void moveOriginMove()
	{
		// Writes the stored values every frame, holding the object there for as long as this type
		// is active.
		gameObject.transform.localPosition = originalPos;
		gameObject.transform.localScale = originalScale;
	}

	public void initSlideIn(float _moveSlidePower, float _moveDownPower, int _moveSlideDir)
	{
		moveType = MOVE_TYPE_SLIDE_IN;
		getOriginState();

		moveSlidePower = _moveSlidePower;
		moveDownPower = _moveDownPower;
		moveSlideDir = _moveSlideDir;
	}
	private void moveSlideIn()
	{
		// Each frame the step shrinks by moveDownPower; with power 0.5 and down 0.1 it moves about
		// 0.5, 0.4, 0.3, 0.2 and 0.1, then stops.
		if (moveSlidePower > 0.0f)
		{
			gameObject.transform.SetLocalPositionX(gameObject.transform.localPosition.x + moveSlidePower * moveSlideDir);
		}
		else
		{
			//止まる時にポヨポヨ
			initBreath(MOVE_BREATH_HARD);
		}

		moveSlidePower -= moveDownPower;
	}

	//左から
	public void initSlideInAdvL(int moveSIAType)
	{
		// A moveSIAType that matches no preset does nothing.
		if (moveSIAType == MOVE_SLIDE_IN_ADV_NORMAL)
		{
			initSlideInAdv(30, 0.002f, 1);
		}
		if (moveSIAType == MOVE_SLIDE_IN_ADV_FAST)
		{
			initSlideInAdv(10, 0.1f, 1);
		}
	}
	//右から
	public void initSlideInAdvR(int moveSIAType)
	{
		if (moveSIAType == MOVE_SLIDE_IN_ADV_NORMAL)
		{
			initSlideInAdv(30, 0.002f, -1);
		}
		if (moveSIAType == MOVE_SLIDE_IN_ADV_FAST)
		{
			initSlideInAdv(10, 0.1f, -1);
		}
	}

	/// <summary>
	/// Moves the object back by spd × way × (flame + flame−1 + … + 1), and moveSlideInAdv adds the
	/// same steps back, so it lands where it started; NORMAL starts 0.002 × 465 = 0.93 units away,
	/// FAST 0.1 × 55 = 5.5.
	/// </summary>
	public void initSlideInAdv(int flame, float spd, int way)
	{
		getOriginState();
		moveCount = flame;
		moveSlideSpdX = spd;
		moveSlideWay = way;

		this.gameObject.transform.SetLocalPositionX(this.gameObject.transform.position.x);
		for (int i = flame; i > 0; i--)
		{
			this.gameObject.transform.AddLocalPositionX(-1 * i*spd * way);
		}
		// Needs an AlphaFade on the same object; the fade lasts flame / 60 seconds, which matches
		// the slide's frame count at 60 frames per second.
		this.gameObject.GetComponent<AlphaFade>().Init(0.0f, 1.0f, (moveCount / 60.0f), AlphaFade.PLAY_STYLE.Once);

		moveType = MOVE_TYPE_SLIDE_IN_ADV;
	}

	public void moveSlideInAdv()
	{
		// The step shrinks linearly from flame × spd down to 1 × spd, so the slide decelerates.
		this.gameObject.transform.AddLocalPositionX(moveCount*moveSlideSpdX* moveSlideWay);
		moveCount--;
		// Reaches zero after exactly flame frames, then starts the breath from the landing point.
		if (moveCount <= 0)
		{
			//バウンド開始
			initBreath(MOVE_BREATH_NORMAL);
		}
	}

	/// <summary>
	/// 現在地から指定した座標に、指定したフレームで移動する。終わったらブリーズ。
	/// </summary>
	public void initSlideAdv(Vector3 afterPos,float flame)
	{
		// The target becomes the origin, and moveSlideAdv snaps to it in local space at the end.
		originalPos = afterPos;
		moveCount = flame;
		// The per-frame deltas cover the distance in flame frames; from (0,0) to (3,1) in 30
		// frames they are 0.1 and about 0.033.
		moveSlideSpdX = (afterPos.x - this.gameObject.transform.localPosition.x) / moveCount;
		moveSlideSpdY = (afterPos.y - this.gameObject.transform.localPosition.y) / moveCount;
		
		moveType = MOVE_TYPE_SLIDE_ADV;
	}

	public void moveSlideAdv()
	{
		this.gameObject.transform.AddLocalPositionX(moveSlideSpdX);
		this.gameObject.transform.AddLocalPositionY(moveSlideSpdY);
		moveCount--;
		if (moveCount <= 0)
		{
			// The snap removes accumulated float drift before initBreath stores this pose as its
			// origin.
			this.gameObject.transform.localPosition = originalPos;
			initBreath(MOVE_BREATH_NORMAL);
		}
	}


	/// <summary>
	/// Uses the HARD breath amplitudes and speed, and ends after about 82 frames, when moveCount
	/// passes 8.1.
	/// </summary>
	public void initOsawari()
	{
		moveType = MOVE_TYPE_OSAWARI;
		this.getOriginState();

		moveCount = 0.0f;

		moveBreathX = 0.002f;
		moveBreathY = 0.015f;
		moveBreathSpeed = 5.0f;
		moveBreathEnd = 8.1f;

	}

	/// <summary>
	/// Same as initOsawari with double the Y amplitude.
	/// </summary>
	public void initOsawariAdv(int dummy)
	{
		moveType = MOVE_TYPE_OSAWARI;
		this.getOriginState();

		moveCount = 0.0f;

		moveBreathX = 0.002f;
		moveBreathY = 0.03f;
		moveBreathSpeed = 5.0f;
		moveBreathEnd = 8.1f;

	}

	/// <summary>
	/// ゲーム画面に登場しているキャラクターのpositionを取得できるように
	/// </summary>
	public void initOsawariInGame()
	{
		moveType = MOVE_TYPE_OSAWARI;

		originalPos = this.gameObject.transform.position;
		// Uses a fixed scale of (1,1,0) instead of the current scale, and amplitudes ten times
		// those of initOsawari.
		originalScale = new Vector3(1, 1, 0);

		moveCount = 0.0f;

		moveBreathX = 0.02f;
		moveBreathY = 0.15f;
		moveBreathSpeed = 5.0f;
		moveBreathEnd = 8.1f;

	}

	public void initOsawariSTG()
	{
		moveType = MOVE_TYPE_OSAWARI;

		originalPos = this.gameObject.transform.position;
		originalScale = new Vector3(1, 1, 0);

		moveCount = 0.0f;

		moveBreathX = 0.02f;
		moveBreathY = 0.15f;
		moveBreathSpeed = 5.0f;
		// A longer end value; the other touch inits set it back.
		moveBreathEnd = 80.0f;

	}

	public void moveOsawari()
	{
		gameObject.transform.localScale = new Vector3(originalScale.x + originalScale.x * moveBreathX * Mathf.Sin(moveCount * moveBreathSpeed), originalScale.y + originalScale.y * moveBreathY * Mathf.Sin(moveCount * moveBreathSpeed), 0);
		moveCount += 0.1f;
		// At the end it restores the origin pose and starts the NORMAL_BIG breath, which stores
		// that restored pose as its origin; with an end value of 80 this takes about 800 frames.
		if (moveCount > moveBreathEnd)
		{
			gameObject.transform.position = originalPos;
			gameObject.transform.localScale = originalScale;

			initBreath(MOVE_BREATH_NORMAL_BIG);
		}
	}

}
