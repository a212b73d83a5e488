using UnityEngine;

/// <summary>
/// Alpha fade effect.
/// Usage: Attach this script to a game object you want to use alpha fade.
/// </summary>
public class AlphaFade : MonoBehaviour {

	/// <summary>
	/// fadeState is FADE_DOING from Play until Stop, which a Once fade calls when it finishes.
	/// </summary>
	public const int FADE_NONE = 0;
	public const int FADE_DOING = 1;

	// Fade状態
	public int fadeState = FADE_NONE;

	#region Constants	
	/// <summary>
	/// PlayStyle.
	/// Once : Play alpha fade once. 
	/// Loop : Play alpha fade endless.(loop) 
	/// PingPong : Play alpha fade and return orizinal alpha endless.(loop)
	/// </summary>
	public const int PLAY_STYLE_ONCE = 0;
	public const int PLAY_STYLE_LOOP = 1;
	public const int PLAY_STYLE_PINP = 2;
	public enum PLAY_STYLE { Once = PLAY_STYLE_ONCE, Loop = PLAY_STYLE_LOOP, PingPong = PLAY_STYLE_PINP }
	#endregion	

	#region Instance Variables
	/// <summary>
	/// From alpha.
	/// </summary>
	public float _FromAlpha = 0.0f;

	/// <summary>
	/// To alpha.
	/// </summary>
	public float _ToAlpha = 1.0f;

	/// <summary>
	/// (1sec/1)
	/// </summary>
	public float _Duration = 0.0f;

	/// <summary>
	/// (1sec/1)
	/// </summary>
	public float _StartDelay = 0.0f;

	/// <summary>
	/// PlayStyle.
	/// Once : Play alpha fade once. 
	/// Loop : Play alpha fade endless.(loop) 
	/// PingPong : Play alpha fade and return orizinal alpha endless.(loop)
	/// </summary>
	public int _PlayStyle = PLAY_STYLE_ONCE;

	/// <summary>
	/// When animation finish, send event.
	//  Call "OnFinishedAlphaFade" to target game object.
	/// </summary>
	public GameObject _EventReceiver = null;

	/// <summary>
	/// Name of callback.
	/// </summary>
	public string _CallWhenFinished = null;

	/// <summary>
	/// Play mode.
	/// Only Once.
	/// If use this mode, use always "Play()" method to play.
	/// </summary>
	[SerializeField]
	private bool _PlayOnAwake = false;
	#endregion

	#region Local Variables
	/// <summary>
	/// Taken from this GameObject in Init. Without one, Init and Update do nothing.
	/// </summary>
	private SpriteRenderer _SpriteRenderer;
	private float _DurationTimer;
	private float _DelayTimer;

	private bool _Reverse = false;

	private Color _TempColor = Color.white;
	#endregion

	void Update()
	{
		if (_SpriteRenderer == null) return;

		// Delay...
		if (0 < _DelayTimer) {
			// Holds the start alpha set by Init. Init reloads the delay, so Loop and PingPong wait
			// again on each cycle.
			_DelayTimer -= Time.deltaTime;
			return;
		}

		// Update timer.
		_DurationTimer -= Time.deltaTime;
		
		// Calculate alpha.
		float t = 1.0f - (_DurationTimer / _Duration);
		
		// t = 1 - remaining/_Duration: with _Duration 2 and 0.5 s gone, t is 0.25. Lerp clamps t
		// to 0..1, so once the timer passes zero the alpha equals the target exactly and the
		// equality check below matches. A _Duration of 0 gives an infinite t that clamps the same
		// way.
		_TempColor.a = _Reverse ? 
			Mathf.Lerp(_ToAlpha, _FromAlpha, t) :
				Mathf.Lerp(_FromAlpha, _ToAlpha, t);

		_SpriteRenderer.color = _TempColor;
		

		// Animation is finished, if current alpha is equal to target alpha.
		float targetAlpha = (_Reverse) ? _FromAlpha : _ToAlpha;
		if (_TempColor.a == targetAlpha) {
			switch (_PlayStyle) {
			case PLAY_STYLE_ONCE:

				// Send event.
				if (_EventReceiver != null && !string.IsNullOrEmpty(_CallWhenFinished)) {
					// Sent only in Once style, and only when both a receiver and a method name are
					// set. DontRequireReceiver avoids an error when no method matches.
					_EventReceiver.SendMessage(_CallWhenFinished, SendMessageOptions.DontRequireReceiver);
				}

				// Disable this script.
				Stop();
				break;
			// Loop jumps back to the start alpha on each cycle.
			case PLAY_STYLE_LOOP:
				// Restart animation.
				Init();
				break;
			// Flipping _Reverse before Init makes the next cycle start from the end just reached.
			case PLAY_STYLE_PINP:
				// Restart animation, but Reverse value.
				_Reverse = !_Reverse;

				Init();
				break;
			}
			
		}
	}

	/// <summary>
	/// Enabling restarts from the start alpha with the full delay. Play triggers this only when the
	/// component was disabled.
	/// </summary>
	void OnEnable()
	{
		Init();
	}

	/// <summary>
	/// Init this script.
	/// </summary>
	public void Init(float FromAlpha, float ToAlpha, float Duration, PLAY_STYLE PlayStyle){
		// Sets up the fade and enables it. On an already enabled component nothing is reset, so
		// the timers carry on.
		_FromAlpha = FromAlpha;
		_ToAlpha = ToAlpha;
		_Duration = Duration;
		_PlayStyle = (int)PlayStyle;
		_Reverse = false;
		
		Play ();		
	}

	/// <summary>
	/// Init this script.
	/// </summary>
	private void Init()
	{
		_SpriteRenderer = (_SpriteRenderer == null) ? GetComponent<SpriteRenderer>() : _SpriteRenderer;
		if (_SpriteRenderer == null) return;

		// Alpha values outside 0..1 are clamped.
		_FromAlpha = Mathf.Clamp(_FromAlpha, 0f, 1f);
		_ToAlpha = Mathf.Clamp(_ToAlpha, 0f, 1f);
		
		// Set start alpha.
		_TempColor = _SpriteRenderer.color;
		// _TempColor keeps the sprite's RGB, so only alpha changes. When reversed, the fade starts
		// from _ToAlpha.
		_TempColor.a = (_Reverse) ? _ToAlpha : _FromAlpha;
		_SpriteRenderer.color = _TempColor;
		
		// Set timer.
		_DurationTimer = _Duration;
		_DelayTimer = _StartDelay;
	}

	/// <summary>
	/// Play animation.
	/// </summary>
	public void Play()
	{
		enabled = true;
		fadeState = FADE_DOING;		
	}

	/// <summary>
	/// Stop animation.
	/// </summary>
	public void Stop()
	{
		enabled = false;
		fadeState = FADE_NONE;		
	}
}
