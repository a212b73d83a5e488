/*
 * Runs a periodic rush. Every 3000 unpaused frames while GM.gameState is below 2 it shows an
 * attention talk and starts a coroutine that waits 80 frames, plays crowd voices and spawns normal
 * humans from one random corner. Update stops that coroutine while the game is paused and hands
 * the same enumerator back to StartCoroutine afterwards, so the wait and spawn counts continue
 * where they stopped instead of restarting.
 */
using UnityEngine;
using System.Collections;

public class WaveHumanRush : MonoBehaviour {


	private int humanInterval;
	private IEnumerator rushCoroutine = null;
	private bool isStopped;

	GM rGM;

	private const int HUMAN_INTERVAL_RUSH_HOUR = 3000;
	private const int HUMAN_INTERVAL_RUSH_HOUR_ST = 2999;
	private const int RASH_WAIT = 80;
	private const int RUSH_HUMAN_VALUE = 350;

	void Update () {
		if(rGM.gamePause == true){
			if(rushCoroutine != null){
				StopCoroutine(rushCoroutine);
				isStopped = true;	
			}
			return;
		}
		
		if(isStopped){
			StartCoroutine(rushCoroutine);
			isStopped = false;
		}
		
		if(rGM.gameState < 2){
			makeWave();
		}
		
		humanInterval ++;
	}
	
	public void init( string _C_OBJNAME) {
		humanInterval = 1;
		rushCoroutine = null;

		rGM = GameObject.Find("goGM").GetComponent<GM>();
	}

	private void makeWave(){
		if((humanInterval + HUMAN_INTERVAL_RUSH_HOUR_ST) % HUMAN_INTERVAL_RUSH_HOUR == 0){
			makeHumanRushHour();
		}
	}

	private void makeHumanRushHour(){
		GameObject goAttention = new GameObject();
		goAttention.AddComponent(typeof(CharactorTalk));
		// The talk receives RASH_WAIT twice, the same 80 frames the coroutine waits before
		// spawning.
		goAttention.GetComponent<AbstractEnemyBase>().initAbs
			(	"goCharactorTalk", 0,  "Images/face/face_sys_01_rushattention", 
				2.3f, 2.3f, 3.0f, 3.0f, 0.0f, 0.0f, 
				0f, 0f, 0.0f, 0.0f, 
				0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 
				RASH_WAIT, RASH_WAIT,  "sys3005");
		goAttention.SendMessage("init");

		// Random.Range(0, 4) gives corner 0 to 3, so the default branch below is never reached
		// from here.
		rushCoroutine = makeHumanRushHourCoroutine(Random.Range(0, 4));
		StartCoroutine(rushCoroutine);
	}
	
	private IEnumerator makeHumanRushHourCoroutine(int _corner){
		int time = RASH_WAIT;
		while(time > 0){
			time--;
			yield return 0;
		}
		
		// ガヤの声（キーキー
		SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("gaya_yeah", false);
		SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("gaya_ahaha", false);

		int humanValue = RUSH_HUMAN_VALUE;

		// humanValue runs from 349 down to 0, one step per frame. Spawning on multiples of 3 gives
		// 117 humans over about 350 frames, and the extra voice plays at step 175.
		while(humanValue > 0){
			humanValue--;
			if( humanValue % 3 == 0){
				switch (_corner){
				case 0:
					makeHumanRush(new Vector3(Random.Range(-0.5f, 0.5f)+6.0f, 4.0f, 0.0f), 200.0f, 0.2f);
					break;
					
				case 1:
					makeHumanRush(new Vector3(Random.Range(-0.5f, 0.5f)-6.0f, 4.0f, 0.0f), -20.0f, 0.2f);
					break;
					
				case 2:
					makeHumanRush(new Vector3(Random.Range(-0.5f, 0.5f)-6.0f, -1.5f, 0.0f), 30.0f, 0.2f);
					break;
					
				case 3:
					makeHumanRush(new Vector3(Random.Range(-0.5f, 0.5f)+6.0f, -1.5f, 0.0f), 150.0f, 0.2f);
					break;
					
				default:
					makeHumanRush(new Vector3(Random.Range(-0.5f, 0.5f)+6.0f, 4.0f, 0.0f), 200.0f, 0.2f);
					
					// ここに来たらエラー表示
					Debug.LogError("Rush Set Error");
					break;
				}
			}
			
			// ガヤの声（笑い声<はっ>
			if(humanValue == 175){
				SingletonMonoBehaviour<AudioManager>.Instance.PlayVoiceEnemy("gaya_yeah", false);
			}
			yield return 0;
		}
		
	}
		
	private void makeHumanRush(Vector3 _pos, float _angle, float _spd){

		GameObject goHumanRushNormal = new GameObject();
		goHumanRushNormal.AddComponent<HumanNormal>().initAbs
			(	"goHumanNormal", 0,  "Images/stg/stg_HumanNormal", 
				_pos.x, _pos.x, _pos.y, _pos.y, _pos.z, _pos.z, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.5f, 0.0f, 
				4.0f, // VITAL
				_angle, _spd, 0.0f, 
				0.0f, 0.0f, 0.0f, "");

		goHumanRushNormal.GetComponent<HumanNormal>().init();

		// 右側に入ってきた場合は画像を左右反転
		if(goHumanRushNormal.transform.position.x >= 0.0f){
			goHumanRushNormal.transform.Rotate(new Vector3(0.0f, 180.0f, 0.0f));
		}
	}
}
