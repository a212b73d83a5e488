/*
 * Drives a gossip pickup. init places it at the parent's position with a sprite, a trigger
 * collider on the ItemGossip layer and a zero-gravity body, and picks a sideways direction. Update
 * then moves it on each unpaused frame with the same rise-then-fall speed as a coin. catchGossip
 * records the pickup by saving 1 under the Gossip and GossipNew keys for its id; ITEM_SWITCHER
 * reads the Gossip key so an already found gossip is not dropped again.
 */
using UnityEngine;

public class ITEM_Gossip : MonoBehaviour {
	
	const float ITEM_X_AJAST_LEFT = -2.5f;
	const float ITEM_X_AJAST_RIGHT = 2.5f;
	
	int moveWay;
	string strGossipID =string.Empty;
	
	float spdAdd = -0.003f;
	float spdNow = 0.08f;
	
	void Update () {

		if(GameObject.Find("goGM").GetComponent<GM>().gamePause == true){
			return;
		}
 		move();
	}
	
	public void move(){
 		spdNow += spdAdd;
		gameObject.transform.AddLocalPositionY(spdNow);
		
		// The sideways step is 10 * -0.003 * moveWay = -0.03 * moveWay per frame, so moveWay -1
		// moves the item right by 0.03 and moveWay 1 moves it left, pulling edge items toward the
		// center.
		gameObject.transform.AddPositionX(10f*spdAdd*moveWay);
	}
	
	public void init(GameObject _goParent, string _strGossipID){
		
		name = "goItemGossip";
		
		strGossipID = _strGossipID;
		
		string tmpStrImage = "Images/info_gosip";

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
		
		if(gameObject.transform.position.x < ITEM_X_AJAST_LEFT){
			moveWay = -1;
		}else if(gameObject.transform.position.x > ITEM_X_AJAST_RIGHT){
			moveWay = 1;
		}else{
			moveWay = 0;
		}
	}
	
	
	public void catchGossip(){
		string tmpString = "Gossip"+strGossipID;
		string tmpStringNew = "GossipNew"+strGossipID;
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt(tmpString, 1, false);
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt(tmpStringNew, 1, false);
	}
}
