/*
 * Toggles GM.gamePause when this sprite is clicked; the BoxCollider2D is what lets it receive
 * OnMouseDown. Pausing moves the button to goSideFlicker's position, clamped to ±2.9 in x,
 * enlarges it, shows the resume sprite and slides goReturnButton to its stored position. Resuming
 * restores the waiting position, scale and sprite and slides the return button 2 units left.
 * Clicks are ignored while a GameOverMenu exists, and init must run first to cache GM.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	private const float POS_Z_ADJUST = -0.2f;
	private float limitX = 2.9f;

	public Vector3 BaseScale;
	private GM rGM;
	private string SeName = "_gachiyo_piko";
	private Vector3 waitingPos = new Vector3( 2.50f, -4.98f, POS_Z_ADJUST);
	private Vector3 waitingScale = new Vector3( 0.7f, 0.7f, 0);
	private Vector3 activeScale = new Vector3( 1.0f, 1.0f, 0);

	public void init() {
		gameObject.name = "goPauseButton";
		gameObject.transform.position = waitingPos;    
		gameObject.transform.localScale = waitingScale;  
		BaseScale = gameObject.transform.localScale; //拡大率を記録
		gameObject.AddComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/button_pause");
		gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Info";
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
		gameObject.AddComponent<BoxCollider2D>();	
		gameObject.GetComponent<BoxCollider2D>().center = new Vector2(0, 0);	//当たり判定を调整
		gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
		gameObject.layer = 8;

		rGM = GameObject.Find("goGM").GetComponent<GM>();
	}

	void OnMouseDown (){
		//リザルト生成時にはポーズをさせない
		if(GameObject.Find(GameOverMenu.NAME_GAME_OVER_MENU) != null){return;}
			
		if(rGM.gamePause == false ){
			play2pause();
		}else{
			pause2play();
		}
		
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SeName);
  	}



	void play2pause(){
		gameObject.transform.position = GameObject.Find("goSideFlicker").transform.position;
		gameObject.transform.AddPositionZ(POS_Z_ADJUST);
		// Shifts the button by the negative of InputManager.flick_Y_adjust from the flicker's y.
		gameObject.transform.AddPositionY(-1 * SingletonMonoBehaviour<InputManager>.Instance.flick_Y_adjust);
		gameObject.transform.localScale = activeScale;

		//ズレが生じた場合の対策
		if(-1 * limitX > gameObject.transform.position.x){
			// Example: a flicker at x 3.4 leaves the button at 2.9, and one at -3.4 leaves it at
			// -2.9.
			gameObject.transform.SetPositionX(-1 * limitX);
		}
		if(limitX < gameObject.transform.position.x){
			gameObject.transform.SetPositionX(limitX);
		}

		gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/button_resume");

		
		//移動を反映
		var rButton = GameObject.Find("goReturnButton");
		rButton.GetComponent<PlusMoveSlide>().initMoveLinear( rButton.GetComponent<ReturnButton>().return_button_pos_x, 
													        rButton.GetComponent<ReturnButton>().return_button_pos_y, 0.3f);
		
		rGM.gamePause = true;
	}



	void pause2play(){
		gameObject.transform.position = waitingPos;
		gameObject.transform.localScale = waitingScale;
		gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/button_pause");

		
		//移動を反映
		var rButton = GameObject.Find("goReturnButton");
		rButton.GetComponent<PlusMoveSlide>().initMoveLinear( rButton.GetComponent<ReturnButton>().return_button_pos_x - 2, 
													        rButton.GetComponent<ReturnButton>().return_button_pos_y, 0.3f);
		
		// leaveFlag is cleared together with the pause flag, as initContinueExec does when play
		// resumes after a game over.
		SingletonMonoBehaviour<InputManager>.Instance.leaveFlag = false;
		rGM.gamePause = false;
	}
}
