/*
 * Builds one labeled stepper for an integer setting: a label, a base line, minus and plus buttons,
 * and a numeric readout, all placed relative to the object named ctrlName. initVolumeController
 * must run first, because it loads the stored value and sets the range and step. The buttons
 * receive ctrlName and the method names "pushMinus" and "pushPlus". Each push clamps outputVal,
 * saves it under saveKeyStr, updates the readout found by name, copies the value into DataManager
 * and plays a sample sound. saveKeyStr serves at once as the storage key, the prefix of the child
 * object names and the selector in both switches.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class VolumeController : MonoBehaviour {

	/// <summary>
	/// PlayerPrefsへ保存するためのkey文字列
	/// </summary>
	private string saveKeyStr;

	/// <summary>
	/// コントローラーの最小値
	/// </summary>
	private int valMin;

	/// <summary>
	/// コントローラーの最大値
	/// </summary>
	private int valMax;

	/// <summary>
	/// コントローラーの増減幅
	/// </summary>
	private int valPitch;

	private static Dictionary<string, int> saveKeyStr2int;

	private static Dictionary<string, int> stepVal;

	/// <summary>
	/// 出力値
	/// </summary>
	private int outputVal = 100;

	/// <summary>
	/// Use this for initialization.
	/// </summary>
	void Start () {
	
	}

	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// コントローラーの初期化
	/// </summary>
	public void initVolumeController(string ctrlName, string _saveKeyStr, string strLabel, int _valMin, int _valMax, int _valPitch){
		name = ctrlName;
		saveKeyStr = _saveKeyStr;
		// The stored value replaces the default of 100 and is shown without clamping to the range
		// set below. Clamping happens only on the first push.
		outputVal = SingletonMonoBehaviour<SaveManager>.Instance.loadInt(saveKeyStr, false);
		valMin = _valMin;
		valMax = _valMax;
		valPitch = _valPitch;

		// タイトル
		GameObject goLabel = new GameObject();
		// The children carry saveKeyStr as a prefix, so several controllers can coexist. pushPlus
		// and pushMinus rebuild the same saveKeyStr + "goVolumeValue" name, so the two must stay
		// in step.
		goLabel.name = (saveKeyStr + "goLabel");
		goLabel.AddComponent<Fonter>().initFonter(ScreenSize.AJAST(32), Color.white, new Color(0.3f, 0.3f, 0.3f), "Images/Common/panel_nonColor"
		                            , SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(1, GameObject.Find(ctrlName).transform.position.x), SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(2, GameObject.Find(ctrlName).transform.position.y)
		                            , 0f, 0f, 2f, 2f, TextAnchor.MiddleRight, 2);	// Fonter
		goLabel.GetComponent<Fonter>().setText(strLabel);

		// 背景の基準線
		GameObject goBase = new GameObject();
		// The minus button sits at x+0.65 and the plus button at x+3. The base line is centered at
		// x+1.82, about their midpoint of 1.825.
		goBase.AddComponent<ButtonPanel>().initPanel(saveKeyStr + "goBaseLine", "Images/Common/grad_yellow"
		                                             , new Vector3(GameObject.Find(ctrlName).transform.position.x + 1.82f, GameObject.Find(ctrlName).transform.position.y - 0.1f, 0f), new Vector3(3.3f, 0.4f, 0f), "Info", 1);
		// マイナスボタン
		GameObject goMinus = new GameObject();
		goMinus.AddComponent<ButtonPanel>().initExecButtonNoSe(saveKeyStr + "goMinus", "Images/button_minus"
		                                             , new Vector3(GameObject.Find(ctrlName).transform.position.x + 0.65f, GameObject.Find(ctrlName).transform.position.y, 0f), new Vector3(0.7f, 0.7f, 0f), "Info", 4, 8, ctrlName, "pushMinus");
		goMinus.GetComponent<ButtonPanel>().rappidPermission = true;

		// コントローラー
		GameObject goValueCtrl = new GameObject();
		goValueCtrl.name = (saveKeyStr + "goVolumeValue");
		goValueCtrl.AddComponent<Fonter>().initFonter(ScreenSize.AJAST(45), Color.white, new Color(0.3f, 0.3f, 0.3f), "Images/Common/panel_nonColor"
		                            , SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(1, GameObject.Find(ctrlName).transform.position.x) + 175f, SingletonMonoBehaviour<OtherManager>.Instance.startingPointChanger(2, GameObject.Find(ctrlName).transform.position.y)
		                            , 0f, 0f, 2f, 2f, TextAnchor.MiddleCenter, 2);	// Fonter
		goValueCtrl.GetComponent<Fonter>().setPoint(outputVal);
		
		// プラスボタン
		GameObject goPlus = new GameObject();
		goPlus.AddComponent<ButtonPanel>().initExecButtonNoSe(saveKeyStr + "goPlus", "Images/button_plus"
		                                             , new Vector3(GameObject.Find(ctrlName).transform.position.x + 3f, GameObject.Find(ctrlName).transform.position.y, 0f), new Vector3(0.7f, 0.7f, 0f), "Info", 4, 8, ctrlName, "pushPlus");
		goPlus.GetComponent<ButtonPanel>().rappidPermission = true;
	}

	/// <summary>
	/// プラス押下時の処理
	/// </summary>
	public void pushPlus(){
		// With step 5 and max 100, a value of 98 becomes 103 and is clamped to 100.
		outputVal += valPitch;
		if(outputVal > valMax){
			outputVal = valMax;
		}
		// The steps run in order: save, update the readout, update DataManager, then play the
		// sample. The new value is therefore in DataManager before the sample is requested.
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt (saveKeyStr, outputVal, false);	// Save
		GameObject.Find(saveKeyStr + "goVolumeValue").GetComponent<Fonter>().setPoint(outputVal);
		updateDataManager ();
		pushTestSound ();
	}
	/// <summary>
	/// マイナス押下時の処理
	/// </summary>
	public void pushMinus(){
		// For the range -100 to 100 with step 1, a value of -100 becomes -101 and is clamped back
		// to -100.
		outputVal -= valPitch;
		if(outputVal < valMin){
			outputVal = valMin;
		}
		SingletonMonoBehaviour<SaveManager>.Instance.saveInt (saveKeyStr, outputVal, false);	// Save
		GameObject.Find(saveKeyStr + "goVolumeValue").GetComponent<Fonter>().setPoint(outputVal);
		updateDataManager ();
		pushTestSound ();
	}

	/// <summary>
	/// DataManagerへの反映
	/// </summary>
	public void updateDataManager(){
		// A key without a case here, such as "OptionMoveAdjust", is saved but not copied into
		// DataManager.
		switch(saveKeyStr){
		case "OptionNormal":
			SingletonMonoBehaviour<DataManager>.Instance.volumeBgmNormal = outputVal;
			break;
		case "OptionGame":
			SingletonMonoBehaviour<DataManager>.Instance.volumeBgmGame = outputVal;
			break;
		case "OptionVoice":
			SingletonMonoBehaviour<DataManager>.Instance.volumeVoice = outputVal;
			break;
		case "OptionSE":
			SingletonMonoBehaviour<DataManager>.Instance.volumeSe = outputVal;
			break;
		}
	}

	/// <summary>
	/// 確認音の再生
	/// </summary>
	public void pushTestSound(){
		// An unlisted key plays nothing, and "OptionMoveAdjust" plays the same effect as
		// "OptionSE".
		switch(saveKeyStr){
		case "OptionNormal":
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("TAM_loop02x3", true);
			break;
		case "OptionGame":
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("rock-loop1-2-game", true);
			break;
		case "OptionVoice":
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1("sys1076", true);
			break;
		case "OptionSE":
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_piko", false);
			break;
		case "OptionMoveAdjust":
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("_gachiyo_piko", false);
			break;
		}
	}
}
