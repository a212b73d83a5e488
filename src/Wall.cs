/*
 * Builds a lobby wall at runtime. Start adds a sprite, a 2D box collider, a 2D rigidbody and a
 * Shaker to this object and configures them, and setWallPos moves it.
 */
using UnityEngine;

/// <summary>
/// ロビー画面用壁
/// </summary>
public class Wall : MonoBehaviour
{
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		this.initWall ();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
	}

	/// <summary>
	/// 壁画像生成
	/// </summary>
	public void initWall ()
	{
		// Components are added before the GetComponent calls below, which depend on them being
		// present.
		this.gameObject.AddComponent(typeof(SpriteRenderer));
		this.gameObject.AddComponent(typeof(BoxCollider2D));
		this.gameObject.AddComponent(typeof(Rigidbody2D));
		this.gameObject.AddComponent (typeof(Shaker));

		string path = "Images/Common/panel_nonColor";
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck(path);
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
	
		// The collider size is in local units. With no scaled parent, this 64 by 5 scale stretches
		// the 64 by 0.1 box to 4096 by 0.5 world units.
		this.gameObject.transform.localScale = new Vector3(64f, 5f, 0f);
		this.gameObject.renderer.sortingLayerName = "Charactor";
		this.gameObject.renderer.sortingOrder = 5;

		this.gameObject.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f);
		this.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(64f, 0.1f);
		this.gameObject.GetComponent<BoxCollider2D> ().isTrigger = false;
		
		// The huge mass, zero gravity and non-kinematic body keep the wall from falling. It still
		// collides with lighter dynamic bodies, which barely move it.
		this.gameObject.GetComponent<Rigidbody2D>().mass = 1000000;
		this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		this.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	}

	/// <summary>
	/// 壁位置指定
	/// </summary>
	/// <param name="wallPos">壁位置設定.</param>
	public void setWallPos (Vector3 wallPos)
	{
		this.gameObject.transform.position = wallPos;
	}
}
