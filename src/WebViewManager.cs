using UnityEngine;

/// <summary>
/// Shows a page in the device web view. The view object is made in the current scene, so it
/// goes away with the scene that showed it.
/// </summary>
public class WebViewManager : SingletonMonoBehaviour<WebViewManager> {

	private WebViewObject webViewObject;

	//ブラウザ表示（余白はピクセル）
	public void ShowBrows(bool transparent, string url, int left, int top, int right, int bottom)
	{
		if (webViewObject == null) {
			webViewObject = new GameObject("WebViewObject").AddComponent<WebViewObject>();
		}
		webViewObject.Init(transparent);
		webViewObject.SetMargins(left, top, right, bottom);
		webViewObject.SetVisibility(true);
		webViewObject.LoadURL(url);
	}

	//表示切替
	public void SetVisibility(bool visibility)
	{
		webViewObject.SetVisibility(visibility);
	}
}
