/*
 * Picks one gossip id at random from a CSV table and returns it only if it passes two save-data
 * checks; otherwise it returns an empty string. init loads the table and copies each row whose
 * first column parses as an integer into csvActiveGossip. getActiveGossip draws from that list,
 * then requires the related gossip in column 9 to be found unless that column is "0", and requires
 * the number of found gossips to reach the row's progress value in column 8. init must run before
 * getActiveGossip.
 */
using UnityEngine;

public class GossipController : MonoBehaviour{

	const int COL_ID = 0;
	const int COL_PROGRESS = 8;
	const int COL_RELATION = 9;
	const string NO_RELATION = "0";
	const int GOSSIP_FIND = 1;
	string[,] csvTableGossip;
	string[] csvActiveGossip;

	public void init () {
		gameObject.name = "goGossipController";
		csvTableGossip = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips"); 
		// Counting first sizes the array exactly. The fill loop below uses the same bounds and the
		// same parse test, so it writes exactly count entries.
		csvActiveGossip = new string[getActiveGossipCount()];

		var gossipId = 0;
		var activeIndex = 0;
		for(var i = 0; i < csvTableGossip.GetUpperBound(0); i++){
			if( int.TryParse(csvTableGossip[i, 0], out gossipId) ){
				csvActiveGossip[activeIndex] = gossipId.ToString();
				activeIndex++;
			}
		}
	}

	public string getActiveGossip() {
		string returnStr = string.Empty;
		
 		returnStr = getActiveGossipSimple();
		//ゴシップがそもそも取得済みかチェック
		if( !gossipRelationCheck(returnStr) ){
			returnStr = string.Empty;
			return returnStr;
		}

		if( !gossipProgressCheck(returnStr) ){
			returnStr = string.Empty;
			return returnStr;
		}

		//それぞれの条件をパスしたならゴシップ確定
		return returnStr;
	}

	private string getActiveGossipSimple() {
		return csvActiveGossip[Random.Range(0, csvActiveGossip.GetUpperBound(0) + 1)];
	}

	private int getActiveGossipCount() {
		int count = 0;
		var gossipId = 0;
		
		//Gossips.CSV →　ActiveColの数を数え、配列にその数を割り当てる
		for(var i = 0; i < csvTableGossip.GetUpperBound(0); i++){
			if( int.TryParse(csvTableGossip[i, 0], out gossipId) ){
				count++;
			}
		}

		return count;
	}

	private bool gossipRelationCheck(string simplyId) {
		for(var i = 0; i < csvTableGossip.GetUpperBound(0); i++){
			if( simplyId == csvTableGossip[i, 0] ){
				if( csvTableGossip[i, 9] == NO_RELATION ){return true;}


				var relationKey = "Gossip" + csvTableGossip[i, 9];
				// A gossip counts as found when its save slot "Gossip" + id loads as GOSSIP_FIND
				// (1). For example, relation 12 passes only if Gossip12 is 1.
				if( SingletonMonoBehaviour<SaveManager>.Instance.loadInt(relationKey) == GOSSIP_FIND ){
					return true;
				}else{
					return false;
				}
			}
		}
		return false;
	}

	private bool gossipProgressCheck(string simplyId) {
		var target = 0;
		var gossipId = 0;
		var calcNow = 0;
		
		for(var i = 0; i < csvTableGossip.GetUpperBound(0); i++){
			if( simplyId == csvTableGossip[i, 0] ){
				target = i;
			}
			
			if( int.TryParse(csvTableGossip[i, 0], out gossipId) ){
				var saveKey = "Gossip" + gossipId;
				var savedValue = SingletonMonoBehaviour<SaveManager>.Instance.loadInt(saveKey);
				if( savedValue == GOSSIP_FIND ){ calcNow++; }
			}
		}


		// Example: a progress value of 3 passes only once at least three gossips in the table have
		// been found.
		if( int.Parse(csvTableGossip[target, COL_PROGRESS]) <= calcNow ){
			return true;
		}else{
			Debug.Log( "ProgressCheck is NG... : " + int.Parse(csvTableGossip[target, COL_PROGRESS]) + " / " + calcNow  );
			return false;
		}
	}
}
