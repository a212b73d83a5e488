/*
 * Reacts to a tapped interview button. It stores the button's id for the next scene and saves it
 * as seen (2). It then silences all audio and fades to the interview scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interview : MonoBehaviour {

	public int interviewID;

	//変数群
	bool pushFlag;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void pushed(){
		// pushFlag is never reset in this class, so taps after the first do nothing while the fade
		// runs.
		if (!pushFlag) {
			pushFlag = true;

			SingletonMonoBehaviour <DataManager>.Instance.selectGosIntId = interviewID;
			SingletonMonoBehaviour <SaveManager>.Instance.saveInt ("InterviewNew" + interviewID, 2);

            SingletonMonoBehaviour <AudioManager>.Instance.StopBGM ();
            SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE1 ();
            SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE2 ();
            SingletonMonoBehaviour <AudioManager>.Instance.StopVOICE3 ();

			SingletonMonoBehaviour <FadeManager>.Instance.LoadLevel("511_InterviewDemo","black",0.6f);
		}
	}
}
