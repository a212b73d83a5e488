/*
 * Builds the gossip board scene. It loads the gossip CSV into csvTableGossip, then sets up the
 * camera, background, title, Maribel's face, a growth comment and the points banner. Next it lays
 * out one icon per displayable row and adds a return to the lobby. setGossips picks rows by column
 * 1, and setGossip chooses each icon's look from its saved GossipNew state. The setup methods then
 * place the icon on a five-column grid, and ids listed in gossipImgChanger get their own picture.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;

public class x401_Gossip : MonoBehaviour
{

	/// <summary>
	/// Grid origin and spacing shared by the three setup methods; separate is the number of columns
	/// per row.
	/// </summary>
	public const float offsetX = -2.2f;
	public const float offsetY = 2.6f;
	public const int separate = 5;
	public const float separateSpaceX = 1.1f;
	public const float separateSpaceY = 1.1f;

string[,] csvTableGossip;

    public void awake()
    {

    }

	string[] maribelTopCall = {"sys1046","sys1047"};

    void Start()
    {

// Must be loaded before setGossips runs, since every later lookup indexes this table by row and
// column.
csvTableGossip = SingletonMonoBehaviour <CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");

SingletonMonoBehaviour <CameraManager>.Instance.CameraSetup();

		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0.2f, 0f, 12f, 12f);

		GameObject sceneTitle = new GameObject();
		sceneTitle.AddComponent<SceneTitle>().initSceneTitle("Images/Common/grad_green", ScreenSize.AJAST(36), Color.yellow, new Color(0, 0.7f, 0), SingletonMonoBehaviour<DataManager>.Instance.getSysText(2002));

		GameObject panel = new GameObject();
		panel.AddComponent<ButtonPanel>().initPanel("goMaribel","Images/Face/face_maribel_07_akire",new Vector3(-2.4f,3.1f,0),new Vector3(0.85f,0.85f,0),"Info",5);
		panel.transform.Rotate(new Vector3(0, 180, 0));

		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent<Logos>().initSlideIn("goSlideIn","Images/Common/grad_yellow",new Vector3(6.5f,3.1f,0),new Vector3(1.3f,6f,0),"BackGround",2,0,0,0,90,-1,60);	

		GameObject scenario = new GameObject();
		scenario.AddComponent<Scenarior>().initScenarior("goMaribelComment", ScreenSize.AJAST(28), Color.white, new Color(0.4f, 0.4f, 0.4f), 2, 1.2f, 175, 202, SingletonMonoBehaviour<DataManager>.Instance.getSysText( 2001));


        GameObject grad_yellow2 = new GameObject();
        grad_yellow2.AddComponent<Logos>().initSlideIn("goSlideIn_IE", "Images/Common/grad_yellow", new Vector3(6.5f, -5f, 0), new Vector3(1.3f, 6f, 0), "BackGround", 2, 0, 0, 0, 90, -1, 60);
        // Joins three system texts with the growth value. For example, growth 3 gives text 1101, a
        // line break, then text 1102, " +3 " and text 1103.
        string comment2 = SingletonMonoBehaviour<DataManager>.Instance.getSysText(1101) + "\n" + SingletonMonoBehaviour<DataManager>.Instance.getSysText(1102) +" +" + SingletonMonoBehaviour<DataManager>.Instance.getGrowth() +" "+ SingletonMonoBehaviour<DataManager>.Instance.getSysText(1103);
        GameObject scenario2 = new GameObject();
        scenario2.AddComponent<Scenarior>().initScenarior("goInterviewEffectComment", ScreenSize.AJAST(28), Color.white, new Color(0.4f, 0.4f, 0.4f), 2, 1.2f, 150, 1030, comment2);


        GameObject lodge = new GameObject();
        lodge.AddComponent<LodgeBanner>().initLodgeBanner(0);		//ポイント

        //ゴシップセット
        setGossips(offsetX, offsetY - 1f);

        GameObject goReturn = new GameObject();
		goReturn.AddComponent<ReturnButton>().init ("101_Lobby");

        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("TAM_loop02x3", true);

		// The greeting voice plays only when DataManager asks for it. The flag is then cleared, so
		// a later visit stays silent until something sets it again.
		if(SingletonMonoBehaviour<DataManager>.Instance.gossipTitleCall){
			// Random.Range with int arguments excludes its maximum, so GetUpperBound(0)+1 equals
			// the array length and either clip can be picked.
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVOICE1(maribelTopCall[UnityEngine.Random.Range(0,maribelTopCall.GetUpperBound(0)+1)],true);
			SingletonMonoBehaviour<DataManager>.Instance.gossipTitleCall = false;
		}
    }
    // Update is called once per frame
    void Update()
    {

    }

    void  OnGUI()
    {

    }





	//ゴシップセット
	void setGossips(float offsetX,float offsetY){

		int Csv_i;
		// A row is shown only when column 1 parses to a number other than zero; that number is its
		// 1-based slot on the grid.
		for (Csv_i = 0; Csv_i < csvTableGossip.GetUpperBound (0); Csv_i++) {

			//実際の表示状態
			if (csvTableGossip [Csv_i, 1] != null) {
				int DISP = 0;
				try{
					DISP = int.Parse (csvTableGossip [Csv_i, 1]);
				}catch{
					DISP = 0;
				}

				if (DISP != 0) {

					setGossip (Csv_i, DISP, offsetX, offsetY);

				}
			}

		}
	}

	void setGossip(int i,int DISP,float offsetX,float offsetY){
		
		// Converts the slot to 0-based for the grid math. Start passes offsetY - 1 = 1.6, so slot
		// 7 becomes 6, giving column 6 % 5 = 1 and row 6 / 5 = 1, which puts the icon at x = -2.2
		// + 1.1 = -1.1 and y = 1.6 - 1.1 = 0.5.
		DISP--;
		string goNameString;
		// Column 0 must hold an integer id; it names the object and keys the GossipNew save entry.
		int id = int.Parse(csvTableGossip[i,0]);

		GameObject goGossip = new GameObject();
		goNameString = "goGossip" + id;

		// The state is read separately for each check. A saved value other than 0, 1 or 2 matches
		// none of them and leaves goGossip as an empty object.
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("GossipNew" + id) == 1) 		setupGossipFind (goGossip, goNameString, offsetX, offsetY, DISP, id);
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("GossipNew" + id) == 2) 		setupGossipReaded(goGossip, goNameString, offsetX, offsetY, DISP, id);
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("GossipNew" + id) == 0) 		setupGossipNotFind (goGossip, goNameString, offsetX, offsetY, DISP, id);
	}

	/// <summary>
	/// State 1 uses the info_gosip3 image and adds a PlusMove jump motion; otherwise it matches the
	/// state 2 button.
	/// </summary>
	void setupGossipFind(GameObject go,string goNameString,float offsetX,float offsetY,int DISP,int indexId){
		go.AddComponent<ButtonPanel>().initExecButton(goNameString, 
			"Images/info_gosip3", 
			new Vector3(offsetX + separateSpaceX * (DISP % separate), offsetY - separateSpaceY * (DISP / separate), 0), 
			new Vector3(0.8f,0.8f,0), 
			"Charactor",
			5,8, 
			goNameString, 
			"pushed");
		// gossipImgChanger reads this id back through the Gossip component, so it must be set
		// before that call.
		go.AddComponent <Gossip> ().gossipID = indexId;
		go.AddComponent <PlusMove> ().initJump();
		gossipImgChanger(go);

	}

	/// <summary>
	/// State 2 builds the same pressable button as state 1, with the info_gosip image and no
	/// motion.
	/// </summary>
	void setupGossipReaded(GameObject go,string goNameString,float offsetX,float offsetY,int DISP,int indexId){
		go.AddComponent<ButtonPanel>().initExecButton(goNameString, 
			"Images/info_gosip", 
			new Vector3(offsetX + separateSpaceX * (DISP % separate), offsetY - separateSpaceY * (DISP / separate), 0), 
			new Vector3(0.8f,0.8f,0), 
			"Charactor",
			5,8, 
			goNameString, 
			"pushed");
		go.AddComponent <Gossip> ().gossipID = indexId;
		gossipImgChanger(go);
	}


	/// <summary>
	/// Swaps the generic icon for a dedicated interview picture when the gossip id appears in the
	/// table below. Other ids keep the image and scale set by initExecButton.
	/// </summary>
	void gossipImgChanger(GameObject go){

		//スケール
		float size = 0.4f;

		string[,] cardInfo =  new string[,]{
			{"1001", "button_interview_tutorial"}, 
			{"1002", "button_interview_maribel" }, 
			{"1003", "button_interview_sideflicker" }, 

			{"1011", "button_interview_airu" }, 
			{"1012", "button_interview_gachiyo" }, 
			{"1013", "button_interview_fumblent" }, 
			{"1014", "button_interview_pirohashi" }, 
			{"1015", "button_interview_buppa" }, 
			{"1016", "button_interview_narratorya" }, 
			{"1018", "button_interview_goldroyce" }, 
			{"1019", "button_interview_natasha" }, 
			{"1021", "button_interview_judy" }, 
			{"1022", "button_interview_norment1" }, 
			{"1023", "button_interview_eshallot" }, 
			{"1030", "button_interview_DrSaurus" },
			{"1031", "button_interview_MrGold" } 
		};	


		// Ids are compared as integers; the first match is applied and the loop stops.
		for (int i_index = 0; i_index <= cardInfo.GetUpperBound (0); i_index ++) {
			if (go.GetComponent<Gossip>().gossipID == int.Parse(cardInfo[i_index,0])) {
				go.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/Interview/" + cardInfo[i_index,1]);
				// Shrinks the icon to 0.4 and sets the collider to 1 / 0.4 = 2.5 local units,
				// which the scale brings back to 1 world unit. BaseScale is kept in step with the
				// new scale.
				go.transform.localScale = new Vector3(size,size,0);
				go.GetComponent<ButtonPanel>().BaseScale = go.transform.localScale;
				go.GetComponent<BoxCollider2D>().center = new Vector2(0,0);
				go.GetComponent<BoxCollider2D>().size = new Vector2(1/size,1/size);
				go.GetComponent<BoxCollider2D>().isTrigger = false;
				break;
			}
		}

	}

	/// <summary>
	/// State 0 gets a plain panel with no press handler, so an unfound gossip cannot be opened.
	/// </summary>
	void setupGossipNotFind(GameObject go,string goNameString,float offsetX,float offsetY,int DISP,int indexId){
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel(goNameString, 
			"Images/info_gosip2", 
			new Vector3(offsetX + separateSpaceX * (DISP % separate), offsetY - separateSpaceY * (DISP / separate), 0), 
			new Vector3(0.8f,0.8f,0), 
			"Charactor",
			5);


	}


}
