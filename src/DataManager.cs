using UnityEngine;

public class DataManager : SingletonMonoBehaviour<DataManager> {

	// 音量 (0-100); the lobby loads them from the save
	public int volumeBgmNormal = 100;
	public int volumeBgmGame = 100;
	public int volumeVoice = 100;
	public int volumeSe = 100;

	// 選択中のゴシップ、インタビューID (0: none)
	public int selectGosIntId;

	// ロビーのフラグ
	public bool titleCallFlag = true;
	public bool gossipTitleCall;
	public bool newsWindowFlag;
	public bool tutrialFlag;

	// プレイ結果: score, and the customers' kinds (1-4) for the result screen
	public int pdScore;
	public int[] pdHumans = new int[100];
	public int pdHumansLastIndex;

	private string[,] csvSysText;

	public void initScoreManager() {
		pdScore = 0;
		pdHumansLastIndex = 0;
	}

	// 言語別テキスト: Japanese column 2, otherwise English column 3
	public string getSysText(int id) {
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			return sysText(id, 2);
		}
		return sysText(id, 3);
	}

	public string getSysTextDefaultString(int id) {
		return sysText(id, 1);
	}

	private string sysText(int id, int column) {
		if (csvSysText == null) {
			csvSysText = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/SysText");
		}
		return SingletonMonoBehaviour<CsvManager>.Instance.Id2Value(csvSysText, id.ToString(), column);
	}

	// ショット強化数: InterviewPow flags at 1
	public int getGrowth() {
		return SingletonMonoBehaviour<SaveManager>.Instance.saveFlagCount("InterviewPow", "1");
	}
}
