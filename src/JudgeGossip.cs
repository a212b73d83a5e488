/*
 * Picks a random gossip entry from a CSV table and decides whether the player gets it. judgeGossip
 * stores the table in a field that the other methods read. It draws an ID through getRandGossipId,
 * then runs a seen check, a progress check and a relation check against saved values. When all
 * pass, it marks the gossip in the save data and returns its row; otherwise it returns 0.
 */
using UnityEngine;

public class JudgeGossip : MonoBehaviour {
	private string[,] csvTableGossip;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


	public int judgeGossip(string[,] _csvTableGossip){
		// Must be set before getRandGossipId and the checks run, since they all read this field.
		csvTableGossip=_csvTableGossip;
		bool judgeCheck=false;
		int gossipId=getRandGossipId(0);
		string loadSaveId = "Gossip" + gossipId.ToString();
		string loadSaveIdNew = "GossipNew" + gossipId.ToString();
		int gossipRow_from_ID 
                = SingletonMonoBehaviour<CsvManager>.Instance.Id2Row(csvTableGossip, 0, gossipId.ToString());
		if( SingletonMonoBehaviour<SaveManager>.Instance.loadInt(loadSaveId, false) == 0) {
			judgeCheck = true;
		}
		
		// &= evaluates its right side even when judgeCheck is already false, so both checks still
		// run, and the relation check still logs, for a gossip already seen.
		judgeCheck &= judgeGossipProgressCheck(gossipRow_from_ID);
		judgeCheck &= judgeGossipRrelationCheck(gossipRow_from_ID);
		
		
		if(judgeCheck){
			judgeGossipGet(loadSaveId, loadSaveIdNew);
			return gossipRow_from_ID;
		}
		else {
			return 0;
		}
		
	}
	
	/// <summary>
	/// Returns a gossip ID. It retries recursively on a blank or failing cell. After
	/// three attempts, or on a first play, it falls back to the row holding ID 1002, so recursion
	/// ends as long as that row reads cleanly.
	/// </summary>
	public int getRandGossipId(int count){
		count++;
		int ret=SingletonMonoBehaviour<CsvManager>.Instance.Id2Row(csvTableGossip, 0, "1002");
		if(count<4 && !firstPlayCheck()){
			// Random.Range with int arguments excludes its upper bound, and GetUpperBound is the
			// last index, so the last row index is never drawn here.
			ret=Random.Range(0, csvTableGossip.GetUpperBound(0));
		}
		try {
			string idCell= csvTableGossip[ret, 0];
			if(idCell==string.Empty){
				Debug.Log("!!! Random Id get Empty. Try Agein!");
				ret=getRandGossipId(count);
			} 
			else{
				ret=int.Parse(idCell);
			}
		}
		catch {
			Debug.Log("!!! Random Id get Error. Try Agein!");
			ret=getRandGossipId(count);
		}
		return ret;
	}
	
	public bool firstPlayCheck(){
		bool _ret;
		int newCount=SingletonMonoBehaviour<SaveManager>.Instance.saveFlagCount("GossipNew", "1");
		int readCount=SingletonMonoBehaviour<SaveManager>.Instance.saveFlagCount("GossipNew", "2");
		if(newCount==1 && readCount==0 ){
			_ret=true;
		} 
		else {
			_ret=false;
		}
		return _ret;
	}
	
	private bool judgeGossipProgressCheck(int gossipRow_from_ID){
		
		bool judgeCheck=false;
		int newCount=SingletonMonoBehaviour<SaveManager>.Instance.saveFlagCount("GossipNew", "1");
		int readCount=SingletonMonoBehaviour<SaveManager>.Instance.saveFlagCount("GossipNew", "2");
		// Column 8 holds the required total. For example, 3 passes with newCount 2 and readCount
		// 1, and 0 always passes.
		int necessaryCount=int.Parse(csvTableGossip[gossipRow_from_ID,8]);
		
		// プレイヤー進行度チェック
		if(necessaryCount==0){
			judgeCheck=true;
		}
		else if(newCount+readCount>=necessaryCount){
			judgeCheck=true;
		}
		else {
			judgeCheck=false;
		}		
		return judgeCheck;
	}
	
	private bool judgeGossipRrelationCheck(int gossipRow){
		// 関係チェック
		bool judgeCheck=false;
		if (csvTableGossip[gossipRow, 9] != "0") {
			// Column 9 names a prerequisite gossip ID, so a cell of 5 reads the key GossipNew5;
			// the value "0" means no prerequisite.
			int loadDataInt = SingletonMonoBehaviour<SaveManager>.Instance.loadInt("GossipNew" + csvTableGossip[gossipRow, 9], false);
			if (loadDataInt == 1 || loadDataInt == 2) {
				judgeCheck = true;
				Debug.Log("Relation OK!!");
			} else {
				judgeCheck = false;
				Debug.Log("Relation NG...");
			}
		} else {
			judgeCheck = true;
		}
		return judgeCheck;
	}
	
	private void judgeGossipGet(string gossipKeyStr, string gossipKeyStrNew ){
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt(gossipKeyStr, 1, false);
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt(gossipKeyStrNew, 1, false);
	}
}
