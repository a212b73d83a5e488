/*
 * Builds the interview list scene. It loads the gossip CSV and sets up the header, Maribel and a
 * random greeting voice. It then places one card per row with a non-zero column 10 on a
 * four-column grid. Each card's look depends on the saved InterviewNew state: seen interviews
 * become pressable cards carrying an Interview component, and unfound ones show a missing image.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class x501_InterviewList : MonoBehaviour
{
/// <summary>
/// Grid layout: four columns, cards scaled to 0.52 and spaced 1.5 by 1.3 units.
/// </summary>
public const float offsetX = -2.25f;
public const float offsetY = 2.5f;
public const int separate = 4;
public const float separateSpaceX = 1.5f;
public const float separateSpaceY = 1.3f;
public const float separateScale = 0.52f;

string[,] csvTableGossip;


    string[] maribelTopCall = { "sys1053", "sys1054" };

    public void awake()
    {

    }

    void Start()
    {

csvTableGossip = SingletonMonoBehaviour <CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");

		dispGrowth ();
SingletonMonoBehaviour <CameraManager>.Instance.CameraSetup();

		SingletonMonoBehaviour<BgManagerMaterial>.Instance.setBgImage("mbg_fansy_x4_NPOT", 0f, 0.1f, 12f, 12f);

		GameObject sceneTitle = new GameObject();
		sceneTitle.AddComponent<SceneTitle>().initSceneTitle("Images/Common/grad_green", 20, Color.yellow, new Color(0,0.7f,0), SingletonMonoBehaviour <DataManager>.Instance.getSysText(3002));

		GameObject panel = new GameObject();
		panel.AddComponent<ButtonPanel>().initPanel("goMaribel","Images/Face/face_maribel_24_yaruki",new Vector3(-2.2f,3.1f,0),new Vector3(1,1,0),"Info",5);
		panel.transform.Rotate(new Vector3(0, 180, 0));

		GameObject goSlideIn = new GameObject();
		goSlideIn.AddComponent<Logos>().initSlideIn("goSlideIn","Images/Common/grad_yellow",new Vector3(6.5f,3.1f,0),new Vector3(1.3f,6f,0),"BackGround",2,0,0,0,90,-1,60);	

		GameObject scenario = new GameObject();
		scenario.AddComponent<Scenarior>().initScenarior("goMaribelComment", 18, Color.white, new Color(0.4f, 0.4f, 0.4f), 2, 1.2f, 220, 202, SingletonMonoBehaviour <DataManager>.Instance.getSysText(3001));

		//インタビュー
		setInterviews (offsetX, offsetY);

		GameObject goReturn = new GameObject();

		goReturn.AddComponent<ReturnButton>().init ("101_Lobby");

        SingletonMonoBehaviour <AudioManager>.Instance.PlayBGM("TAM_loop02x3",true);

		SingletonMonoBehaviour <AudioManager>.Instance.PlayVOICE1 (maribelTopCall[UnityEngine.Random.Range(0,maribelTopCall.GetUpperBound(0)+1)], true);
    }
    // Update is called once per frame
    void Update()
    {

    }

    void  OnGUI()
    {

    }


	//成長度の表示
	void dispGrowth(){
	}

	void setInterviews(float offsetX,float offsetY){

		// Counts shown cards, so hidden rows leave no gap on the grid.
		int id = 0;

		// A row is considered only when column 1 is non-null, but whether it is shown comes from
		// column 10. A non-numeric value there hides the row.
		for (int Csv_i = 0; Csv_i < csvTableGossip.GetUpperBound (0); Csv_i++) {
			
			//実際の表示状態
			if (csvTableGossip [Csv_i, 1] != null) {
				int DISP = 0;
				try{
					DISP = int.Parse (csvTableGossip [Csv_i, 10]);
				}catch{
					DISP = 0;
				}
				
				if (DISP != 0) {
					id++;
					// The grid is moved one unit down, so the first row sits at y = 1.5.
					setInterview (Csv_i, id, offsetX, offsetY - 1f);
				}
			}
		}
	}

	void setInterview(int row,int DISP,float offsetX,float offsetY){

		// Converts the slot to a 0-based cell. The sixth card gives 5, column 5 % 4 = 1 and row 5
		// / 4 = 1, so it sits at x = -2.25 + 1.5 = -0.75 and y = 1.5 - 1.3 = 0.2.
		DISP--;
		string goNameString;

		int indexId = int.Parse(csvTableGossip[row,0]);

		GameObject goInterview = new GameObject();
		// Only states 2 and 0 build a card; any other saved value, such as 1, leaves an empty
		// object in that cell.
		goNameString = "goInterview" + indexId;	
		//2:見たインタビュー
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("InterviewNew" + indexId) == 2) 	setupInterviewReaded(goInterview, goNameString, offsetX, offsetY, DISP, indexId,row);
		//0:隠されていたインタビュー
		if (SingletonMonoBehaviour <SaveManager>.Instance.loadInt ("InterviewNew" + indexId) == 0) 	setupInterviewNotFind(goInterview, goNameString, offsetX, offsetY, DISP, indexId,row);
	}

	void setupInterviewReaded(GameObject go,string goNameString,float offsetX,float offsetY,int DISP,int indexId,int row){
		// Column 5 supplies the picture name suffix. The last two arguments name this object and
		// pushed, the method of the Interview component added below.
		go.AddComponent<ButtonPanel>().initExecButton(goNameString, 
			"Images/Interview/button_interview_" + csvTableGossip[row,5], 
			new Vector3(offsetX + separateSpaceX * (DISP % separate), offsetY - separateSpaceY * (DISP / separate), 0), 
			new Vector3(separateScale,separateScale,0), 
			"Charactor",
			5,8, 
			goNameString, 
			"pushed");
		// Interview.pushed reads this id to pick the interview and save it as seen.
		go.AddComponent <Interview> ().interviewID = indexId;
		go.AddComponent <PlusMove> ().initBubble();
	}

	void setupInterviewNotFind(GameObject go,string goNameString,float offsetX,float offsetY,int DISP,int indexId,int row){
		go.AddComponent(typeof(ButtonPanel));
		go.GetComponent<ButtonPanel>().initPanel(goNameString, 
			"Images/Interview/button_interview_missing", 
			new Vector3(offsetX + separateSpaceX * (DISP % separate), offsetY - separateSpaceY * (DISP / separate), 0), 
			new Vector3(separateScale,separateScale,0), 
			"Charactor",
			5);
	}
}
