/*
 * Drives a stage from a CSV script: each unpaused frame it reacts to a phase change, spawns
 * whatever the table schedules for that moment, and redraws the stage label. init must run first,
 * because it loads the table and finds the GM and SideFlicker objects that Update uses. The
 * position is held in loop, stage, fase and sinkou, where sinkou counts unpaused frames within a
 * phase. A CSV row spawns only on the frame where all four match its columns. Wave objects live
 * under goWaveParent, which is replaced whenever sinkou is 0.
 */
using UnityEngine;

public class StageController : MonoBehaviour
{
	// Member
	public string[,] csvStageController;
	/// <summary>
	/// Parent of every wave object, so destroying it at a phase start removes them all at once.
	/// </summary>
	public GameObject goWaveParent;
	public int loop;
	public int stage;
	public int fase;
	/// <summary>
	/// chackFaseChange acts only while fase differs from this value.
	/// </summary>
	public int oldFase;
	/// <summary>
	/// Raised by one in each readCsvEnemy call; rows compare their Sinkou column against it, so it
	/// works as a frame index within the current phase.
	/// </summary>
	public int sinkou;
	
	GameObject goDispStage;
	GM rGM;
	SideFlicker rSideFlicker;

	
	// Const
	// Num
	public const int STAGE_NUM=3;
	// Fase
	public const int FASE_HARF_FIRST_DEMO=11;	// 前半アタックデモ
	public const int FASE_HARF_FIRST_EXEC=12;	// 前半アタック戦
	public const int FASE_MIDDLE_BOSS_DEMO=21;	// 中ボスアタックデモ
	public const int FASE_MIDDLE_BOSS_EXEC=22;	// 中ボスアタック戦
	public const int FASE_HARF_SECOND_DEMO=31;	// 後半アタックデモ
	public const int FASE_HARF_SECOND_EXEC=32;  // 後半アタック戦
	public const int FASE_STAGE_BOSS_DEMO=41;   // ステージボスアタックデモ
	public const int FASE_STAGE_BOSS_EXEC=42;	// ステージボスアタック戦
	public const int FASE_STAGE_CLEAR_DEMO=51;	// ステージクリア デモ
	public const int FASE_STAGE_NEXT=52;	// 次ステージへ
	
	// csvStageContloller
	public const int C_TITLE_ROW=0;
	public const string C_LOOP_MIN="LoopMin";
	public const string C_LOOP_MAX="LoopMax";
	public const string C_STAGE="Stage";
	public const string C_FASE="Fase";
	public const string C_SINKOU="Sinkou";
	public const string C_COMMENT="Comment";
	public const string C_ENEMYCLASS="EnemyClass"; 
	public const string C_GROUP="Group";
	public const string C_OBJNAME="objName";
	public const string C_BOSS="Boss";
	public const string C_IMG_PATH="ImgPath";
	public const string C_PX1="PX1";
	public const string C_PX2="PX2";
	public const string C_PY1="PY1";
	public const string C_PY2="PY2";
	public const string C_PZ1="PZ1";
	public const string C_PZ2="PZ2";
	public const string C_SX="SX";
	public const string C_SY="SY";
	public const string C_SZ="SZ";
	public const string C_ROTATE_Y="rotate";
	public const string C_RADIUS="radius";
	public const string C_GRAVITY="gravity";
	public const string C_VITAL="vital";
	public const string C_ANG360="ang360";
	public const string C_SPEED="speed";
	public const string C_SORTING_ORDER_OFFSET="SortingOrderOffset";
	public const string C_OPT1="opt1";
	public const string C_OPT2="opt2";
	public const string C_OPT3="opt3";
	public const string C_OPT_S1="optS1";
	public const string C_OPT_S2="optS2";
	
