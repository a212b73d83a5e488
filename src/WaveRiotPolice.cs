/*
 * Spawns a riot police enemy with x range -2.5 to 2.5 at y 7.5 every 2000 unpaused frames. Unlike
 * the human waves, it does not check GM.gameState.
 */
using UnityEngine;

public class WaveRiotPolice : MonoBehaviour
{
	const int ENEMY_INTERVAL_RIOTPOLICE = 2000;
	const int ENEMY_INTERVAL_RIOTPOLICE_ST = 1999;


	int intEnemyInterval;
	GameObject enemyController;
	GM rGM;

	void Update () {
		if(rGM.gamePause == true){
			return;
		}

		intEnemyInterval++;
		// The counter is 1 on the first unpaused frame, so 1 + 1999 = 2000 spawns at once, then
		// again at 2001, 4001 and so on.
		if ((intEnemyInterval+ENEMY_INTERVAL_RIOTPOLICE_ST) % ENEMY_INTERVAL_RIOTPOLICE == 0) {
			makeRiotPolice(-2.5f, 2.5f);
		}
	}

	// RiotPolice生成
	public void makeRiotPolice(float _x1, float _x2) {
		GameObject goRiotPolice = new GameObject();
		
		goRiotPolice.AddComponent<RiotPolice>().initAbs
			(	"goRiotPolice", 0,  "Images/stg/stg_RiotPolice",
			 	_x1, _x2, 7.5f, 7.5f, 0.0f, 0.0f, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.3f, 0.0f, 120.0f,
				270.0f, 0.0f, 0.0f,
				-4.0f, 0.01f, 0.0f, "");
			
		goRiotPolice.GetComponent<RiotPolice>().init();
	}

	public void init() {
		intEnemyInterval = 0;
		
		rGM = GameObject.Find("goGM").GetComponent<GM>();
	}
}
