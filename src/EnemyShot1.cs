/*
 * A spinning enemy bullet that flies in a straight line at a fixed angle. Callers add this
 * component to an empty GameObject and call init at once. init builds the sprite, trigger collider
 * and rigidbody, turns the degree angle into radians and stores the pause holder. After that, each
 * unpaused Update steps the bullet by shotSpeed along shotRadian.
 */
using UnityEngine;







public class EnemyShot1 : MonoBehaviour
{

	public const string tagEnemyShot = "tagEnemyShot";

	bool flgShotEnable;
	public float shotRadian;
	public float shotSpeed;
	public float shotPower;

	public int hitCount;


	GM rGM;

	void Update () 
	{
		if(rGM.gamePause) return;

		if(flgShotEnable)
		{
			move();
		}


	}
	
	/// <summary>
	/// Steps are per frame with no time scaling. At 270 degrees cos is about 0 and sin is -1, so a
	/// speed of 0.2 moves the bullet 0.2 straight down each frame. The -15 degree spin never
	/// touches shotRadian, so the path stays straight.
	/// </summary>
	public void move()
	{
		gameObject.transform.AddLocalPositionX(Mathf.Cos(shotRadian ) * shotSpeed);
		gameObject.transform.AddLocalPositionY(Mathf.Sin(shotRadian ) * shotSpeed);
		transform.Rotate(new Vector3(0,0,-15f));
	}

	public void init(Vector3 posParent,float _shotSpeed,float _shotPower,float _angle360)
	{
		name = "goEnemyShot1";
		shotSpeed = _shotSpeed;
		shotPower = _shotPower;
		hitCount = 0;
		gameObject.AddComponent(typeof(CircleCollider2D));
		gameObject.AddComponent(typeof(SpriteRenderer));
		gameObject.AddComponent(typeof(AlphaFade));
		gameObject.AddComponent(typeof(Rigidbody2D));
		string imgName = "Images/stg/stg_eshot1";
		
		gameObject.GetComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader(imgName);
		gameObject.transform.position = new Vector3(posParent.x,posParent.y,0f);		
		gameObject.transform.localScale = new Vector3(1f,1f,0);
		gameObject.renderer.sortingLayerName = "Charactor";
		gameObject.renderer.sortingOrder = 999;
		gameObject.GetComponent<CircleCollider2D>().center = new Vector2(0,0);
		gameObject.GetComponent<CircleCollider2D>().radius = 0.2f;
		gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
		gameObject.GetComponent<Rigidbody2D>().mass = 0.1f;
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		gameObject.GetComponent<AlphaFade>().Init(0, 1, 0.02f ,AlphaFade.PLAY_STYLE.Once);

		shotRadian = _angle360 * Mathf.Deg2Rad;
		gameObject.layer = (int)GameLib.LAYERS.EnemyShot;//RigidBodyとのぶつかり避けを避けるため
		gameObject.tag = tagEnemyShot;
		
		flgShotEnable = true;
		AudioManager.Instance.PlaySE(SECode.maoudamashii_system45 );

		// Update reads rGM, and only this line assigns it, so init must run before the first
		// Update.
		rGM = GameObject.Find("goGM").GetComponent<GM>();
	}
}
