/*
 * Picks a random voice line and a matching face sprite for the character on the main screen and
 * plays them, either on a frame timer or when a caller passes a state code. Update counts frames
 * and calls autoMaribelTalk, which goes through changeFace to one of two tables. changeFaceExec
 * then swaps the sprite, plays or stops the voice and resets the timer. talkIndex is shared by
 * both tables and remembers the last pick so that an immediate repeat is less likely.
 */
using System;
using UnityEngine;

/// <summary>
/// メイン画面にいるマリベルのセリフ集
/// </summary>
public class MaribelFaceController : MonoBehaviour
{
    const string FACE_PATH = "Images/Face/";

    public const int MARIBEL_FACE_GAME_START = 1;   // ゲームスタート
    public const int MARIBEL_FACE_MISS_SHOT = 2;   // 失敗

    public const int VOICE = 0;
    public const int FACE = 1;

    /// <summary>
    /// Counts frames since the last line was shown. Every changeFaceExec call resets it, so a line
    /// triggered through changeFace also delays the next automatic one.
    /// </summary>
    private int talkInterval;
    private int talkIndex;   
	
	/// <summary>
	/// Each row pairs a voice clip name (column VOICE) with a face sprite name under FACE_PATH
	/// (column FACE). The row count sets the random range.
	/// </summary>
	private string[,] maribelFaceAndVoice_Normal = new string[,]
	{
		// Voice			// Face
		{"sys1008", "face_maribel_04_konwakuodoroki"},
		{"sys1009", "face_maribel_11_ikari"},
		{"sys1010", "face_maribel_02_moenikkori"},
		{"sys1011", "face_maribel_24_yaruki"},
		{"sys1012", "face_maribel_08_warudakumi"},
		{"sys1013", "face_maribel_11_ikari"},
		{"sys1014", "face_maribel_08_warudakumi"},
		{"sys1017", "face_maribel_02_moenikkori"},
		{"sys1018", "face_maribel_24_yaruki"},
		{"sys1022", "face_maribel_24_yaruki"},
		{"sys1023", "face_maribel_02_moenikkori"},
		{"sys1024", "face_maribel_24_yaruki"},
		{"sys1025", "face_maribel_24_yaruki"}
	};

	private string[,] maribelFaceAndVoice_Miss = new string[,]
	{
		// Voice			// Face
		{"sys1015", "face_maribel_11_ikari"},
		{"sys1016", "face_maribel_11_ikari"},
		{"sys1020", "face_maribel_07_akire"},
		{"sys1021", "face_maribel_11_ikari"},
	};


    /// <summary>
    /// 初期化
    /// </summary>
    void Start()
    {
        // Starting at 300 makes the first automatic line come after 601 frames rather than the
        // usual 901.
        talkInterval = 300;
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        talkInterval++;

        // Talks only while GM's gameState is below 2. Once the count passes 900, the Find runs
        // every frame until that condition holds.
        if (talkInterval > 900 && GameObject.Find("goGM").GetComponent<GM>().gameState < 2)
        {
            talkInterval = 0;
            autoMaribelTalk();
        }
    }

    /// <summary>
    /// マリベルの自動トークイベント
    /// </summary>
    public void autoMaribelTalk()
    {
        GameObject goFace = GameObject.Find("goFace");
        // Goes through the goFace object's own controller, so the talkIndex used is that
        // component's.
        goFace.GetComponent<MaribelFaceController>().changeFace(goFace, MARIBEL_FACE_GAME_START);
    }
    
    /// <summary>
    /// マリベルの表情を変える
    /// </summary>
    /// <param name="go">マリベルSpriteRenderer</param>
    /// <param name="state">条件</param>
    public void changeFace(GameObject go,int state)
    {
        // An unknown state code does nothing, and the timer is not reset.
        switch (state)
        {
            case MARIBEL_FACE_GAME_START:
                this.changeFaceGameStart(go);
                break;
            case MARIBEL_FACE_MISS_SHOT:
                this.changeFaceMissShot(go);
                break;            
            default:
                break;
        }
    }

    /// <summary>
    /// GameStart時のマリベルの発言を変える
    /// </summary>
    /// <param name="go"></param>
    private void changeFaceGameStart(GameObject go)
    {
        // The integer Random.Range excludes its max, so the 13 rows give an index from 0 to 12. If
        // the pick matches the previous index, it rerolls once, and that reroll can still repeat.
        int randam = UnityEngine.Random.Range(0, maribelFaceAndVoice_Normal.GetUpperBound(0) + 1);
        if (this.talkIndex == randam)
        {
            this.talkIndex = UnityEngine.Random.Range(0,maribelFaceAndVoice_Normal.GetUpperBound(0) + 1);
        }else{
            this.talkIndex = randam;
        }

        go.GetComponent<MaribelFaceController>().changeFaceExec(go, maribelFaceAndVoice_Normal[this.talkIndex, FACE], maribelFaceAndVoice_Normal[this.talkIndex, VOICE]);
    }

	
	/// <summary>
	/// MissShot時のマリベルの発言を変える
	/// </summary>
	/// <param name="go"></param>
	private void changeFaceMissShot(GameObject go)
	{
		// Same picking as the normal table, but over 4 rows (0 to 3).
		int randam = UnityEngine.Random.Range(0, maribelFaceAndVoice_Miss.GetUpperBound(0) + 1);
		if (this.talkIndex == randam)
		{
			this.talkIndex = UnityEngine.Random.Range(0,maribelFaceAndVoice_Miss.GetUpperBound(0) + 1);
		}else{
			this.talkIndex = randam;
		}
		
		go.GetComponent<MaribelFaceController>().changeFaceExec(go, maribelFaceAndVoice_Miss[this.talkIndex, FACE], maribelFaceAndVoice_Miss[this.talkIndex, VOICE]);
	}
	
    private void changeFaceExec(GameObject go, string strImg, string strVoice)
    {
        talkInterval = 0;

        // Turns a bare sprite name into a resource path under Images/Face/ before loading it.
        strImg = FACE_PATH + strImg;
        go.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(strImg);

        // An empty voice name stops the voice channel instead of playing a clip.
        if (strVoice == string.Empty)
        {
            AudioManager.Instance.StopVOICE3();
        }
        else
        {
            AudioManager.Instance.PlayVOICE3(strVoice, true);
        }

        go.GetComponent<PlusMove>().initOsawariInGame();
    }
}            
