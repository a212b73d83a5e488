using UnityEngine;
using System.Collections;

/// <summary>
/// Logo that appears after a delay and removes itself; initSf4Ready fades it in with an optional
/// voice, initSlideIn slides and rotates it.
/// </summary>
public class Logos : MonoBehaviour {

	public const string LOGO_TYPE_SF4READY = "sf4";			// Sf4ReadyLogo
	public const string LOGO_TYPE_SLIDE_IN = "slidein";		// SlideInLogo

	private string logoType = string.Empty;
	private string nameStr = string.Empty;
	private string imgPath = string.Empty;
	private Vector3 imgScale;
	private string sortingLayer = string.Empty;
	private int sortingLayerOrder;
	private float fadeTimeSecond;
	private float waitFrames;
	private float dispFrames = -1;
	private float routate;
	private float way;
	private float moveCount;
	private string strVoice;

	void Start () {
	}

	void Update () {
		// dispFrames drops by one per Update, so at 60 fps a 2 s wait plus 3 s display lasts 300
		// frames. The -1 default keeps an uninitialised logo alive.
		if (dispFrames > 0) {
			dispFrames--;
			if (dispFrames <= 0) {
				Destroy(gameObject);
			}
		}

		// Moves 0.1 units per frame along way for moveCount frames, so way 1 and moveCount 20
		// shift the logo 2 units right. Movement starts at init, before the sprite appears.
		if (logoType == LOGO_TYPE_SLIDE_IN) {
			if (moveCount > 0) {
				gameObject.transform.AddPositionX (0.1f*way);
				moveCount--;
			}
		}
	}

	// ============= Sf4ReadyLogoóp =================================================================
	// *nameStr		= Object name
	// *imgPath		= Image path for Resources load
	// *imgPos		= Image Position
	// *imgScale	= Image Size
	// *sortingLayer	= Sorting Layer name
	// *sortingLayerOrder	= Sorting Layer order
	// *fadeTimeSecond = Fade time(second)
	// *waitTimeSecond = Wait time(second)
	// *dispTimeSecond = Display Wait time(second)
	// *strVoice		= Voice
	public void initSf4Ready(
		string _nameStr,
		string _imgPath, Vector3 _imgPos, Vector3 _imgScale,
		string _sortingLayer, int _sortingLayerOrder,
		float _fadeTimeSecond, float _waitTimeSecond, float _dispTimeSecond,
		string _strVoice){

		logoType = LOGO_TYPE_SF4READY;
		nameStr = _nameStr;
		imgPath = _imgPath;
		gameObject.transform.position = _imgPos;
		imgScale = _imgScale;
		sortingLayer = _sortingLayer;
		sortingLayerOrder = _sortingLayerOrder;
		fadeTimeSecond = _fadeTimeSecond;
		// Seconds become frames at an assumed 60 fps: 1.5 s gives 90 frames. Display time includes
		// the wait, so the logo is destroyed _dispTimeSecond after it appears.
		waitFrames = _waitTimeSecond * 60;
		dispFrames = (_waitTimeSecond + _dispTimeSecond) * 60;
		strVoice = _strVoice;

		// Sf4ReadyLogo Exec
		StartCoroutine ("sf4ReadyExec");
	}

	IEnumerator sf4ReadyExec(){
		// Wait
		float cnt = 0;
		// One frame per loop, so the wait is in frames and follows the real frame rate, not wall
		// time.
		while (cnt < waitFrames) {
			cnt++;
			yield return 0;
		}
		
		// Name
		gameObject.name = nameStr;
		// Spriterenderer
		gameObject.AddComponent(typeof(SpriteRenderer));
		// The SpriteRenderer is only added after the wait; calling init twice on the same object
		// would add a second one.
		gameObject.GetComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader(imgPath);
		gameObject.GetComponent<SpriteRenderer> ().renderer.sortingLayerName = sortingLayer;
		gameObject.GetComponent<SpriteRenderer> ().renderer.sortingOrder = sortingLayerOrder;
		gameObject.transform.localScale = imgScale;
		// AlphaFade
		gameObject.AddComponent<AlphaFade>().Init(0, 1, fadeTimeSecond, AlphaFade.PLAY_STYLE.Once);
		// Voice
		if (strVoice != string.Empty) {
			AudioManager.Instance.PlayVOICE1(strVoice, true);
		}
	}

	// =========================== SlideInLogoóp =============================================================
	// *nameStr		= Object name
	// *imgPath		= Image path for Resources load
	// *imgPos		= Image Position
	// *imgScale	= Image Size
	// *sortingLayer	= Sorting Layer name
	// *sortingLayerOrder	= Sorting Layer order
	// *fadeTimeSecond = Fade time(second)
	// *waitTimeSecond = Wait time(second)
	// *dispTimeSecond = Display Wait time(second)
	// *routate		= Rotate
	// *way			= Direction of movement
	// *moveCount	= Number of frames to move
	public void initSlideIn(
		string _nameStr,
		string _imgPath, Vector3 _position, Vector3 _imgScale,
		string _sortingLayer, int _sortingLayerOrder,
		float _fadeTimeSecond, float _waitTimeSecond, float _dispTimeSecond,
		float _routate, float _way, float _moveCount){

		logoType = LOGO_TYPE_SLIDE_IN;
		nameStr = _nameStr;
		imgPath = _imgPath;
		gameObject.transform.position = _position;
		imgScale = _imgScale;
		sortingLayer = _sortingLayer;
		sortingLayerOrder = _sortingLayerOrder;
		fadeTimeSecond = _fadeTimeSecond;
		waitFrames = _waitTimeSecond * 60;
		dispFrames = (_waitTimeSecond + _dispTimeSecond) * 60;
		routate = _routate;
		way = _way;
		moveCount = _moveCount;

		// SlideInLogo Exec
		StartCoroutine ("slideInExec");
	}
	
	IEnumerator slideInExec(){
		// Wait
		float cnt = 0;
		// Same frame-counted wait as sf4ReadyExec; this path plays no fade and no voice.
		while (cnt < waitFrames) {
			cnt++;
			yield return 0;
		}
		
		// Name
		gameObject.name = nameStr;
		// Spriterenderer
		gameObject.AddComponent(typeof(SpriteRenderer));
		gameObject.GetComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader(imgPath);
		gameObject.GetComponent<SpriteRenderer> ().renderer.sortingLayerName = sortingLayer;
		gameObject.GetComponent<SpriteRenderer> ().renderer.sortingOrder = sortingLayerOrder;
		gameObject.transform.localScale = imgScale;
		gameObject.transform.Rotate (new Vector3 (0.0f, 0.0f, routate));		// Rotate
	}


}
