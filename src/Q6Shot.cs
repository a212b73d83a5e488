/*
 * Moves a player shot in a straight line. initShot adds the sprite, trigger collider, rigidbody
 * and fade, stores the angle in radians, tags the shot on layer 13 and switches it to MOVE. Each
 * unpaused frame, Update steps the shot along that angle and destroys it once it rises above y 10.
 */
using UnityEngine;

public class Q6Shot : MonoBehaviour {

	//=========================================================
	//					定数や変数
	//=========================================================
	//ショット状態
	public const int SHOT_STATE_APPEAR = 0;
	public const int SHOT_STATE_STANDBY = 1;
	/// <summary>
	/// Only this state moves the shot; in APPEAR and STANDBY, Update does nothing.
	/// </summary>
	public const int SHOT_STATE_MOVE = 2;
	//ショットスピード
	public const float SHOT_SPEED = 0.35f;
	//ショットパワー
	public const float SHOT_POWER = 1f;
	//ショットモード
	public int shotMode;
	//ショット角度
	public float shotRadian;
	//ショットスピード
	public float shotSpeed;
	//ショットパワー
	public float shotPower;
	//ヒットカウント
	public int hitCount;

	/// <summary>
	/// Assigned at the end of initShot; Update dereferences it, so initShot must run before the
	/// first frame update.
	/// </summary>
	private GM rGM;


	//=========================================================
	//					Unity メソッド
	//=========================================================
	//域初期化
	void Start () {


	}

	void Update () {

		//ゲームストップ中は動作停止
		if(rGM.gamePause == true) return;
		//	分岐別
		if(shotMode == SHOT_STATE_MOVE)
		{
			move();
		}
	}
	//削除・消去処理
	void OnDestroy()
	{
	}
	//=========================================================
	//					独自メソッド
	//=========================================================
	private void move()
	{
		//頂点座標
		this.gameObject.transform.AddLocalPositionX (Mathf.Cos (shotRadian)*shotSpeed);
		// The step is speed times the unit vector of the angle, so at 90 degrees it is (0, 0.35)
		// per frame.
		this.gameObject.transform.AddLocalPositionY (Mathf.Sin (shotRadian)*shotSpeed);

		// Example: spawned from y 0, the shot starts at 0.22 and passes 10 after 28 frames; shots
		// moving sideways or down are never caught by this check.
		if (this.gameObject.transform.position.y > 10)Destroy (this.gameObject);
	}
	//パーティクルシュートよーショット
	public void initShot(Vector3 pos, float angle)
	{
		this.name = "goQ6Shot";
		shotMode = Q6Shot.SHOT_STATE_APPEAR;
		shotSpeed = Q6Shot.SHOT_SPEED;
		shotPower = Q6Shot.SHOT_POWER;
		hitCount = 0;

		//コンポーネント追加
		this.gameObject.AddComponent (typeof(CircleCollider2D));
		this.gameObject.AddComponent (typeof(SpriteRenderer));
		this.gameObject.AddComponent (typeof(AlphaFade));
		this.gameObject.AddComponent (typeof(Rigidbody2D));
		string img = "Images/stg/stg_pshot1";
		//コンポーネントでスプライトを変更する
		this.gameObject.GetComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader(img);
		//レイヤー、座標設定
		this.gameObject.transform.position = new Vector3 (pos.x, pos.y+0.22f, pos.z);
		this.gameObject.transform.localScale = new Vector3 (0.8f, 1f, 0f);
		this.gameObject.renderer.sortingLayerName = "Charactor";
		this.gameObject.renderer.sortingOrder = 999;
		this.gameObject.GetComponent<CircleCollider2D> ().center = new Vector2(0f,0f);
		this.gameObject.GetComponent<CircleCollider2D> ().radius = 0.5f;
		this.gameObject.GetComponent<CircleCollider2D> ().isTrigger = true;
		this.gameObject.GetComponent<Rigidbody2D> ().mass = 0.1f;
		this.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0f;
		this.gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
		this.gameObject.AddComponent<AlphaFade> ().Init (0f, 1f, 0.02f, AlphaFade.PLAY_STYLE.Once);
		// Converted once here, so move can pass it straight to Cos and Sin.
		this.gameObject.GetComponent<Q6Shot> ().shotRadian = angle * Mathf.Deg2Rad;
		//角度、每フレーム移動の速さを求める
		//SO0001(NO_RECOIL)レイヤー：自キャラ攻撃別レイヤー（見た目は同じ扱い）
		this.gameObject.layer = 13;
		this.gameObject.tag = "tagQ6SHOT";
		// Set only after all setup above is done, so a paused or unfinished object never moves.
		shotMode = SHOT_STATE_MOVE;
		rGM = GameObject.Find ("goGM").GetComponent<GM> ();

		this.transform.Rotate (new Vector3 (0f, 0f, 90f));
	}

}
