/*
 * Drives a power-up pickup built like the gossip item, on the same ItemGossip layer and with the
 * same movement. It carries a SCORE of 5 for other code to read, and catchPower only writes a log
 * line.
 */
using UnityEngine;

public class ITEM_Power : MonoBehaviour {
	
	const float ITEM_X_AJAST_LEFT = -2.5f;
	const float ITEM_X_AJAST_RIGHT = 2.5f;

	public const int SCORE = 5;

	int moveWay;
	
	float spdAdd = -0.003f;
	float spdNow = 0.08f;
	
	void Update () {

		if(GameObject.Find("goGM").GetComponent<GM>().gamePause == true){
			return;
		}
 		move();
	}
	
	/// <summary>
	/// The vertical speed starts at 0.08 and loses 0.003 each unpaused frame, the same curve as a
	/// coin.
	/// </summary>
	public void move(){
 		spdNow += spdAdd;
		gameObject.transform.AddLocalPositionY(spdNow);
		
		gameObject.transform.AddPositionX(10f*spdAdd*moveWay);
	}
	
	public void init(GameObject _goParent){
		
	    name = "goItemPower";
		
		string tmpStrImage = "Images/stg/stg_power";

		gameObject.AddComponent(typeof(SpriteRenderer));
		gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(tmpStrImage);
		
		gameObject.transform.position = new Vector3(_goParent.transform.position.x, _goParent.transform.position.y, 0.0f);
		
		
		gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
		
		gameObject.GetComponent<SpriteRenderer>().renderer.sortingLayerName = "Charactor";
		gameObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = 999;
		
		gameObject.AddComponent(typeof(CircleCollider2D));
		gameObject.GetComponent<CircleCollider2D>().radius = 0.3f;
		gameObject.GetComponent<CircleCollider2D>().center = new Vector2(0.0f, 0.0f);
		gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
		gameObject.layer = (int)GameLib.LAYERS.ItemGossip;
		
		gameObject.AddComponent(typeof(Rigidbody2D));
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
		gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	
		// An item spawned at x 3.0 gets moveWay 1, so move shifts it 0.03 left per frame, and one
		// at x -3.0 drifts right. Between -2.5 and 2.5 the item only moves vertically.
		if(gameObject.transform.position.x < ITEM_X_AJAST_LEFT){
			moveWay = -1;
		}else if(gameObject.transform.position.x > ITEM_X_AJAST_RIGHT){
			moveWay = 1;
		}else{
			moveWay = 0;
		}
	}
	
	
	public void catchPower(){
		Debug.Log("---catchPower: ");
	}
}
