/*
 * Sets up this object as a return button: it renames it goReturnButton and adds a ButtonPanel
 * through initJumpButton with the button image, a position and the target scene name. The
 * one-argument init takes the position from the public default fields.
 */
using UnityEngine;

//戻るボタン共通利用のため、コンポーネントに設定する仕組みに
public class ReturnButton : MonoBehaviour
{

	public const string HOME_SCENE = "101_Lobby";

	public const float SLIDE_X = 2.0f;
	public const float SLIDE_SPD = 0.3f;

	public float return_button_pos_x = -2.7f;
	public float return_button_pos_y = -4.98f;
	public float return_button_pos_y_r = +4.28f;
	public void init(string _strScene)
	{
		init(_strScene, return_button_pos_x, return_button_pos_y);
	}

	public void init(string strScene, float _posX, float _posY)
	{
		gameObject.name = "goReturnButton";

		//ボタンのアニメーションを初期化
		gameObject.AddComponent<ButtonPanel>().initJumpButton(
			gameObject.name,
			"Images/button_return",
		new Vector3(_posX, _posY, 0),
			new Vector3(1, 1, 0),
		"Info",
			9,
			0,
			strScene);

		//バネ無し
		gameObject.GetComponent<ButtonPanel>().rappidPermission = true;
	}
}