	// EnemyClass
	public const string EC_HumanNormal="HumanNormal";
	public const string EC_HumanRed="HumanRed";
	public const string EC_HumanGreen="HumanGreen";
	public const string EC_MibRifle="MibRifle";
	public const string EC_MibBazooka="MibBazooka";
	public const string EC_RiotPolice="RiotPolice";
	public const string EC_UFO="UFO";
	public const string EC_MibLimousine="MibLimousine";
	public const string EC_Helicopter="Helicopter";
	public const string EC_BossRoyceNormal="BossRoyceNormal";
	public const string EC_BossSaurus="BossSaurus";
	public const string EC_BossRoyceEx="BossRoyceEx";
	public const string WAVE_HumanNormal="WaveHumanNormal";
	public const string WAVE_HumanRed="WaveHumanRed";
	public const string WAVE_HumanGreen="WaveHumanGreen";
	public const string WAVE_HumanRush="WaveHumanRush";
	public const string WAVE_WaveMibRifle="WaveMibRifle";
	public const string WAVE_WaveMibBazooka="WaveMibBazooka";
	public const string WAVE_WaveRiotPolice="WaveRiotPolice";
	public const string Logomy="Logomy";
	public const string CharactorTalk="CharactorTalk";
	public const string CharactorText="CharactorText";

	/// <summary>
	/// Match the y positions at which the game scene setup places its town and road panels.
	/// </summary>
	public const float TOWN_Y=3.5f;
	public const float ROAD_Y=-1.2f;
	/// <summary>
	/// Target alpha and duration of the boss background fades started in chackFaseChange.
	/// </summary>
	public const float BOSS_BG_ALPHA=0.5f;
	public const float BOSS_BG_ALPHA_TIME=1.0f;
	//______________________________________________________________________________________________
	// MonoBehaviour
	//______________________________________________________________________________________________
	private void Update () {
		// While paused nothing advances: sinkou is not raised, so no scheduled row is skipped or
		// fired during the pause.
		if(rGM.gamePause){
			return;
		}
		// Order matters: chackFaseChange sees sinkou before readCsvEnemy raises it, and
		// readCsvEnemy must run every frame for the sinkou schedule to advance.
		chackFaseChange();
		readCsvEnemy();
		dispStage();
	
	}
	//______________________________________________________________________________________________
	// My Action
	//______________________________________________________________________________________________
	public void chackFaseChange(){
		if(fase != oldFase) {
			switch(fase){
			case StageController.FASE_STAGE_BOSS_DEMO:
				// sinkou is 1 during only one Update per phase, because readCsvEnemy raises it
				// after this check, so the fade starts once rather than every frame.
				if(sinkou == 1){
					// Fades goBossBg from 0 up to 0.5 over 1 second; goBossBg must exist in the
					// scene, or Find returns null and the call throws.
					GameObject.Find("goBossBg").GetComponent<AlphaFade>().Init(0.0f, StageController.BOSS_BG_ALPHA, StageController.BOSS_BG_ALPHA_TIME,AlphaFade.PLAY_STYLE.Once);
				}
				break;
			case StageController.FASE_HARF_FIRST_DEMO:
				if(sinkou == 1){
					// At loop 1, stage 1 the first-half demo leaves the boss background alone;
					// later stages fade it from 0.5 back down to 0 over 1 second.
					if(loop != 1 || stage != 1){
						GameObject.Find("goBossBg").GetComponent<AlphaFade>().Init(StageController.BOSS_BG_ALPHA, 0.0f, StageController.BOSS_BG_ALPHA_TIME,AlphaFade.PLAY_STYLE.Once);
					}
				}
				break;
			default:
				break;
			}
		}
	}
	
	public void dispStage(){
		string str=string.Empty;
		// For loop 2, stage 3 and shot level 1, this builds "2 - 3 / Shot: 1".
		str=str+loop+" - "+stage;
		str=str+" / "+"Shot: "+rSideFlicker.shotLevel;
		goDispStage.GetComponent<Fonter>().setText(str);
	}

