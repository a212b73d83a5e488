/*
 * Builds the game scene at start. It hides the memory display, sets up the camera and background
 * image, and stops all audio. It then places town and road panels, creates the goGM object and
 * starts the game, and finally plays the looping game BGM.
 */
using UnityEngine;

public class x201_Game : MonoBehaviour {

	public void awake(){
	}
	
	// Use this for initialization
	void Start () {
		SingletonMonoBehaviour<MemoryManager>.Instance.visibleMemory=false;
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT",0,1, 12,12);

		SingletonMonoBehaviour<AudioManager>.Instance.AudioSourceClear();
		SingletonMonoBehaviour<AudioManager>.Instance.StopSE();
		SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE1();
		SingletonMonoBehaviour<AudioManager>.Instance.StopVOICE2();
		
		GameObject goTown= new GameObject();
		goTown.AddComponent<ButtonPanel>().initPanel("goTown","Images/obj_town",new Vector3(0,3.5f,0),new Vector3(0.75f,0.45f,0f),"BackGround",3);
		goTown.AddComponent(typeof(PlusMoveSlide));

		GameObject goRoad= new GameObject();
		goRoad.AddComponent<ButtonPanel>().initPanel("goRoad","Images/obj_road",new Vector3(0,-1.2f,0f),new Vector3(2.0f, 2.9f,0),"BackGround",4);
		// The road sprite is tinted to 80% grey; AlphaFade.Init gets 0.7 for both of its first two
		// values and 0 as the time.
		goRoad.GetComponent<SpriteRenderer>().color=new Color(0.8f,0.8f,0.8f);
		goRoad.AddComponent<AlphaFade>().Init(0.7f, 0.7f, 0,AlphaFade.PLAY_STYLE.Once);
		goRoad.AddComponent(typeof(PlusMoveSlide));
		
		// Must be named goGM: StageController.init looks it up with GameObject.Find under that
		// name.
		new GameObject(){name = "goGM"}.AddComponent<GM>().startGame();

		SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("rock-loop1-2-game", true);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI()
	{
	}
}
