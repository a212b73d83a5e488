/*
 * Plays a timed intro sequence in a Unity scene by counting Update calls. Start sets up the camera
 * and background, then zeroes the counter. Each Update reads the counter as a whole frame number,
 * fires the coroutines or music due at that number, then adds one. Each coroutine builds its own
 * GameObject with a ButtonPanel, usually fades it with AlphaFade, and moves, scales or rotates it
 * once per frame. At frame 430 the next scene is loaded. Timing counts Update calls, not seconds,
 * so the sequence runs faster or slower with the frame rate.
 */
using System.Collections;
using UnityEngine;

public class x511_InterviewDemo : MonoBehaviour {
	/// <summary>
	/// Frame counter that goes up by exactly 1 per Update and is truncated to an int before the
	/// trigger checks.
	/// </summary>
	private float countDemoTime;

	private void Start() {
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, -1.7f, 12f, 12f);
		// This runs after the camera and background are set up, so frame 0 is reached on the first
		// Update.
		initInterviewDemo();
	}

	private void Update() {
		execInterviewDemo();
	}

	public void initInterviewDemo() {
		countDemoTime = 0f;
	}

	public void execInterviewDemo() {
		// The counter starts at 0 and steps by 1, so each trigger value below is matched on
		// exactly one call, unless initInterviewDemo resets it and the sequence replays.
		int frame = (int)countDemoTime;

		if (frame == 0) {
			// Coroutines are started by name, so each string must match a method name exactly, and
			// the string overload passes at most one argument.
			StartCoroutine("townZoom");
			StartCoroutine("humanNormal");
			StartCoroutine("strikeYourMind1", "green");
		}
		if (frame == 20) {
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("MusicisVFR_kibun_issin3", false);
		}
		if (frame == 100) {
			StartCoroutine("humanGirl");
		}
		if (frame == 150) {
			StartCoroutine("strikeYourMind2", "yellow");
		}
		if (frame == 200) {
			StartCoroutine("sideflickerZoom");
		}

		// Paired banners every 20 frames from 200 to 380, cycling through the colours
		switch (frame) {
		// The colours repeat every 80 frames, so 280 and 360 repeat 200. Ten pairs start between
		// 200 and 380, and 380 falls on green. Frame 200 also starts sideflickerZoom above.
		case 200:
		case 280:
		case 360:
			strikeYourMindPair("blue");
			break;
		case 220:
		case 300:
		case 380:
			strikeYourMindPair("green");
			break;
		case 240:
		case 320:
			strikeYourMindPair("yellow");
			break;
		case 260:
		case 340:
			strikeYourMindPair("red");
			break;
		}

		if (frame == 430) {
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("601_InterviewOnAir", "black", 0.4f);
		}
		// The counter goes up after the checks, so frame 0 fires on the very first Update.
		countDemoTime++;
	}

	/// <summary>
	/// Starts two banners of one colour at the centre. strikeYourMind3 drifts up and
	/// strikeYourMind4 drifts down, and both grow.
	/// </summary>
	private void strikeYourMindPair(string imgColorName) {
		StartCoroutine("strikeYourMind3", imgColorName);
		StartCoroutine("strikeYourMind4", imgColorName);
	}

	private IEnumerator townZoom() {
		GameObject goTown = new GameObject();
		goTown.AddComponent(typeof(ButtonPanel));
		// The scale set here is overwritten on the first loop pass, so only the position and the
		// 180-degree turn below carry over.
		goTown.GetComponent<ButtonPanel>().initPanel("goTown", "Images/obj_town", new Vector3(0f, 0f, 0f), new Vector3(5f, 5f, 0f), "Charactor", 1);
		goTown.transform.Rotate(new Vector3(0f, 0f, 180f));
		float fwait = 0f;
		while (fwait < 60f) {
			fwait += 0.04f;
			// The scale is (10 - fwait) / 2. It shrinks from about 4.98 to 0 when fwait reaches
			// 10, after 250 frames. After that it goes negative and grows again mirrored, reaching
			// -25 at fwait 60, about 1500 frames in. Meanwhile the image turns 1 degree per frame.
			goTown.transform.localScale = new Vector3((10f - fwait) / 2f, (10f - fwait) / 2f, 0f);
			goTown.transform.Rotate(new Vector3(0f, 0f, 1f));
			yield return 0;
		}
	}

	private IEnumerator sideflickerZoom() {
		string[] imgSideFlicker = new string[] {
			"movie_sideflicker_01_sumasi",
			"movie_sideflicker_02_moenikkori",
			"movie_sideflicker_04_konwakuodoroki",
			"movie_sideflicker_05_sirome",
			"movie_sideflicker_06_tukare",
			"movie_sideflicker_07_akire",
			"movie_sideflicker_18_darasinakuninmari",
			"movie_sideflicker_20_neoki"
		};
		GameObject goSideFlicker = new GameObject();
		goSideFlicker.AddComponent(typeof(ButtonPanel));
		// Random.Range with int arguments excludes the upper bound, so the index is 0 to 7 and any
		// of the eight names can be picked.
		string imgName = imgSideFlicker[Random.Range(0, imgSideFlicker.Length)];
		goSideFlicker.GetComponent<ButtonPanel>().initPanel("goSideFlicker", "Images/Movie/" + imgName, new Vector3(-0.2f, 0f, 0f), new Vector3(0f, 0f, 0f), "Charactor", 100);
		goSideFlicker.AddComponent<AlphaFade>().Init(0f, 1f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 60f) {
			fwait += 0.015f;
			// The scale starts at 0 and grows by 0.0075 per frame, reaching 30 after about 4000
			// frames.
			goSideFlicker.transform.localScale = new Vector3(fwait / 2f, fwait / 2f, 0f);
			yield return 0;
		}
	}

	private IEnumerator humanNormal() {
		GameObject goHumanNormal = new GameObject();
		goHumanNormal.AddComponent(typeof(ButtonPanel));
		goHumanNormal.GetComponent<ButtonPanel>().initPanel("goHumanNormal", "Animation/chr_h01/chr_h01_run_01", new Vector3(-3f, 1f, 0f), new Vector3(4f, 4f, 0f), "Charactor", 3);
		goHumanNormal.AddComponent<AlphaFade>().Init(0f, 1f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 100f) {
			fwait++;
			// Each step is fwait / 5000, so the speed rises linearly. Over the first 100 frames
			// the total move is 5050 / 5000, about 1.01 units right.
			TransformExtensions.SetLocalPositionX(goHumanNormal.transform, goHumanNormal.transform.localPosition.x + fwait / 5000f);
			yield return 0;
		}
		// After 100 frames a second AlphaFade fades the sprite from 1 to 0 while it keeps speeding
		// up until fwait reaches 20000.
		goHumanNormal.AddComponent<AlphaFade>().Init(1f, 0f, 1f, AlphaFade.PLAY_STYLE.Once);
		while (fwait < 20000f) {
			fwait++;
			TransformExtensions.SetLocalPositionX(goHumanNormal.transform, goHumanNormal.transform.localPosition.x + fwait / 5000f);
			yield return 0;
		}
	}

	private IEnumerator humanGirl() {
		GameObject goHumanGirl = new GameObject();
		goHumanGirl.AddComponent(typeof(ButtonPanel));
		goHumanGirl.GetComponent<ButtonPanel>().initPanel("goHumanGirl", "Animation/chr_h02/chr_h02_down_01", new Vector3(1.7f, -2.5f, 0f), new Vector3(4f, 4f, 0f), "Charactor", 3);
		// A 180-degree turn about Y mirrors the sprite, and the X steps below are subtracted, so
		// it runs left.
		goHumanGirl.transform.Rotate(new Vector3(0f, 180f, 0f));
		goHumanGirl.AddComponent<AlphaFade>().Init(0f, 1f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 100f) {
			fwait++;
			TransformExtensions.SetLocalPositionX(goHumanGirl.transform, goHumanGirl.transform.localPosition.x - fwait / 5000f);
			yield return 0;
		}
		goHumanGirl.AddComponent<AlphaFade>().Init(1f, 0f, 1f, AlphaFade.PLAY_STYLE.Once);
		while (fwait < 20000f) {
			fwait++;
			TransformExtensions.SetLocalPositionX(goHumanGirl.transform, goHumanGirl.transform.localPosition.x - fwait / 5000f);
			yield return 0;
		}
	}

	private IEnumerator strikeYourMind1(string imgColorName) {
		GameObject go = new GameObject();
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel("strikeYourMind1", "Images/Movie/obj_strikeyourmind_" + imgColorName, new Vector3(2f, -2f, 0f), new Vector3(0.65f, 1f, 0f), "Charactor", 4);
		go.AddComponent<AlphaFade>().Init(0f, 1f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 100f) {
			fwait++;
			// The banner starts below and right of centre, rises about 1.01 units during the
			// fade-in, then keeps rising faster while it fades out.
			TransformExtensions.SetLocalPositionY(go.transform, go.transform.localPosition.y + fwait / 5000f);
			yield return 0;
		}
		go.AddComponent<AlphaFade>().Init(1f, 0f, 1f, AlphaFade.PLAY_STYLE.Once);
		while (fwait < 20000f) {
			fwait++;
			TransformExtensions.SetLocalPositionY(go.transform, go.transform.localPosition.y + fwait / 5000f);
			yield return 0;
		}
	}

	private IEnumerator strikeYourMind2(string imgColorName) {
		GameObject go = new GameObject();
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel("strikeYourMind1", "Images/Movie/obj_strikeyourmind_" + imgColorName, new Vector3(-2f, 2f, 0f), new Vector3(0.65f, 1f, 0f), "Charactor", 4);
		go.AddComponent<AlphaFade>().Init(0f, 1f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 100f) {
			fwait++;
			// This banner starts upper left and slides right with the same accelerating steps as
			// strikeYourMind1.
			TransformExtensions.SetLocalPositionX(go.transform, go.transform.localPosition.x + fwait / 5000f);
			yield return 0;
		}
		go.AddComponent<AlphaFade>().Init(1f, 0f, 1f, AlphaFade.PLAY_STYLE.Once);
		while (fwait < 20000f) {
			fwait++;
			TransformExtensions.SetLocalPositionX(go.transform, go.transform.localPosition.x + fwait / 5000f);
			yield return 0;
		}
	}

	private IEnumerator strikeYourMind3(string imgColorName) {
		GameObject go = new GameObject();
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel("strikeYourMind1", "Images/Movie/obj_strikeyourmind_" + imgColorName, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Charactor", 3);
		// The fade only reaches 0.5 alpha, so paired banners stay half transparent.
		go.AddComponent<AlphaFade>().Init(0f, 0.5f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 1000f) {
			fwait++;
			// After 1000 frames the scale reaches 5, and the upward drift totals 500500 / 2000,
			// about 250 units.
			go.transform.localScale = new Vector3(fwait / 200f, fwait / 200f, 0f);
			TransformExtensions.SetLocalPositionY(go.transform, go.transform.localPosition.y + fwait / 2000f);
			yield return 0;
		}
	}

	private IEnumerator strikeYourMind4(string imgColorName) {
		GameObject go = new GameObject();
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel("strikeYourMind1", "Images/Movie/obj_strikeyourmind_" + imgColorName, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Charactor", 3);
		go.AddComponent<AlphaFade>().Init(0f, 0.5f, 1f, AlphaFade.PLAY_STYLE.Once);
		float fwait = 0f;
		while (fwait < 1000f) {
			fwait++;
			go.transform.localScale = new Vector3(fwait / 200f, fwait / 200f, 0f);
			// This mirrors strikeYourMind3 with the Y step subtracted, so this copy drifts down by
			// the same amount.
			TransformExtensions.SetLocalPositionY(go.transform, go.transform.localPosition.y - fwait / 2000f);
			yield return 0;
		}
	}
}