	public void init(){
		// Renames the GameObject this component sits on.
		name="goStageController";
		csvStageController = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/stage_controller");

		loop=1;
		stage=1;
		// A run starts at loop 1, stage 1 in the first-half demo with sinkou 0, so the first
		// readCsvEnemy call also replaces the goWaveParent made just below.
		fase=StageController.FASE_HARF_FIRST_DEMO;
		sinkou=0;
		
		goWaveParent=new GameObject();
		goWaveParent.name="goWaveParent";

		goDispStage= new GameObject();
		goDispStage.name="goDispStage";
		goDispStage.AddComponent(typeof(Fonter));
		goDispStage.GetComponent<Fonter>().initFonter(ScreenSize.AJAST(26), Color.yellow, new Color(0,0.4f,0), "Images/Common/panel_nonColor", ScreenSize.AJAST(50), 80, 0, 0, 2, 2, TextAnchor.MiddleLeft, 2);
		// Shows the starting label at once, without the shot level that dispStage appends from the
		// next unpaused frame.
		goDispStage.GetComponent<Fonter>().setText(loop+" - "+stage);

		// goGM and goSideFlicker must already exist when init runs; Update and dispStage use these
		// references without null checks.
		rGM=GameObject.Find("goGM").GetComponent<GM>();
		rSideFlicker=GameObject.Find("goSideFlicker").GetComponent<SideFlicker>();
	}
	
	public void readCsvEnemy(){
		string str="loop: "+loop+" / stage: "+stage+" / fase: "+fase+" / sinkou "+sinkou;
		// Mirrors the current position into MemoryManager as a debug string.
		SingletonMonoBehaviour<MemoryManager>.Instance.mmDebugStr=str;
		int i=0;
		
		// On the first frame of a phase all wave objects from the previous phase are destroyed
		// with their parent and a fresh parent is made, before the rows for sinkou 0 spawn.
		if(sinkou==0){
			Object.Destroy(goWaveParent);
			goWaveParent=new GameObject();
			goWaveParent.name="goWaveParent";
		}
		
		// With < against GetUpperBound, the final row index of the table is not scanned; each
		// other row is tried only if its column 0 is an integer.
		for (i=0;i < csvStageController.GetUpperBound(0);i++){
			string idCell=csvStageController[i,StageController.C_TITLE_ROW];
			int rowId;
			if(int.TryParse(idCell,out rowId)){
				readCsvEnemyExec(i);
			}
		}
		// Raised after the scan, so rows with Sinkou 0 fire on the first frame of a phase, Sinkou
		// 1 on the next, and so on.
		sinkou++;
	}
	
