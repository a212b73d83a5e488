/*
 * Spawns rows of three normal humans at the top at a rate set by the _opt1 string, made tougher
 * and faster by stage and loop. From loop 3 some spawn black with 1000 vitality. During a middle
 * or stage boss phase each one has no score and a riot police sprite. init sets the rate and
 * fetches GM and StageController, and Update then counts unpaused frames and calls makeWave while
 * GM.gameState is below 2.
 */
using UnityEngine;

public class WaveHumanNormal : MonoBehaviour {


	private int humanInterval; // inされる間隔
	private int humanIntervalNormal; // inされる間隔

	StageController goSC;
	GM rGM;
	StageController rSC;

	private const int HUMAN_INTERVAL_NORMAL = 100;
	private const int HUMAN_INTERVAL_NORMAL_MIN = 10;
	private const int HUMAN_INTERVAL_NORMAL_ST = 99;
	private const int YELLOW_START_LOOP = 3;
	private const int HUMAN_BLACK_VITAL = 1000;


	void Update () {
		if(rGM.gamePause == true){
			return;
		}
		
		if(rGM.gameState < 2){
			makeWave();
		}
		
		humanInterval ++;
	}
	
	public void init( string _C_OBJNAME, string _opt1) {
		goSC = GameObject.Find("goStageController").GetComponent<StageController>();		
		humanInterval = 1;
		// With _opt1 "100", stage 2 and loop 1 the interval is 100 - (2 + 3) = 95. A non-numeric
		// string makes int.Parse throw.
		humanIntervalNormal = int.Parse(_opt1) - (goSC.stage + goSC.loop * 3);
		
		// 最低でも HUMAN_INTERVAL_NORMAL_MIN
		if(humanIntervalNormal < HUMAN_INTERVAL_NORMAL_MIN){
			humanIntervalNormal = HUMAN_INTERVAL_NORMAL_MIN; 
		}
		
		rGM = GameObject.Find("goGM").GetComponent<GM>();
		rSC = GameObject.Find("goStageController").GetComponent<StageController>();
		
	}
	
	private void makeWave(){
		// With interval 95 the first wave comes at humanInterval 91 (91 + 99 = 190) and then every
		// 95 frames; only an interval of 100 fires on the first frame.
		if((humanInterval + HUMAN_INTERVAL_NORMAL_ST) % humanIntervalNormal == 0){
			makeHumanWave(
			new Vector3(Random.Range(-2.00f, 2.00f), 6.5f, 0.0f),
				270.0f, 0.06f, 1.0f);// 下矢印フォーメーションで出現
		}
	}
	
	// 下矢印フォーメーション
	private void makeHumanWave(Vector3 _pos, float _angle, float _spd,float _posOffsetX){
		makeHumanNormal( _pos, _angle, _spd);
		makeHumanNormal( new Vector3(_pos.x - _posOffsetX, _pos.y, _pos.z), _angle, _spd);
		makeHumanNormal( new Vector3(_pos.x + _posOffsetX, _pos.y, _pos.z), _angle, _spd);
	}
	
	private void makeHumanNormal(Vector3 _pos, float _angle, float _spd){
		
		int stageIndex = ((goSC.loop - 1) * 3 + goSC.stage - 1); // 1周の時は0
		// Loop 1 stage 1 gives index 0, vitality 4 and speed 0.06; loop 2 stage 3 gives index 5,
		// vitality 9 and speed 0.11.
		float tmpVital = 4.0f + stageIndex * 1.0f;
		float tmpSpeed = _spd + stageIndex * 0.01f;

		GameObject goHumanNormal = new GameObject();
		goHumanNormal.AddComponent<HumanNormal>().initAbs
			(	"goHumanNormal", 0,  "Images/stg/stg_HumanNormal", 
				_pos.x, _pos.x, _pos.y, _pos.y, _pos.z, _pos.z, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.5f, 0.0f, 
				tmpVital, // VITAL
				_angle, tmpSpeed, 0.0f, 
				0.0f, 0.0f, 0.0f, "");

		goHumanNormal.GetComponent<HumanNormal>().init();

		// 黒にする
		if(goSC.loop >= YELLOW_START_LOOP) {
			int tmpHumanBlack = goSC.loop*3 + goSC.stage;

			// Random.Range(9, 35) yields 9 to 34. At loop 3 stage 1 the value 10 turns black on 2
			// of 26 rolls, and from loop 11 stage 1 (34) every roll does.
			if(tmpHumanBlack >= Random.Range(9, 35))
			{
				goHumanNormal.GetComponent<AbstractEnemyBase>().enemySpriteObject
					.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/stg/stg_HumanBlack");
				goHumanNormal.GetComponent<AbstractEnemyBase>().enemyVital = HUMAN_BLACK_VITAL;
			}
			
		}
		
		if(rSC.fase == StageController.FASE_MIDDLE_BOSS_EXEC || rSC.fase == StageController.FASE_STAGE_BOSS_EXEC) {
			// キーパーはスコアない
			goHumanNormal.GetComponent<HumanNormal>().SCORE = 0;

			// The 1000 vitality set above marks a black human, which gets the second riot police
			// sprite.
			if(goHumanNormal.GetComponent<AbstractEnemyBase>().enemyVital == HUMAN_BLACK_VITAL) {
				goHumanNormal.GetComponent<AbstractEnemyBase>().enemySpriteObject
					.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/stg/stg_RiotPolice2");
			}
			else {
				goHumanNormal.GetComponent<AbstractEnemyBase>().enemySpriteObject
					.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/stg/stg_RiotPolice");
			}
		}
	}
}
