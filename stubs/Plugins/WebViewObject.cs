// Stand-in for the device web view plug-in that WebViewManager drives: it keeps the address,
// margins and visibility it is given and prints the address it loads.
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public bool transparent;
	public string url;
	public int left, top, right, bottom;
	public bool visibility;

	public void Init(bool transparent)
	{
		this.transparent = transparent;
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
		this.left = left;
		this.top = top;
		this.right = right;
		this.bottom = bottom;
	}

	public void SetVisibility(bool visibility)
	{
		this.visibility = visibility;
	}

	public void LoadURL(string url)
	{
		this.url = url;
		Debug.Log("WebViewObject: load " + url);
	}
}