	public bool readCsvEnemyExecCheck(int i){
		bool _ret=false;
		// A row passes only if all four values match. Each test returns false at the first
		// mismatch, and any cell that int.Parse cannot read throws.
		string strLoop_Min=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_LOOP_MIN);
		string strLoop_Max=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_LOOP_MAX);
		// The loop range is inclusive: LoopMin 1 and LoopMax 2 accept loops 1 and 2 but not 3. The
		// empty branch simply falls through to the next test.
		if(int.Parse(strLoop_Min) <=loop && loop <= int.Parse(strLoop_Max)){
		}else{
			return _ret;
		}
		string strStage=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_STAGE);
		if(int.Parse(strStage)!=stage){return _ret;}
		string strFase=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_FASE);
		if(int.Parse(strFase)!=fase){return _ret;}
		string strSinkou=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SINKOU);
		// Example: a row with Stage 1, Fase 12 and Sinkou 30 fires in stage 1's first-half battle
		// on the frame where sinkou is 30.
		if(int.Parse(strSinkou)!=sinkou){return _ret;}
		
		_ret=true;
		return _ret;
	}
	
	public void readCsvEnemyExec(int i){
		// Rows whose loop, stage, phase or frame don't match the current state spawn nothing.
		if(!readCsvEnemyExecCheck(i)){return;}
		string strEnemy=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_ENEMYCLASS);
		// Matches the row's EnemyClass text exactly, case included.
		switch(strEnemy){
		case EC_HumanNormal:
			makeEnemy_Type<HumanNormal>(i);
			break;
		case EC_HumanRed:
			makeEnemy_Type<HumanRed>(i);
			break;
		case EC_HumanGreen:
			makeEnemy_Type<HumanGreen>(i);
			break;
		case EC_MibRifle:
			makeEnemy_Type<MibRifle>(i);
			break;
		case EC_MibBazooka:
			makeEnemy_Type<MibBazooka>(i);
			break;
		case EC_RiotPolice:
			makeEnemy_Type<RiotPolice>(i);
			break;
		case EC_UFO:
			makeEnemy_Type<UFO>(i);
			break;
		case EC_MibLimousine:
			makeEnemy_Type<MibLimousine>(i);
			break;
		case EC_Helicopter:
			makeEnemy_Type<Helicopter>(i);
			break;
		case EC_BossRoyceNormal:
			makeEnemy_Type<BossRoyceNormal>(i);
			break;
		case EC_BossSaurus:
			makeEnemy_Type<BossSaurus>(i);
			break;
		case EC_BossRoyceEx:
			makeEnemy_Type<BossRoyceEx>(i);
			break;
		case WAVE_HumanNormal:
			makeEnemy_WaveHumanNormal(i);
			break;
		case WAVE_HumanRed:
			makeEnemy_WaveHumanRed(i);
			break;
		case WAVE_HumanGreen:
			makeEnemy_WaveHumanGreen(i);
			break;
		case WAVE_HumanRush:
			makeEnemy_WaveHumanRush(i);
			break;
		case WAVE_WaveMibRifle:
			makeEnemy_WaveMibRifle(i);
			break;
		case WAVE_WaveMibBazooka:
			makeEnemy_WaveMibBazooka(i);
			break;
		case WAVE_WaveRiotPolice:
			// WaveRiotPolice takes no values from the row.
			makeEnemy_WaveRiotPolice();
			break;
		case Logomy:
			makeEnemy_Type<Logomy>(i);
			break;
		case CharactorTalk:
			makeEnemy_Type<CharactorTalk>(i);
			break;
		case CharactorText:
			makeCharactorText(i);
			break;
		default:
			// An unknown EnemyClass only logs an error; that row spawns nothing and the scan goes
			// on.
			Debug.LogError("Un Defined Enemy");
			break;
		}
		
	}
	/// <summary>
	/// Shows one line of caption text over a dark panel; opt1 is parsed as an integer and passed to
	/// both objects' DestroyTimer.init.
	/// </summary>
	public void makeCharactorText(int i){
		int iSec=int.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT1));
		GameObject goTemp=GameObject.Find("goCharactorText");
		// The caption object is created only when none exists and is reused otherwise, so a later
		// row replaces the text instead of adding a second caption.
		if(GameObject.Find("goCharactorText")==null){
			CanvasText.initText("goCharactorText",Color.white,ScreenSize.AJAST(32),new Vector2(0.5f,-0.05f),new Vector2(0.8f,0.3f),TextAnchor.MiddleLeft);
			goTemp=GameObject.Find("goCharactorText");
			goTemp.AddComponent<DestroyTimer>().init(iSec);
		}
		string strOut=string.Empty;
		// A Japanese system language reads optS1; every other language reads optS2.
		if(Application.systemLanguage.ToString()=="Japanese"){
			strOut=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT_S1);
		}
		else{
			strOut=SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT_S2);
		}

		goTemp.GetComponent<HyphenationJpn>().GetText(strOut);
		// init is called again on every caption row, so the timer is set anew with this row's opt1
		// even when the object already existed.
		goTemp.GetComponent<DestroyTimer>().init(iSec);
		// The background panel follows the same create-once, re-time-each-row pattern. Neither it
		// nor the text is parented under goWaveParent, so the phase-start cleanup leaves both
		// alone.
		if(GameObject.Find("goCharactorTextBg")==null){
			GameObject goTempBg=new GameObject();
			goTempBg.AddComponent<ButtonPanel>().initPanel("goCharactorTextBg","Images/Common/panel_black_a60",new Vector3(0,1.9f,0),new Vector3(Screen.width,17,0),"Info",4);
			goTempBg.AddComponent<DestroyTimer>().init(iSec);
		}
		GameObject.Find("goCharactorTextBg").GetComponent<DestroyTimer>().init(iSec);
	}
	public void makeEnemy_WaveRiotPolice(){
		GameObject go = new GameObject();
		go.AddComponent<WaveRiotPolice>().init();
		// Parented under goWaveParent, so the next sinkou-0 frame destroys it along with the other
		// waves.
		go.transform.parent=goWaveParent.transform;
	}
	public void makeEnemy_WaveMibBazooka(int i){
		GameObject go = new GameObject();
		// Takes PX1, PX2, PY1, PY2 and opt1 to opt3 as floats in that order; a blank or
		// non-numeric cell makes float.Parse throw before init is called.
		go.AddComponent<WaveMibBazooka>().init(
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT3))
		);
		go.transform.parent=goWaveParent.transform;
	}

	public void makeEnemy_WaveMibRifle(int i){
		GameObject go = new GameObject();
		// Same row columns and order as makeEnemy_WaveMibBazooka.
		go.AddComponent<WaveMibRifle>().init(
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT1)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT2)),
			float.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT3))
		);
		go.transform.parent=goWaveParent.transform;
	}
	
	public void makeEnemy_WaveHumanNormal(int i){
		GameObject go = new GameObject();
		// objName and opt1 are passed on as strings, unparsed.
		go.AddComponent<WaveHumanNormal>().init(
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OBJNAME),
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT1)
		);
		go.transform.parent=goWaveParent.transform;
	}
	public void makeEnemy_WaveHumanRed(int i){
		GameObject go = new GameObject();
		// Only objName is taken from the row, as in the green and rush wave makers.
		go.AddComponent<WaveHumanRed>().init(
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OBJNAME)
		);
		go.transform.parent=goWaveParent.transform;
	}
	
	public void makeEnemy_WaveHumanGreen(int i){
		GameObject go = new GameObject();
		go.AddComponent<WaveHumanGreen>().init(
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OBJNAME)
		);
		go.transform.parent=goWaveParent.transform;
	}
	
	public void makeEnemy_WaveHumanRush(int i){
		GameObject go = new GameObject();
		go.AddComponent<WaveHumanRush>().init(
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OBJNAME)
		);
		go.transform.parent=goWaveParent.transform;
	}
	
	/// <summary>
	/// makeEnemy_AbstractBase looks up AbstractEnemyBase on go, so the added T must supply that
	/// component.
	/// </summary>
	public void makeEnemy_Type<T>(int i){
		GameObject go = new GameObject();
		// Unlike the wave makers, this object is not parented under goWaveParent, so it outlives
		// the cleanup at the next phase start.
		go.AddComponent(typeof(T));
		makeEnemy_AbstractBase(go,i);
		// Runs after initAbs, so any init method on the object's components sees the row's values
		// already set; SendMessage logs an error if no component has an init.
		go.SendMessage("init");
	}
	public void makeEnemy_AbstractBase(GameObject go,int i){
		// Passes the row's objName, Boss as an integer, ImgPath, then 19 floats from PX1 through
		// opt3 in the order of the constants, and optS1 as a string. One unparsable numeric cell
		// throws and leaves go with T added but uninitialised.
		go.GetComponent<AbstractEnemyBase>().initAbs(
		    SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OBJNAME),
			int.Parse(SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_BOSS)),	//	Boss-Flag
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_IMG_PATH),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX1)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PX2)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY1)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PY2)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PZ1)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_PZ2)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SX)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SY)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SZ)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_ROTATE_Y)),

			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_RADIUS)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_GRAVITY)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_VITAL)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_ANG360)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SPEED)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_SORTING_ORDER_OFFSET)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT1)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT2)),
			float.Parse( SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT3)),
			SingletonMonoBehaviour<CsvManager>.Instance.arraySerchStrkeyIndex(csvStageController,StageController.C_TITLE_ROW,i,StageController.C_OPT_S1)
		);
	}
	
}
