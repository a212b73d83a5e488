/*
 * Spawns a MibBazooka enemy every opt3 unpaused frames, using the x and y range and the two
 * options stored by init. init must run first, because it fetches the GM that Update reads.
 */
using UnityEngine;

public class WaveMibBazooka : MonoBehaviour
{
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
		
		// The counter is 1 on the first unpaused frame, so with opt3 150 spawns happen at 1, 151,
		// 301 and so on.
		if(intEnemyInterval % opt3 == 1) {
			makeMibBazooka();
		}
	}
	
	// MibBazooka生成
	public void makeMibBazooka() {
		GameObject goMibBazooka = new GameObject();
		
		goMibBazooka.AddComponent<MibBazooka>().initAbs
			(	"goMibBazooka", 0,  "Images/stg/stg_MibBazooka", 
				x1, x2, y1, y2, 0.0f, 0.0f, 1.0f, 1.0f, 
				0.0f, 0.0f, 0.3f, 0.0f, 40.0f,
				270.0f, 0.0f,	0.0f, 
				opt1, opt2, 0.0f, "");
		
		goMibBazooka.GetComponent<MibBazooka>().init();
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
