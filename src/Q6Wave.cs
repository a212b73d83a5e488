/*
 * Moves a wave-shaped player shot in a straight line with a box collider, speed 0.5 and a power
 * raised by the caller's bonus. initShot sets up the sprite, collider, rigidbody, layer and tag,
 * stores the angle in radians, switches to MOVE and caches the GM. Each unpaused frame, Update
 * steps the wave along the angle until it passes y 10.
 */
using UnityEngine;

public class Q6Wave : MonoBehaviour {

	//=========================================================
	//					定数や変数
	//=========================================================
	//ショット状態
	public const int WAVE_STATE_APPEAR = 0;
	public const int WAVE_STATE_STANDBY = 1;
	public const int WAVE_STATE_MOVE = 2;
	//ショットスピード
	public const float WAVE_SPEED = 0.5f;
	//ショットパワー
	public const float WAVE_POWER = 1f;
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
	/// Assigned last in initShot and dereferenced by Update, so initShot must run before the first
	/// frame update.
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
		if(shotMode == WAVE_STATE_MOVE)
		{
			// APPEAR and STANDBY leave the wave where it is.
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
		// At 90 degrees the wave advances 0.5 per frame, so starting at y 0.22 it passes 10 on its
		// 20th frame.
		this.gameObject.transform.AddLocalPositionY (Mathf.Sin (shotRadian)*shotSpeed);

		if (this.gameObject.transform.position.y > 10)Destroy (this.gameObject);
	}
	//パーティクルシュートよーショット
	public void initShot(Vector3 pos, float angle, float _pow)
	{
		this.name = "Q6Wave";
		shotMode = WAVE_STATE_APPEAR;
		shotSpeed = WAVE_SPEED;
		// Example: a _pow of 2 gives shotPower 3; a negative _pow drops it below the base 1.
		shotPower = WAVE_POWER + _pow;
		hitCount = 0;
		//コンポーネント追加
		this.gameObject.AddComponent (typeof(BoxCollider2D));
		this.gameObject.AddComponent (typeof(SpriteRenderer));
		this.gameObject.AddComponent (typeof(AlphaFade));
		this.gameObject.AddComponent (typeof(Rigidbody2D));
		string img = "Images/stg/stg_pwave";
		//コンポーネントでスプライトを変更する
		this.gameObject.GetComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader(img);
		//レイヤー、座標設定
		this.gameObject.transform.position = new Vector3 (pos.x, pos.y+0.22f, pos.z);
		this.gameObject.transform.localScale = new Vector3 (1f, 1f, 0f);
		this.gameObject.renderer.sortingLayerName = "Charactor";
		this.gameObject.renderer.sortingOrder = 999;
		this.gameObject.GetComponent<BoxCollider2D> ().center = new Vector2(0f,0f);
		// A hit area 1 wide and 0.5 tall in local units.
		this.gameObject.GetComponent<BoxCollider2D> ().size = new Vector2(1f,0.5f);
		this.gameObject.GetComponent<BoxCollider2D> ().isTrigger = true;
		this.gameObject.GetComponent<Rigidbody2D> ().mass = 0.1f;
		this.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0f;
		this.gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
		//角度、每フレーム移動の速さを求める
		this.gameObject.GetComponent<Q6Wave> ().shotRadian = angle *Mathf.Deg2Rad;
		//SO0001(NO_RECOIL)レイヤー：自キャラ攻撃別レイヤー（見た目は同じ扱い）
		this.gameObject.layer = 13;
		this.gameObject.tag = "tagQ6SHOT";
		// Until this point the state is APPEAR, so Update would leave the wave still.
		shotMode = WAVE_STATE_MOVE;
		rGM = GameObject.Find ("goGM").GetComponent<GM> ();
	}

}
