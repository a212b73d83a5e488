/*
 * Builds four GUIStyles for on-screen info text when the object starts. Each style gets a font
 * size scaled by ScreenSize.AJAST, a semi-transparent black background loaded from Resources, and
 * a text color. SetInfoCustom is public, so callers can rebuild the custom style with their own
 * size and color.
 */
using UnityEngine;

public class GuiStyleManager : SingletonMonoBehaviour<GuiStyleManager> {
	
	/// <summary>
	/// Base size before AJAST scales it.
	/// </summary>
	public const int FONT_SIZE_INFO    = 14;
	private const string backGroundImage_black_a50   = "Images/Common/panel_black_a50";
	private const string backGroundImage_black_a75   = "Images/Common/panel_black_a75";
	
	public GUIStyle gsInfoBlack;
	public GUIStyle gsInfoBlue;
	public GUIStyle gsInfoWhite;
	public GUIStyle gsInfoCustom;
	
	// Use this for initialization
	void Start () {
		// Both background paths are checked before the Set methods load them.
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck(backGroundImage_black_a50);
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck(backGroundImage_black_a75);
		
		SetInfoBlack();
		SetInfoBlue();
		SetInfoWhite();
		// The custom style starts at size 12 in black until a caller replaces it.
		SetInfoCustom(12, Color.black);
	}
	private void SetInfoBlack(){
		gsInfoBlack = new GUIStyle ();
		gsInfoBlack.fontSize = ScreenSize.AJAST(FONT_SIZE_INFO);
		gsInfoBlack.normal.background = Resources.Load<Texture2D> (backGroundImage_black_a50);
		gsInfoBlack.normal.textColor = Color.black;
	}
	private void SetInfoBlue(){
		gsInfoBlue = new GUIStyle ();
		gsInfoBlue.fontSize = ScreenSize.AJAST(FONT_SIZE_INFO);
		gsInfoBlue.normal.background = Resources.Load<Texture2D> (backGroundImage_black_a50);
		gsInfoBlue.normal.textColor = Color.blue;
	}
	private void SetInfoWhite(){
		gsInfoWhite = new GUIStyle ();
		gsInfoWhite.fontSize = ScreenSize.AJAST(FONT_SIZE_INFO);
		// The white style uses the a75 background, while the other styles use a50.
		gsInfoWhite.normal.background = Resources.Load<Texture2D> (backGroundImage_black_a75);
		gsInfoWhite.normal.textColor = Color.yellow;
		gsInfoWhite.normal.textColor = Color.white;
	}

	//フォントサイズ・フォントカラーを呼び出し時に設定
	public void SetInfoCustom(int fontsize, Color fontcolor){
		// A new object is created each call, so any code holding the earlier style keeps the old
		// settings.
		gsInfoCustom = new GUIStyle ();
		gsInfoCustom.fontSize = ScreenSize.AJAST(fontsize);
		gsInfoCustom.normal.background = Resources.Load<Texture2D> (backGroundImage_black_a50);
		gsInfoCustom.normal.textColor = fontcolor;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
