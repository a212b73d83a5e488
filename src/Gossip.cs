using UnityEngine;

public class Gossip : MonoBehaviour {

	//ゴシップID
	public int gossipID;
	//連打防止フラグ
	private bool pushFlag = false;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// ゴシップがクリックされた時
	public void pushed(){
		// The first tap latches, so repeated taps cannot save again or start a second scene load.
		if( pushFlag == false ) {
			pushFlag = true;

			// ID情報の預け
			SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId = gossipID;
			// ゴシップを既読状態に変える
            SingletonMonoBehaviour<SaveManager>.Instance.saveInt("GossipNew" + gossipID, 2, false);

			// ゴシップ読む！！ 遷移
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel ("402_GossipDetail", "black", 0.2f);
		} else {
			return;
		}
	}
}
