/*
 * Runs a blast shield that follows goSideFlicker and drains the GuageResource named
 * goEyeonicForce. init builds the sprite, trigger collider and rigidbody, plays sounds, creates a
 * pulsing child circle and caches the GM and gauge. Update then drains 0.5 gauge per unpaused
 * frame and grows the shield while gauge remains. Once the gauge is empty it shrinks and destroys
 * the shield, and it sends an EyeonicBlastFakeShot upward every fifth frame. init must run before
 * the first Update, which uses the cached references.
 */
using UnityEngine;

public class EyeonicBlastStg : MonoBehaviour {

	//=========================================================
	//					定数や変数
	//=========================================================
	//	基本ショットパワー
	public const float SHOT_POWER = 2f;
	//	ショット座標補正(Y)
	public const float BLAST_POS_ADD_Y = 0f;
	//背景画像表示増加スケール数
	private const float ADD_SCALE_SPD = 0.05f;
	//ガード消費量（減少量）
	private const float USE_GUAGE = 0.5f;
	//初期ガード消費
	public const float USE_GUAGE_DEFAULT = 20f;

	public float shotPower;

	/// <summary>
	/// Shared by the grow and shrink branches; it can end slightly below 0 on the frame the shield
	/// is destroyed.
	/// </summary>
	private float addScale;


	/// <summary>
	/// Limits the low-gauge voice to one play per shield.
	/// </summary>
	private bool isVoiceBlastEnd = false;

	//	ブラストサークル演出用オブジェクト
	private GameObject goBlastCircle;

	private float circleCount = 0f;

	//テスト用
	private float fakeShotCount = 0f;

	private GM rGM;


	//=========================================================
	//					Unity メソッド
	//=========================================================
	private GuageResource rGuageResource;


	void Update () 
	{
		//ゲームストップ中は動作停止
		if(rGM.gamePause == true) return;
		//	追従移動
		this.gameObject.transform.position = GameObject.Find("goSideFlicker").transform.position;
		this.gameObject.transform.AddPositionY (BLAST_POS_ADD_Y);
		//	シールドゲージ量わりへり
		if (rGuageResource.guageNow > 0)
		{
			// The drain can overshoot below 0 by up to 0.5; the next frame clamps it to 0.
			rGuageResource.guageNow -= USE_GUAGE;
		}
		else
		{
			rGuageResource.guageNow = 0f;
		}
		//	破壊開始条件：シールドゲージ残あり
		if (rGuageResource.guageNow > 0)
		{
			//	画像スケール調整：シールド発動中
			if (addScale < 1f)
			{
				// Starting from 0, the scale reaches 1 after 20 frames at 0.05 each.
				addScale += ADD_SCALE_SPD;
				this.gameObject.transform.localScale = new Vector3 (addScale, addScale, 0f);
			}
			//	ブラストVOICE演出
			if (rGuageResource.guageNow < rGuageResource.guageSize * 0.4f && isVoiceBlastEnd == false)
			{
				// Example: with guageSize 100, the voice plays on the first frame the gauge falls
				// below 40.
				isVoiceBlastEnd = true;
				AudioManager.Instance.PlayVoicePlayer ("ma0084", false);
			}
		}
		else
		{
			//	シールドゲージが無いので縮小
			if (addScale > 0f)
			{
				// From 1 the scale goes 0.85, 0.70 … 0.10, then -0.05, which trips the destroy
				// check below on that same frame.
				addScale -= 0.15f;
				this.gameObject.transform.localScale = new Vector3 (addScale, addScale, 0f);
			}
			else
			{
				addScale = 0f;
				this.gameObject.transform.localScale = new Vector3 (addScale, addScale, 0f);
			}
			if (gameObject.transform.localScale.x <= 0f)
			{
				//	破壊開始条件：ガード縮小終了
				rGuageResource.isChargedVoice = false;
				Destroy (this.gameObject);
			}
		}

		circleCount += 0.7f;
		// The circle scale climbs from 0 to just under 5 and then wraps, one cycle roughly every 7
		// frames (5 / 0.7).
		goBlastCircle.transform.localScale = new Vector3 (circleCount%5, circleCount%5, 0f);

		fakeShotCount++;

		// Counter values 5, 10, 15 … each spawn a shot aimed at 90 degrees from the shield
		// position.
		if (fakeShotCount % 5 == 0)
		{
			GameObject goFakeShot = new GameObject ();
			goFakeShot.AddComponent<EyeonicBlastFakeShot> ().initShot (this.gameObject.transform.position, 90f);
		}
	}

