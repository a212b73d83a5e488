/*
 * Shows one tappable ad picked by DataManager.selectGosIntId, starts the BGM and adds a back
 * button to "401_Gossip". setImgUrl must run before the button is built, because initWebUrl takes
 * the current strImg and strUrl. The image and link come from advertiseTable, and a default image
 * and link apply when no row matches.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 広告
/// </summary>
public class x611_Advertise : MonoBehaviour {
	
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	private void Start()
	{
		init ();
	}

	private void init(){
		
		// カメラ位置のリセット
		SingletonMonoBehaviour<CameraManager>.Instance.CameraSetup();
		
		// Back Ground の表示
		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0.2f, 0f, 12f, 12f);
		
		// 広告
		setImgUrl ();
		GameObject goAd = new GameObject();
		goAd.AddComponent<ButtonPanel>().initWebUrl("goAdvertiseButton", strImg, new Vector3(0f, 0f, 0f), new Vector3(0.9f, 0.9f, 0f), "Info", 4, 8, strUrl);
		goAd.AddComponent<PlusMove>().initBreath(PlusMove.MOVE_BREATH_NORMAL_BIG);//初期値0.005fから2倍増し0.01fへ
		
		// Ｂａｃｋボタンの生成
		GameObject goBack = new GameObject();
		goBack.AddComponent<ReturnButton>().init("401_Gossip");

		SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM ("TAM_loop02x3", true);
	}

	// 画像とURL
	private string strImg = "Images/advertise/snap_game_zendato";
	/// <summary>
	/// These defaults stay in force when advertiseTable has no row for the current ID.
	/// </summary>
	private string strUrl = URL_ZENDATO;
	private const string URL_ZENDATO = "https://www.facebook.com/zendato";
	private const string URL_AIRU_iOS_JPN = "https://itunes.apple.com/jp/app/chu-shou-xi-jian-dao-nu-ziairu!/id630388898?ls=1&mt=8";
	private const string URL_AIRU_iOS_ENG = "https://itunes.apple.com/en/app/chu-shou-xi-jian-dao-nu-ziairu!/id630388898?ls=1&mt=8";
	private const string URL_AIRU_OST = "https://itunes.apple.com/jp/album/tentacle-kendo-girl-airu!/id643114344";
	private const string URL_GACHIYO_iOS_JPN = "https://itunes.apple.com/jp/app/chao-she-you-nugachi-daichan/id641386711?l=ja&ls=1&mt=8";
	private const string URL_PIROHASHI_iOS_JPN = "https://itunes.apple.com/jp/app/wu-jia-chuan-zou-piro-qiao/id835406300?ls=1&mt=8";
	private const string URL_PIROHASHI_OST = "https://itunes.apple.com/jp/album/wu-jia-chuan-zou-piro-qiao/id793069759";
	private const string URL_BROLATE_iOS_JPN = "https://itunes.apple.com/jp/app/brolateman/id934685378?ls=1&mt=8";
	private const string URL_BROLATE_iOS_ENG = "https://itunes.apple.com/us/app/brolateman/id934685378?ls=1&mt=8";
	private const string URL_BROLATE_AND_JPN = "https://play.google.com/store/apps/details?id=com.zendato.broslate";
	private const string URL_BROLATE_AND_ENG = "https://play.google.com/store/apps/details?id=com.zendato.broslate";

	/// <summary>
	/// Each row holds the ID as a string in column 0, an image path in column 1 and four link
	/// constants in columns 2 to 5.
	/// </summary>
	private string[,] advertiseTable = new string[,]{
		{1011.ToString(), "Images/advertise/snap_game_airu", URL_AIRU_iOS_JPN, URL_AIRU_iOS_ENG, URL_AIRU_iOS_JPN, URL_AIRU_iOS_ENG},//airu
		{1013.ToString(), "Images/advertise/snap_game_airu", URL_AIRU_iOS_JPN, URL_AIRU_iOS_ENG, URL_AIRU_iOS_JPN, URL_AIRU_iOS_ENG},//airu
		{1012.ToString(), "Images/advertise/snap_game_gachiyo", URL_GACHIYO_iOS_JPN, URL_GACHIYO_iOS_JPN, URL_GACHIYO_iOS_JPN, URL_GACHIYO_iOS_JPN},//gahiyo
		{1014.ToString(), "Images/advertise/snap_game_pirohashi", URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN},//pirohashi
		{1015.ToString(), "Images/advertise/snap_game_pirohashi", URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN},//pirohashi
		{1016.ToString(), "Images/advertise/snap_game_pirohashi", URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN, URL_PIROHASHI_iOS_JPN},//pirohashi
		{1021.ToString(), "Images/advertise/snap_game_lateman", URL_BROLATE_iOS_JPN, URL_BROLATE_iOS_ENG, URL_BROLATE_AND_JPN, URL_BROLATE_AND_ENG},//lateman
		{1031.ToString(), "Images/advertise/snap_game_lateman", URL_BROLATE_iOS_JPN, URL_BROLATE_iOS_ENG, URL_BROLATE_AND_JPN, URL_BROLATE_AND_ENG}};//lateman

	private void setImgUrl(){
		// The ID is compared as a string, so an ID of 9999 (set by the interview scene when it was
		// zero) matches no row.
		for (int i = 0; i <= advertiseTable.GetUpperBound(0); i++) {
			if(advertiseTable[i, 0] == SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId.ToString()){
				strImg = advertiseTable[i, 1];
				int lng = 0;
				if(Application.systemLanguage.ToString() == "Japanese"){
					lng = 2;
				}else{
					lng = 3;
				}
				// Japanese gives 2 + 2 = 4 and any other language gives 3 + 2 = 5, so only columns
				// 4 and 5 are read.
				lng += 2;
				strUrl = advertiseTable[i, lng ];
				break;
			}else{
				strImg = "Images/advertise/snap_game_zendato";
				strUrl = URL_ZENDATO;
			}
		}
	}
}
