/*
 * A clickable link button. init records the object's current scale as its rest size and stores the
 * URL. Pressing shrinks x and y to 90%, and releasing plays a sound effect, restores the rest
 * scale and opens the URL.
 */
using UnityEngine;

public class WebLinkButton : MonoBehaviour
{
	public Vector3 BaseScale;
	private string strURL;
	private string SeName = "_gachiyo_piko"; // 使用するSE
	private float BaceMag = 0.9f;

	// ---------------------------------
	// クリック開始
	// ---------------------------------
	void OnMouseDown ()
	{
		// Scales from the current size and sets z to 1, so a scale of 2 becomes 1.8.
		this.transform.localScale = new Vector3 ( this.transform.localScale.x * BaceMag, this.transform.localScale.y * BaceMag, 1 );
	}

	// ---------------------------------
	// ブラウザにURLに飛ぶ
	// ---------------------------------
	void OnMouseUp ()
	{
		SingletonMonoBehaviour <AudioManager>.Instance.PlaySE ( SeName, false ) ;
		this.transform.localScale = BaseScale;
		Application.OpenURL( this.strURL );
	}

	// ---------------------------------
	// 初期化
	//
	// @param _strURL  アタッチする際に指定したようのURL
	// ---------------------------------
	public void init( string _strURL )
	{
		// OnMouseUp restores this value, so init must run before the first click.
		this.BaseScale = this.gameObject.transform.localScale;
		this.strURL = _strURL;
	}
}