	void OnDestroy()
	{
		// Removes the marker that init_x3 creates under this name.
		Destroy (GameObject.Find ("go_x3"));
	}
	//=========================================================
	//					独自 メソッド
	//=========================================================

	public void init()
	{
		shotPower = SHOT_POWER;

		this.name = "goEyeonicBlastStg";
		this.gameObject.AddComponent (typeof(BoxCollider2D));
		this.gameObject.AddComponent (typeof(SpriteRenderer));
		this.gameObject.AddComponent (typeof(AlphaFade));
		this.gameObject.AddComponent (typeof(Rigidbody2D));
		string img = "Images/stg/stg_eyeonic_blast2";
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader (img);
		//レイヤー、座標設定
		this.gameObject.transform.position = GameObject.Find("goSideFlicker").transform.position;
		this.gameObject.transform.AddPositionY(BLAST_POS_ADD_Y);
		//	開始時はシールドサイズ0から拡大していくため
		this.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
		this.gameObject.renderer.sortingLayerName = "Charactor";
		this.gameObject.renderer.sortingOrder = 1999;
		this.gameObject.GetComponent<BoxCollider2D> ().center = new Vector2 (0f, 0f);
		// 3 wide and USE_GUAGE_DEFAULT (20) tall in local units, so the hit area scales with the
		// shield.
		this.gameObject.GetComponent<BoxCollider2D> ().size = new Vector2 (3f, USE_GUAGE_DEFAULT);
		this.gameObject.GetComponent<BoxCollider2D> ().isTrigger = true;
		this.gameObject.GetComponent<Rigidbody2D> ().mass = 0.1f;
		this.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0f;
		this.gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
		this.gameObject.AddComponent<AlphaFade> ().Init (0f, 0.5f, 0.02f, AlphaFade.PLAY_STYLE.Once);
		//SO0001(NO_RECOIL)レイヤー：自キャラ攻撃別レイヤー（見た目は同じ扱い）
		this.gameObject.layer = 13;
		// Layer 13 and this tag match what Q6Shot and Q6Wave use.
		this.gameObject.tag = "tagQ6SHOT";

		//	ブラスト音アナウンス
		AudioManager.Instance.PlayVOICE2 ("ma0043", false);
		//	ブラストサークル発動
		initBlastCircle ();

		AudioManager.Instance.PlaySE ("KOUKAON_LAB_beamgun1", false);

		rGM = GameObject.Find ("goGM").GetComponent<GM> ();
		// Both references are cached last, and Update dereferences them.
		rGuageResource = GameObject.Find ("goEyeonicForce").GetComponent<GuageResource>();
	}

	private void initBlastCircle()
	{
		goBlastCircle = new GameObject ();
		// Parenting makes the circle follow the shield, and its own scale animates on top of the
		// shield's scale.
		goBlastCircle.transform.parent = this.gameObject.transform;
		goBlastCircle.name = "goBlastCircle";
		goBlastCircle.AddComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader ("Images/eyeonic_circle");
		goBlastCircle.transform.position = this.gameObject.transform.position;

		goBlastCircle.transform.localScale = new Vector3 (0f, 0f, 0f);
		goBlastCircle.renderer.sortingLayerName = "Charactor";
		goBlastCircle.renderer.sortingOrder = 9;
	}

	private void init_x3()
	{
		GameObject goX3 = new GameObject ();
		goX3.name = "go_x3";
		goX3.AddComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader ("Images/stg/stg_x3");
		float baseX = 2.7f;
		// Starts 3 units right of 2.7 and slides back to x 2.7 at 0.04.
		goX3.transform.position = new Vector3 (baseX+3f, 4.48f, 0f);
		goX3.transform.localScale = new Vector3 (0.8f, 0.8f, 0f);
		goX3.renderer.sortingLayerName = "Info";
		goX3.renderer.sortingOrder = 0;
		goX3.AddComponent<PlusMoveSlide>().initMoveUpDown(baseX, goX3.transform.position.y, 0.04f);
	}
}
