/*
 * Picks a random reaction for a tapped character and shows it. Each call to talkMaribel chooses a
 * row of maribelActionLv from a range set by how often the character has been tapped. It re-rolls
 * when the row matches the one shown last, and counts the tap. talkMaribelExec then swaps the
 * sprite, plays the row's voice and restarts PlusMove.initOsawari. The object needs both a
 * SpriteRenderer and a PlusMove component.
 */
using UnityEngine;

public class MaribelTapController : MonoBehaviour {

	/// <summary>
	/// Each row pairs a voice key (column VOICE) with a bust-up image name (column BUSTUP), and the
	/// LV ranges index these rows.
	/// </summary>
	private string[,] maribelActionLv = new string[,] {
		{"sys1201","chr_interview_maribel_24_yaruki"},
		{"sys1202","chr_interview_maribel_07_akire"},
		{"sys1203","chr_interview_maribel_14_odoroki"},
		{"sys1204","chr_interview_maribel_02_moenikkori"},
		{"sys1205","chr_interview_maribel_14_odoroki"},
		{"sys1206","chr_interview_maribel_11_ikari"},
		{"sys1207","chr_interview_maribel_22_tyousyou"},
		{"sys1208","chr_interview_maribel_05_sirome"},
		{"sys1209","chr_interview_maribel_17_sumaho"},
		{"sys1210","chr_interview_maribel_07_akire"},
		{"sys1211","chr_interview_maribel_11_ikari"},
		{"sys1212","chr_interview_maribel_07_akire"},
		{"sys1213","chr_interview_maribel_19_kurakura"},
		{"sys1214","chr_interview_maribel_11_ikari"},
		{"sys1215","chr_interview_maribel_11_ikari"},
		{"sys1216","chr_interview_maribel_04_konwakuodoroki"},
		{"sys1217","chr_interview_maribel_11_ikari"},
		{"sys1218","chr_interview_maribel_11_ikari"},
		{"sys1219","chr_interview_maribel_19_kurakura"},
		{"sys1220","chr_interview_maribel_07_akire"},
		{"sys1221","chr_interview_maribel_19_kurakura"},
		{"sys1222","chr_interview_maribel_12_konwaku"},
		{"sys1223","chr_interview_maribel_06_tukare"},
	};

	private const string IMG_PATH = "Images/Interview/";

	public const int MARIBEL_TALK_LV_1 = 1;
	public const int MARIBEL_TALK_LV_2 = 2;
	public const int MARIBEL_TALK_LV_3 = 3;
	public const int MARIBEL_TALK_LV_4 = 4;
	private const int VOICE = 0;
	private const int BUSTUP = 1;
	/// <summary>
	/// Start and end are inclusive row indices; talkMaribel adds 1 because the integer Random.Range
	/// excludes its max.
	/// </summary>
	private const int MARIVEL_LV1_START = 0;
	private const int MARIVEL_LV1_END = 8;
	private const int MARIVEL_LV2_START = 0;
	private const int MARIVEL_LV2_END = 18;
	private const int MARIVEL_LV3_START = 9;
	private const int MARIVEL_LV3_END = 18;
	private const int MARIVEL_LV4_START = 19;
	private const int MARIVEL_LV4_END = 22;

	private string strImg;
	private string strVoice;
	private int tapCount;
	private int randMaribel;

	void Start () {
		tapCount = 0;
	}

	void Update () {
	}

	public void talkMaribel(){
		int rand = 0;
		// Taps 0 to 4 use rows 0..8, 5 to 14 use 0..18, 15 to 24 use 9..18, and 25 on use 19..22.
		// For example, tapCount 7 calls Range(0, 19), giving 0..18.
		if (0 <= tapCount && tapCount < 5) {
			rand = UnityEngine.Random.Range(MARIVEL_LV1_START, MARIVEL_LV1_END + 1);
		}else if (5 <= tapCount && tapCount < 15) {
			rand = UnityEngine.Random.Range(MARIVEL_LV2_START, MARIVEL_LV2_END + 1);
		}else if (15 <= tapCount && tapCount < 25) {
			rand = UnityEngine.Random.Range(MARIVEL_LV3_START, MARIVEL_LV3_END + 1);
		}else if (25 <= tapCount && tapCount < 100000) {
			rand = UnityEngine.Random.Range(MARIVEL_LV4_START, MARIVEL_LV4_END + 1);
		}

		// A repeated row re-rolls by recursion without counting the tap. randMaribel starts at 0,
		// so row 0 is also rejected on the first tap.
		if (rand == randMaribel) {
			talkMaribel ();
		} else {
			randMaribel = rand;
			// The cap of 10000 keeps tapCount inside the last range, whose bound is 100000.
			if (tapCount < 10000) {
				tapCount++;
			}
			talkMaribelExec ();
		}
	}

	private void talkMaribelExec(){
		strImg = IMG_PATH + maribelActionLv [randMaribel, BUSTUP];
		gameObject.GetComponent<SpriteRenderer> ().sprite = OtherManager.Instance.SpriteLoader (strImg);

		// Voice
		strVoice = maribelActionLv [randMaribel, VOICE];
		// The previous voice is stopped first, so a quick tap cuts it off rather than overlapping
		// it.
		AudioManager.Instance.StopVOICE2 ();
		if (strVoice != string.Empty) {
			AudioManager.Instance.PlayVOICE2 (strVoice, true);
		}
		gameObject.GetComponent<PlusMove> ().initOsawari ();
	}
}
