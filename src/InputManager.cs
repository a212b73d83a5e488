using UnityEngine;

/// <summary>
/// Moves the ship with the held pointer in 201_Game, pauses when the pointer leaves, and fires
/// the blast on a second finger. Works only during play: not paused, no game-over menu.
/// </summary>
public class InputManager : SingletonMonoBehaviour<InputManager> {

	private const float LIMIT_X = 3.2f;
	private const float LIMIT_Y = 5.68f;

	//移動量の倍率（GMがオプションから設定）
	public float flickAjast = 1f;
	//指と機体の縦の距離（ポーズ時の再開ボタン位置）
	public float flick_Y_adjust;
	//指を離してポーズした
	public bool leaveFlag;

	private bool isHold;
	private Vector3 posBefore;
	private int touchCountBefore;

	void Update () {
		updateGame();
		touchCountBefore = Input.touchCount;
	}

	private void updateGame()
	{
		GameObject goSideFlicker = GameObject.Find("goSideFlicker");
		GameObject goGM = GameObject.Find("goGM");
		if (Application.loadedLevelName != "201_Game" || goSideFlicker == null || goGM == null
			|| goGM.GetComponent<GM>().gamePause || GameObject.Find(GameOverMenu.NAME_GAME_OVER_MENU) != null) {
			isHold = false;
			return;
		}

		//指を離したらポーズボタンと同じくポーズ
		if (Input.GetMouseButtonUp(0)) {
			isHold = false;
			leaveFlag = true;
			GameObject.Find("goPauseButton").SendMessage("play2pause");
			return;
		}
		if (!Input.GetMouseButton(0)) {
			isHold = false;
			return;
		}

		// The ship follows the pointer's movement, not its position.
		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (isHold) {
			Vector3 ship = goSideFlicker.transform.position + (pos - posBefore) * flickAjast;
			goSideFlicker.transform.position = new Vector3(Mathf.Clamp(ship.x, -LIMIT_X, LIMIT_X), Mathf.Clamp(ship.y, -LIMIT_Y, LIMIT_Y), goSideFlicker.transform.position.z);
		}
		isHold = true;
		posBefore = pos;
		flick_Y_adjust = goSideFlicker.transform.position.y - pos.y;

		//2本目の指でブラスト
		if (Input.touchCount >= 2 && touchCountBefore < 2) {
			goSideFlicker.GetComponent<SideFlicker>().makeBlast();
		}
	}
}
