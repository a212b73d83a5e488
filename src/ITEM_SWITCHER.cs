/*
 * Decides once which item appears at _goParent, a power-up or a gossip, creates it there and then
 * destroys its own object. A shot level of 1 always gives a power-up.
 */
using UnityEngine;

public class ITEM_SWITCHER : MonoBehaviour {
	
	const int GOSSIP_FIND   = 1;
    const int GET_GOSSIP_PERCENT = 70;

	public void switchItemAppearance(GameObject _goParent){
		
		name = "goITEM_SWITCHER";
        
		string tmpStrGossipID = string.Empty;
		
		if(GameObject.Find("goSideFlicker").GetComponent<SideFlicker>().shotLevel == 1){
			makeItemPowerUp(_goParent);
		}else{
		    // Random.Range(0, 100) returns 0 to 99, so rolls of 70 to 99, 30 in 100, give a
		    // power-up and the rest go on to the gossip checks.
		    if(Random.Range(0, 100) >= GET_GOSSIP_PERCENT) {
				// パワーアップ出現
				makeItemPowerUp(_goParent);
			}else{
                // Only one new gossip drops while GM.flgNewGossipGet stays set. An empty id, or a
                // gossip already saved as found, also falls back to a power-up.
                if( GameObject.Find("goGM").GetComponent<GM>().flgNewGossipGet ) { 	
                    makeItemPowerUp(_goParent);
				}else{
					// ゴシップが出る場合
					tmpStrGossipID = GameObject.Find("goGossipController").GetComponent<GossipController>().getActiveGossip();
					
					// 表示するゴシップが無い場合はパワーアップだす
					if(tmpStrGossipID == string.Empty){ 	
						makeItemPowerUp(_goParent);
					}else{
						
						string tmpStrGossip = "Gossip" + tmpStrGossipID;
						
						if(SingletonMonoBehaviour<SaveManager>.Instance.loadInt(tmpStrGossip, false) == GOSSIP_FIND){
							makeItemPowerUp(_goParent);
						}else{
							GameObject.Find("goGM").GetComponent<GM>().flgNewGossipGet = true;
							makeItemGossip(_goParent, tmpStrGossipID);
						}
					}
				}
			}
		}
		Destroy(gameObject);
	}
	
	private void makeItemPowerUp(GameObject _goParent){
		GameObject goITEM_Power = new GameObject();
		goITEM_Power.AddComponent<ITEM_Power>().init(_goParent);
	}
	
	private void makeItemGossip(GameObject _goParent, string _strGossipID){
		GameObject goITEM_Gossip = new GameObject();
		goITEM_Gossip.AddComponent<ITEM_Gossip>().init(_goParent, _strGossipID);
	}
}
