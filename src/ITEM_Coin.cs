/*
 * Drives one score coin. init builds its sprite, trigger collider on the ItemGossip layer,
 * zero-gravity body and Shaker at the given x and y, and sets score to SCORE_VALUE. Update then
 * moves it vertically on each unpaused frame.
 */
using UnityEngine;

public class ITEM_Coin : MonoBehaviour {
	
	public int score;
	public const int SCORE_VALUE = 1;
	
	/// <summary>
	/// Vertical speed starts at 0.08 and drops by 0.003 per frame, so the coin rises, stops near
	/// frame 27 (0.08 - 27*0.003 = -0.001) and then falls ever faster.
	/// </summary>
	float spdAdd = -0.003f;
	float spdNow = 0.08f;
	
	void Update () {

		if(GameObject.Find("goGM").GetComponent<GM>().gamePause == true){
			return;
		}

 		spdNow += spdAdd;
		gameObject.transform.AddLocalPositionY(spdNow);
	}
	
	public void init(Vector3 _goPos){
		
		name = "goCoin";
		
		gameObject.AddComponent(typeof(SpriteRenderer));
		gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/stg/stg_coin");
		gameObject.GetComponent<SpriteRenderer>().renderer.sortingLayerName = "Charactor";
		gameObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = 0;
		
		gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
		
		gameObject.AddComponent(typeof(CircleCollider2D));
		gameObject.GetComponent<CircleCollider2D>().radius = 0.3f;
		gameObject.GetComponent<CircleCollider2D>().center = new Vector2(0.0f, 0.0f);
		gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
		gameObject.layer = (int)GameLib.LAYERS.ItemGossip;
		
		gameObject.AddComponent(typeof(Rigidbody2D));
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		
		gameObject.AddComponent(typeof(Shaker));
		
		gameObject.transform.SetPositionX(_goPos.x);
		gameObject.transform.SetPositionY(_goPos.y);
		
		initTypical();
	}
	
	
	public void initTypical(){
		score = SCORE_VALUE;
	}
}
