/*
 * Fades the whole screen by drawing a full-screen panel texture whose opacity changes over time,
 * and can load a new scene while the screen is fully covered. Each public call loads a panel
 * texture chosen by color name and then starts a coroutine. The coroutine ramps the shared
 * fadeAlpha each frame and sets isFading, and OnGUI reads both on every GUI pass. FadeOut and
 * FadeIn are separate halves of a fade, and each calls stepIn on an AdvController when one is
 * found.
 */
using UnityEngine;
using System.Collections;

public class FadeManager : SingletonMonoBehaviour<FadeManager> {

	/// <summary>
	/// Holds whichever panel color was loaded last.
	/// </summary>
	private Texture2D fadeTexture;

	/// <summary>
	/// Panel opacity from 0 to 1, written by the coroutines and read in OnGUI.
	/// </summary>
	private float fadeAlpha = 0;

	public bool isFading = false;
	
	public void Start() {
		// Loads white at start so OnGUI has a texture before any fade call picks a color.
		setColorTexture ("white");
	}

	public void OnGUI(){
		if (isFading == false) {
			return;
		}
		
		// A white tint with fadeAlpha keeps the panel's own colors and changes only its opacity.
		GUI.color = new Color (1, 1, 1, fadeAlpha);
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
	}

	public void LoadLevel( string scene, string strFadeColor, float interval ) {
		setColorTexture (strFadeColor);
		StartCoroutine( TransScene( scene, interval ) );
	}
	
	private void setColorTexture(string strFadeColor) {
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck("Images/Common/panel_" + strFadeColor);
		// For example, "black" gives Images/Common/panel_black; if no Texture2D is found there,
		// the cast yields null.
		fadeTexture = Resources.Load ("Images/Common/panel_" + strFadeColor, typeof (Texture2D)) as Texture2D;
	}


//--------------------------------  FadeInOut  ------------------------------------

	public void FadeInOut( string strFadeColor, float interval ) {
		setColorTexture (strFadeColor);
		StartCoroutine( TransScene( null, interval ) );
	}


	/// <summary>
	/// Ramps to full cover, loads the scene if one was given, then ramps back. With interval 0.5 at
	/// 60 fps, each half lasts about 30 frames.
	/// </summary>
	private IEnumerator TransScene( string scene, float interval ) {
		isFading = true;
		float time = 0;
		// Time advances after the Lerp, so the last alpha in the loop may stop just short of 1.
		while( time <= interval ){
			fadeAlpha = Mathf.Lerp(0f,1f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}
		
		// Unused assets are released while the screen is fully covered, before the next scene
		// loads.
		Resources.UnloadUnusedAssets();
		Debug.Log("unload");
		if (scene != null) {
			Application.LoadLevel (scene);
		}

		time = 0;
		while( time <= interval ){
			fadeAlpha = Mathf.Lerp(1f,0f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}
		isFading = false;

	}

//--------------------------------  FadeOut  ------------------------------------

	public void FadeOut( string strFadeColor, float interval ) {
		setColorTexture (strFadeColor);
		StartCoroutine( FadeOutExec ( interval ) );
	}


	private IEnumerator FadeOutExec ( float interval ) {
		isFading = true;
		float time = 0;
		while( time <= interval ){
			fadeAlpha = Mathf.Lerp(0f,1f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}

		if ( GameObject. Find ("goAdvController") != null) { 
			GameObject.Find ("goAdvController").GetComponent<AdvController> ().stepIn ();
		}
	}

	//--------------------------------  FadeIn  ------------------------------------
	
	public void FadeIn( string strFadeColor, float interval ) {
		setColorTexture (strFadeColor);
		StartCoroutine( FadeInExec ( interval ) );
	}


	/// <summary>
	/// Does not set isFading, so the fade is only drawn if an earlier FadeOut left isFading true.
	/// </summary>
	private IEnumerator FadeInExec ( float interval ) {
		float time = 0;
		while( time <= interval ){
			fadeAlpha = Mathf.Lerp(1f,0f,time/interval);
			time += Time.deltaTime;
			yield return 0;
		}

		isFading = false;

		if ( GameObject. Find ("goAdvController") != null) { 
			GameObject.Find ("goAdvController").GetComponent<AdvController> ().stepIn ();
		}
	}

//--------------------------------  End  ------------------------------------


}
