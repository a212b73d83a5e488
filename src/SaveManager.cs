using UnityEngine;

/// <summary>
/// Int values over PlayerPrefs. The bool of the overloads changes nothing: callers mix both forms
/// for the same key.
/// </summary>
public class SaveManager : SingletonMonoBehaviour<SaveManager> {

	public void saveInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public void saveInt(string key, int value, bool flag) {
		saveInt(key, value);
	}

	public int loadInt(string key) {
		return PlayerPrefs.GetInt(key);
	}

	public int loadInt(string key, bool flag) {
		return loadInt(key);
	}

	/// <summary>
	/// How many prefix + id keys hold the value, over the ids of the Gossips table (PlayerPrefs
	/// cannot list its keys).
	/// </summary>
	public int saveFlagCount(string prefix, string valueText) {
		int value = int.Parse(valueText);
		int count = 0;
		string[,] csvTableGossip = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");
		for (int i = 1; i < csvTableGossip.GetUpperBound(0); i++) {
			int id;
			if (int.TryParse(csvTableGossip[i, 0], out id) && loadInt(prefix + id) == value) {
				count++;
			}
		}
		return count;
	}

	// セーブデータが無い
	public bool judgeOfNeedInit() {
		return !PlayerPrefs.HasKey("Capital");
	}

	//全キーの初期値
	public void initSaveAll() {
		// 音量 (0-100), 移動補正 (%)
		saveInt("OptionNormal", 100);
		saveInt("OptionGame", 100);
		saveInt("OptionVoice", 100);
		saveInt("OptionSE", 100);
		saveInt("OptionMoveAdjust", 0);

		// 資金、最高売上
		saveInt("Capital", 0);
		saveInt("HeighestSale", 0);

		// ゴシップ、インタビューのフラグ
		string[,] csvTableGossip = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");
		for (int i = 1; i < csvTableGossip.GetUpperBound(0); i++) {
			int id;
			if (int.TryParse(csvTableGossip[i, 0], out id)) {
				saveInt("Gossip" + id, 0);
				saveInt("GossipNew" + id, 0);
				saveInt("Interview" + id, 0);
				saveInt("InterviewNew" + id, 0);
				saveInt("InterviewPow" + id, 0);
			}
		}
	}
}
