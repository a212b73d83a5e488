/*
 * Plays a voice clip for the title logo after an optional delay counted in frames. While the
 * tutorial flag is set, the first call on this component plays one fixed clip, and every later
 * call stops the current voice and picks a random clip from titleVoice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;  
public class LogoTap : MonoBehaviour {
	
	/// <summary>
	/// Set once the fixed tutorial clip has played, so that clip plays at most once per component.
	/// </summary>
	private bool tapFlag;
	private string[] titleVoice = {"sys1001","sys1002","sys2001","sys2002","sys3003"} ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//ロゴにボイスを掛ける読んだ段階はまだSEが実装されていない
	public void titleCall(){
		StartCoroutine("titleCallCoroutine",0);
	}
	
	public void titleCall(int waitFlame){

		StartCoroutine("titleCallCoroutine",waitFlame);
	}

	//コルーチンで発動したアニメの変位

	private IEnumerator titleCallCoroutine(int waitFlame){

		int animeFirst = 0 ;
		// Each pass waits one frame, so a waitFlame of 3 resumes on the third frame; 0 or less
		// plays at once.
		while ( animeFirst < waitFlame ) {
			animeFirst++;
			yield return 0;
		}

		if( SingletonMonoBehaviour<DataManager>.Instance.tutrialFlag == true && tapFlag == false )
		{
			tapFlag = true;
			titleCallFirst();
		} else {
			titleCallRandom();
		}
	}

	private void titleCallRandom() {
		SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE1();
		// GetUpperBound(0) + 1 equals the length, 5, and the int form of Random.Range leaves out
		// its top, so indexes 0 to 4 can all be picked.
		SingletonMonoBehaviour <AudioManager>.Instance.PlayVOICE1( titleVoice [ Random.Range ( 0, titleVoice.GetUpperBound(0) + 1 ) ], false ) ;
	}

	private void titleCallFirst() {
		SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE1();
		SingletonMonoBehaviour <AudioManager>.Instance.PlayVOICE1( "sys1401_1", false ) ;
	}

}
