/*
 * Turns a coin award into score. init drops requests of zero or fewer coins, and triples the count
 * and shows an x3 logo while an object named goEyeonicBlastStg exists. It then adds the count
 * straight to DataManager.pdScore and destroys its own object in every case.
 */
using UnityEngine;
using System.Collections;

public class ITEM_CoinController : MonoBehaviour {


	int coinNum;

	float sizeX;
	float sizeY;
	
	Vector3 goPos = new Vector3();

	void Update () {

	}


	public void init(Vector3 _goPos, int _coinNum, float _sizeX, float _sizeY){
		
		// 0個以下の場合は消えて終了
		if(_coinNum <= 0){
			Destroy(gameObject);
			return;
		}
		
		// エイリアン取得時はコイン3倍
		if(GameObject.Find("goEyeonicBlastStg") != null){
			_coinNum *= 3;
		
			// Logo表示（x3 とか
			Vector3 makePos = _goPos;
			
			// エイリアンとか来島とかに当たった時(リロードコイン場合
			if(_sizeX != 0){
				makePos = new Vector3(0.0f, 3.8f, 0.0f);
			}
			
			// A nonzero _sizeX moves the logo to (0, 3.8), and several logo arguments grow with
			// it; with _sizeX 0.2 the x scale is 1 + 0.2*5 = 2.
			GameObject goLogo = new GameObject();
			goLogo.AddComponent(typeof(Logos));
			goLogo.GetComponent<Logos>().initSf4Ready
				(	"goLogo", "Images/stg/stg_x3",
					 makePos, new Vector3(1.0f+_sizeX*5.0f, 1.0f+_sizeY*5.0f, 0.0f),"Info", 1, 
					0.1f+_sizeX*2.0f, 0.0f, 
					0.5f+_sizeX*5.0f, "");	
		}
		
		// スコアにコイン数を加えておく
		SingletonMonoBehaviour<DataManager>.Instance.pdScore += _coinNum;
		Destroy(gameObject);
	}
	
		public System.Collections.IEnumerator initCoroutine(){
		
		int count = 0;
		
		// Spawns one coin per frame at a random offset of up to ±sizeX and ±sizeY from goPos, and
		// destroys this object after coinNum coins.
		while(count < coinNum) {
		
			Vector3 ajastPos = new Vector3(
				goPos.x + Random.Range(-1.0f * (sizeX), (sizeX)),
				goPos.y + Random.Range(-1.0f * (sizeY), (sizeY)), 0.0f);

			
			GameObject goCoin = new GameObject();
			goCoin.AddComponent<ITEM_Coin>().init(ajastPos);	
			
			count++;
			
			yield return 0;
		}	

		Destroy(gameObject);
	}
}
