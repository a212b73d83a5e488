/*
 * Works like the green wave with its own numbers: a red human every 1000 unpaused frames while
 * GM.gameState is below 2, from x -5 or x 5 at y 2, with speed 0.05 and vitality 1, and no score
 * during a boss phase.
 */
using UnityEngine;

public class WaveHumanRed : MonoBehaviour {


	private int humanInterval;

	GM rGM;
	StageController rSC;

	private const int HUMAN_INTERVAL_RED = 1000;
	private const int HUMAN_INTERVAL_RED_ST = 999;
	private const float RED_APPERE_X = 5.0f;
	private const float RED_APPERE_Y = 2.0f;
	private const float RED_SPD = 0.05f;
	private const float RED_ANGLE_WIDE = 5.0f;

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
		// The first spawn comes on the first frame (1 + 999 = 1000), then at 1001, 2001 and so on.
		if((humanInterval + HUMAN_INTERVAL_RED_ST) % HUMAN_INTERVAL_RED == 0){
			makeHumanRed(Random.Range(0, 2));
		}
	}

	private void makeHumanRed(int _rand){
		GameObject goHumanRed = new GameObject();
		float tmpPosX = RED_APPERE_X * -1.0f;
		// Left-side reds head at -5 to 5 degrees. Right-side ones head at 175 to 180 degrees and
		// are turned 180 degrees about Y.
		float tmpAngle = Random.Range(-1.0f * RED_ANGLE_WIDE, RED_ANGLE_WIDE);
		
		if(_rand == 1) {
			tmpPosX = RED_APPERE_X;
			tmpAngle = Random.Range(175.0f, 180.0f);
		}
		
		goHumanRed.AddComponent<HumanRed>().initAbs
			(	"goHumanRed", 0,  "Images/stg/stg_HumanRed", 
				tmpPosX, tmpPosX, RED_APPERE_Y, RED_APPERE_Y, 0.0f, 0.0f, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.5f, 0.0f, 1.0f, tmpAngle, RED_SPD, 
				0.0f, 0.0f,
				0.0f, 0.0f, "");

			goHumanRed.GetComponent<HumanRed>().init();

		if(_rand == 1) {
			goHumanRed.transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));
		}

		if(rSC.fase == StageController.FASE_MIDDLE_BOSS_EXEC || rSC.fase == StageController.FASE_STAGE_BOSS_EXEC) {
			// キーパーはスコアない
			goHumanRed.GetComponent<HumanRed>().SCORE = 0;
		}

	}
}
