using UnityEngine;

/// <summary>
/// A sprite panel, or a button made of one. On release a jump button loads a scene through
/// FadeManager, an exec button sends a method to the object of a given name, and a web url button
/// opens an address.
/// </summary>
public class ButtonPanel : MonoBehaviour {

	private const int ACT_NONE = 0;
	private const int ACT_JUMP = 1;
	private const int ACT_EXEC = 2;
	private const int ACT_WEB_URL = 3;

	/// <summary>
	/// Lets every press act. Without it a button acts once, as the scene load or the close it
	/// starts is not to be run twice.
	/// </summary>
	public bool rappidPermission = false;

	/// <summary>
	/// The scale a pressed button returns to; init sets it to the scale given.
	/// </summary>
	public Vector3 BaseScale;

	private string SeName = "_gachiyo_piko"; // 使用するSE
	private float BaceMag = 0.9f; // 押下時の縮小率

	private int actType = ACT_NONE;
	private string strTarget; // シーン名、オブジェクト名、URL
	private string strMethod;
	private bool isSe = true;
	private bool isReduce = true;
	private bool isPushed = false;

	public void initPanel(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order) {
		name = goName;
		gameObject.AddComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(imagePath);
		renderer.sortingLayerName = sortingLayer;
		renderer.sortingOrder = order;
		transform.position = position;
		transform.localScale = scale;
		BaseScale = scale;
	}

	public void initJumpButton(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, string sceneName) {
		initButton(goName, imagePath, position, scale, sortingLayer, order, hitPadding, ACT_JUMP, sceneName, null);
	}

	public void initExecButton(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, string targetObjectName, string methodName) {
		initButton(goName, imagePath, position, scale, sortingLayer, order, hitPadding, ACT_EXEC, targetObjectName, methodName);
	}

	public void initExecButtonNoSe(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, string targetObjectName, string methodName) {
		initExecButton(goName, imagePath, position, scale, sortingLayer, order, hitPadding, targetObjectName, methodName);
		isSe = false;
	}

	public void initExecButtonNotReduce(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, string targetObjectName, string methodName) {
		initExecButton(goName, imagePath, position, scale, sortingLayer, order, hitPadding, targetObjectName, methodName);
		isReduce = false;
	}

	public void initWebUrl(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, string url) {
		initButton(goName, imagePath, position, scale, sortingLayer, order, hitPadding, ACT_WEB_URL, url, null);
	}

	private void initButton(string goName, string imagePath, Vector3 position, Vector3 scale, string sortingLayer, int order, float hitPadding, int _actType, string _strTarget, string _strMethod) {
		initPanel(goName, imagePath, position, scale, sortingLayer, order);
		// The collider takes the sprite's size; hitPadding widens it by that many image pixels on
		// every side (100 to a unit).
		BoxCollider2D box = gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(box.size.x + hitPadding * 2 / 100f, box.size.y + hitPadding * 2 / 100f);
		actType = _actType;
		strTarget = _strTarget;
		strMethod = _strMethod;
	}

	void OnMouseDown() {
		if (isPushed) return;
		if (isReduce) transform.localScale = new Vector3(BaseScale.x * BaceMag, BaseScale.y * BaceMag, BaseScale.z);
		if (isSe) SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SeName);
	}

	void OnMouseUp() {
		transform.localScale = BaseScale;
	}

	// Released over the button: act.
	void OnMouseUpAsButton() {
		if (isPushed) return;
		isPushed = !rappidPermission;
		switch (actType) {
		case ACT_JUMP:
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(strTarget, "black", 0.2f);
			break;
		case ACT_EXEC:
			GameObject.Find(strTarget).SendMessage(strMethod);
			break;
		case ACT_WEB_URL:
			Application.OpenURL(strTarget);
			break;
		}
	}
}
