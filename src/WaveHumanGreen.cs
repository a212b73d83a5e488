/*
 * Spawns a green human every 700 unpaused frames while GM.gameState is below 2, from x -5 or x 5
 * at y 0, and zeroes its score during a middle or stage boss phase. init must run before the first
 * Update, since it fetches the GM and StageController that later code uses.
 */
using UnityEngine;

public class WaveHumanGreen : MonoBehaviour {


	private int humanInterval;

	GM rGM;
	StageController rSC;
	
	private const int HUMAN_INTERVAL_GREEN = 700;
	private const int HUMAN_INTERVAL_GREEN_ST = 699;
	private const float GREEN_APPERE_X = 5.0f;
	private const float GREEN_APPERE_Y = 0.0f;
	private const float GREEN_SPD = 0.035f;
	private const float GREEN_ANGLE_WIDE = 20.0f;

	void Update () {
		if(rGM.gamePause == true){
			return;
		}
		
		if(rGM.gameState < 2){
			makeWave();
		}
		
		humanInterval ++;
	}
	
	public void init( string _C_OBJNAME) {
		humanInterval = 1;

		rGM = GameObject.Find("goGM").GetComponent<GM>();
		rSC = GameObject.Find("goStageController").GetComponent<StageController>();
	}


	private void makeWave(){
		// humanInterval starts at 1, so 1 + 699 = 700 fires on the first frame and again at 701,
		// 1401 and so on. The counter still advances while gameState blocks spawning.
		if((humanInterval + HUMAN_INTERVAL_GREEN_ST) % HUMAN_INTERVAL_GREEN == 0){
			makeHumanGreen(Random.Range(0, 2));
		}
	}

	private void makeHumanGreen(int _rand){
		GameObject goHumanGreen = new GameObject();
		float tmpPosX = GREEN_APPERE_X * -1.0f;
		float tmpAngle = Random.Range(0.0f, GREEN_ANGLE_WIDE);
		
		if(_rand == 1) {
			tmpPosX = GREEN_APPERE_X;
			tmpAngle = Random.Range(160.0f, 200.0f);
		}
		
		goHumanGreen.AddComponent<HumanGreen>().initAbs
			(	"goHumanGreen", 0,  "Images/stg/stg_HumanGreen", 
				tmpPosX, tmpPosX, GREEN_APPERE_Y, GREEN_APPERE_Y, 0.0f, 0.0f, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.5f, 0.0f, 30.0f, tmpAngle, GREEN_SPD, 
				0.0f, 0.0f,
				0.0f, 0.0f, "");

			goHumanGreen.GetComponent<HumanGreen>().init();

		if(_rand == 1) {
			goHumanGreen.transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));
		}

		if(rSC.fase == StageController.FASE_MIDDLE_BOSS_EXEC || rSC.fase == StageController.FASE_STAGE_BOSS_EXEC) {
			// キーパーはスコアない
			goHumanGreen.GetComponent<HumanGreen>().SCORE = 0;
		}
	}
}
