using UnityEngine;

public class x001_General : MonoBehaviour
{
	void Start ()
	{
		// Needs the managers to exist already.
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup(); // カメラ設定を呼ぶ

		//BG Material Ver
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage( "mbg_fansy_x4_NPOT", 0.1f, 0.2f, 12, 12 );



		//置換え
		GameObject goReturn = new GameObject();
		// This object hosts a return button bound to the "101_Lobby" target (ReturnButton.init names it "goReturnButton").
		goReturn.AddComponent <ReturnButton>().init( "101_Lobby" );
		this.gameObject.AddComponent <ObbLoader>();
	}

	void Update ()
	{
	}
}
