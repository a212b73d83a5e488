/*
 * Spawns a MibRifle enemy every opt3 unpaused frames, starting on the first, using the x and y
 * range and the two options stored by init. init must run before Update, since it fetches the GM.
 */
using UnityEngine;

public class WaveMibRifle : MonoBehaviour
{
	const int ENEMY_INTERVAL_MIB_RIFLE = 200;
	const int ENEMY_INTERVAL_MIB_RIFLE_ST = 199;
	
	
	int intEnemyInterval;
	
	float x1;
	float x2;
	float y1;
	float y2;
	float opt1;
	float opt2;
	float opt3;
	GameObject enemyController;
	GM rGM;
	
	void Update () {
		if(rGM.gamePause == true){
			return;
		}
		
		intEnemyInterval++;
		
		// intEnemyInterval % opt3 is a float remainder; with opt3 200 it equals 1 at counts 1,
		// 201, 401 and so on.
		if(intEnemyInterval % opt3 == 1) {
			makeMibRifle();
		}
	}
	
	// MibRifle生成
	public void makeMibRifle() {
		GameObject goMibRifle = new GameObject();
		
		goMibRifle.AddComponent<MibRifle>().initAbs
			(	"goMibRifle", 0,  "Images/stg/stg_MibRifle", 
				x1, x2, y1, y2, 0.0f, 0.0f, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.5f, 0.0f, 15.0f,
				0.0f, 0.0f,	0.0f, 
				opt1, opt2, 0.0f, "");
		
		goMibRifle.GetComponent<MibRifle>().init();
	}
	
	public void init(float _x1, float _x2, float _y1, float _y2, float _opt1, float _opt2,float _opt3) {
		intEnemyInterval = 0;
		
		rGM = GameObject.Find("goGM").GetComponent<GM>();
		
		x1 = _x1;
		x2 = _x2;
		y1 = _y1;
		y2 = _y2;
		opt1 = _opt1;
		opt2 = _opt2;
		opt3 = _opt3;
	}
}
