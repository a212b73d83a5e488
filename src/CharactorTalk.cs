/*
 * Runs a talking character built on the enemy base. init snaps it to a corner slot by the side it
 * spawned on, plays the opts1 voice and attaches a PlusMove. After that, each unpaused frame move
 * checks the frame counter against opt2 and opt3. At those frames it drops that movement, slides
 * the character outward, and destroys it once it is past the screen edge. appereScaleAjast runs on
 * the same frames to squash the sprite in.
 */
using UnityEngine;

public class CharactorTalk : AbstractEnemyBase {

	//=========================================================
	//					定数や変数
	//=========================================================
	private const float APPERE_SCALE_SPD = 0.1f;
	/// <summary>
	/// Counts only unpaused frames, because Update returns before the increment while gamePause is
	/// set.
	/// </summary>
	private int moveCount;
	private float appereScale = 0f;
	//=========================================================
	//					Unity メソッド
	//=========================================================
	//域初期化
	void Start () {
	}

	/// <summary>
	/// move runs before the increment, so on the first frame it tests moveCount 0.
	/// </summary>
	void Update () {
		if(GameObject.Find("goGM").GetComponent<GM>().gamePause == true) return;
		move ();
		appereScaleAjast ();
		moveCount ++;
	}
	//=========================================================
	//					abstract メソッド
	//=========================================================
	public override void move ()
	{
		// These are equality tests, so each of these two actions fires on a single frame only.
		if (moveCount == opt2)
		{
			Destroy (gameObject.GetComponent<PlusMove>());
		}
		if (moveCount == opt3)
		{
			// Example: from x 2.2 the slide target is 8.2, and from x -2.2 it is -8.2, just past
			// the ±8 limit checked below.
			float plusX = 6f;
			if (gameObject.transform.position.x < 0f)
			{
				plusX = -6f;
			}
			gameObject.AddComponent<PlusMoveSlide> ().initMoveUpDown (gameObject.transform.position.x+plusX, gameObject.transform.position.y, 0.02f);
		}
		if (moveCount > opt3)
		{
			if (gameObject.transform.position.x > 8f
				||	 gameObject.transform.position.x < -8f)
			{
				Destroy (gameObject);
			}
		}
	}
	//=========================================================
	//					独自メソッド
	//=========================================================
	//スケール調整
	private void appereScaleAjast()
	{
		// Grows 0.1 per frame; once the value reaches or passes 1 it is pinned to 1 on the next
		// frame.
		if (appereScale < 1)
		{
			appereScale += APPERE_SCALE_SPD;
		}
		else
		{
			appereScale = 1f;
		}

		// X grows while Y shrinks, from (0, 2) at the start to (1, 1) at rest; the root is held at
		// scale 1 so only the sprite child deforms.
		gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.transform.localScale = new Vector3 (appereScale, 2f-appereScale, 0f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 0f);
	}
	public void init()
	{
		// A coordinate of exactly 0 counts as the positive side, here and for Y.
		int posSide = 0;
		if (this.gameObject.transform.position.x < 0)
		{
			posSide = -1;
		}
		else
		{
			posSide = 1;
		}
		// Example: a spawn at (-0.5, 1) ends at (-2.2, 3.68).
		this.gameObject.transform.SetPositionX (posSide * 2.2f);

		posSide = 0;
		if (this.gameObject.transform.position.y < 0)
		{
			posSide = -1;
		}
		else
		{
			posSide = 1;
		}
		this.gameObject.transform.SetPositionY (posSide * 3.68f);
		gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.GetComponent<SpriteRenderer> ().sortingLayerName = "Info";
		gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.GetComponent<SpriteRenderer> ().sortingOrder = 0;

		AudioManager.Instance.PlayVoiceOther (opts1, false);

		gameObject.AddComponent<PlusMove> ().initOsawariSTG ();
	}





}
