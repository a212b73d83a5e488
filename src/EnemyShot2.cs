/*
 * The same straight, spinning enemy bullet as EnemyShot1, with its own sprite, sound and object
 * name and a wider 0.35 collider radius. Update looks up the object named goGM on every frame
 * instead of keeping a reference. So init only prepares the components and the heading, and the
 * pause flag is read afresh each frame.
 */
using UnityEngine;







public class EnemyShot2 : MonoBehaviour
{
	public const string tagEnemyShot = "tagEnemyShot";

	bool flgShotEnable;
	public float shotRadian;
	public float shotSpeed;
	public float shotPower;

	public int hitCount;
	
	void Update () 
	{
		// GameObject.Find returns null when no object named goGM exists, and the GetComponent call
		// after it would then throw. The scene must hold that object whenever this bullet exists.
		GM rGM = GameObject.Find("goGM").GetComponent<GM>();
		if(rGM.gamePause) return;
		
		if(flgShotEnable)
		{
			move();
		}


		
		
	}
	
	public void move()
	{
		gameObject.transform.AddLocalPositionX(Mathf.Cos(shotRadian ) * shotSpeed);
		gameObject.transform.AddLocalPositionY(Mathf.Sin(shotRadian ) * shotSpeed);
		transform.Rotate(new Vector3(0,0,-15f));
	}
	
	public void init(Vector3 posParent,float _shotSpeed,float _shotPower,float _angle360)
	{
		name = "goEnemyShot2";
		shotSpeed = _shotSpeed;
		shotPower = _shotPower;
		hitCount = 0;
		gameObject.AddComponent(typeof(CircleCollider2D));
		gameObject.AddComponent(typeof(SpriteRenderer));
		gameObject.AddComponent(typeof(AlphaFade));
		gameObject.AddComponent(typeof(Rigidbody2D));
		string imgName = "Images/stg/stg_eshot2";
		
		gameObject.GetComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader(imgName);
		gameObject.transform.position = new Vector3(posParent.x,posParent.y,0f);		
		gameObject.transform.localScale = new Vector3(1f,1f,0);
		gameObject.renderer.sortingLayerName = "Charactor";
		gameObject.renderer.sortingOrder = 999;
		gameObject.GetComponent<CircleCollider2D>().center = new Vector2(0,0);
		gameObject.GetComponent<CircleCollider2D>().radius = 0.35f;
		gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
		gameObject.GetComponent<Rigidbody2D>().mass = 0.1f;
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		gameObject.GetComponent<AlphaFade>().Init(0, 1, 0.02f ,AlphaFade.PLAY_STYLE.Once);
		
		// _angle360 counts degrees counterclockwise from +x: 240 gives cos -0.5 and sin -0.866, so
		// the bullet moves down and to the left.
		shotRadian = _angle360 * Mathf.Deg2Rad;
		gameObject.layer = (int)GameLib.LAYERS.EnemyShot;//RigidBodyとのぶつかり避けを避けるため
		gameObject.tag = tagEnemyShot;
		
		flgShotEnable = true;
		AudioManager.Instance.PlaySE(SECode.maoudamashii_system45_2 );
	}
}
