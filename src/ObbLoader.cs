/*
 * Checks for the Android expansion (OBB) files, starts their download when needed and moves to the
 * lobby scene. Each step is appended to an on-screen text and the debug log. If no expansion path
 * is found, a system message is shown and the scene stays. Otherwise Start checks the main OBB
 * file and polls every frame until it exists, then loads 101_Lobby.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using UnityEngine.UI;

public class ObbLoader : MonoBehaviour {


    void Start ()
    {
        // The text object must exist before the first logOutputer call, which looks it up by this
        // name.
        CanvasText.initText("goLoaderText", Color.white,
            ScreenSize.AJAST(20),
            new Vector2(0.5f,1.2f), new Vector2(0.88f,0.3f),
            TextAnchor.LowerLeft);

        logOutputer("01 LoadManager IN");
        logOutputer("02 Platform Judge ( And or iOS )");
        // Case Android
        logOutputer("03 Android Fixation");
        string expansionPath = GooglePlayDownloader.GetExpansionFilePath();
        logOutputer("04 GetExpansionFilePath");
        // A null path stops the flow here: only message 5005 is shown and no scene change follows.
        if (expansionPath == null) {
            logOutputer(DataManager.Instance.getSysText(5005));
        }
        else {
            GetOBB(expansionPath);
            // When FetchOBB has started a download, the lobby waits until the main OBB is there.
            StartCoroutine(WaitMainOBB(expansionPath));
        }
    }

    private IEnumerator WaitMainOBB(string expansionPath){
        // This is checked once per frame; when the main OBB is already there, it passes on the
        // first frame.
        while (GooglePlayDownloader.GetMainOBBPath(expansionPath) == null) {
            yield return null;
        }
        MoveFirstScene();
    }

    // ===================================================================
    private void GetOBB(string expansionPath){
        logOutputer("------");
        logOutputer("11 PATH: " + expansionPath);
        logOutputer("12 GetMainOBBPath IN");
        string mainPath = GooglePlayDownloader.GetMainOBBPath (expansionPath);
        if (mainPath == null) {
            logOutputer("13 GetMainOBBPath NULL -> DownLoad");
            GooglePlayDownloader.FetchOBB ();
        }else{
            logOutputer("...ok downloaded");
        }
        logOutputer("14 GetMainOBBPath OUT");
    }

    private void GetPatch(string expansionPath){
        logOutputer("------");
        logOutputer("21 PATH: " + expansionPath);
        logOutputer("22 GetPatchOBBPath IN");
        // This follows the same pattern as GetOBB but for the patch OBB, and it also calls
        // FetchOBB when the file is missing.
        string patchPath = GooglePlayDownloader.GetPatchOBBPath (expansionPath);
        if (patchPath == null) {
            logOutputer("23 GetPatchOBBPath NULL -> DownLoad");
            GooglePlayDownloader.FetchOBB ();
        }else{
            logOutputer("...ok downloaded");
        }
        logOutputer("24 GetPatchOBBPath OUT");
    }

    private void MoveFirstScene(){
        logOutputer("------");
        logOutputer("33 MoveFirstScene ( ObbLoader OUT )");
        Application.LoadLevel ("101_Lobby");
    }

    private void logOutputer(string _str){
        // Each call finds the text object again and appends a new line, so the text grows with
        // each step.
        Text displayText = GameObject.Find("goLoaderText").GetComponent<Text>();
        displayText.text = displayText.text + "\n" + _str;
		Debug.Log (_str);
    }

}
