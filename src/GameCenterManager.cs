/*
 * Connects to the platform game service through Unity's Social API. On Start it authenticates the
 * local user, and the callback only logs the result. Other code can open the leaderboard screen or
 * report a score to one fixed leaderboard ID. ReportScore also writes progress text into
 * MemoryManager's mmDebugStr: it first replaces the text, then appends the outcome when the report
 * completes.
 */
using System;
using UnityEngine;

/// <summary>
/// ゲームセンター管理用
/// </summary>



public class GameCenterManager : SingletonMonoBehaviour<GameCenterManager>
{

    // 認証に利用するコールバッククラス
    private static System.Action<bool> authCallback;

	// Use this for initialization
	void Start () {
        Debug.Log("Game Center Process 001");
        Auth();
	}
 
    /// <summary>
    /// 認証処理を行います。
    /// </summary>
    public static void Auth()
    {
        Debug.Log("Game Center Process 002");
        // Authentication finishes later, and its result arrives through ProcessAuthentication.
        Social.localUser.Authenticate(ProcessAuthentication);
    }

    /// <summary>
    ///　認証成功後の処理
    /// </summary>
    /// <param name="success"></param>
    private static void ProcessAuthentication(bool success)
    {
        Debug.Log("Game Center Process 003");
        // Either outcome is only logged, and no state changes.
        if (success)
        {
            Debug.Log("[OK] Authenticated, checking achievements");
        }
        else
        {
            Debug.LogError("[ERROR] Failed to authenticate");
        }
    }

    /// <summary>
    /// スコアボードを表示する処理
    /// 
    /// コンポネントへ割り当てが出来るように public static void でメソッドを定義しています
    /// </summary>
    public static void ShowLeaderboardUI()
    {
        Social.ShowLeaderboardUI();
    }


    /// <summary>
    ///  スコアを送信するメソッド
    ///  送信先の条件を定義する箇所
    /// </summary>
    /// <param name="score">送信するスコア</param>
    public static void ReportScore(long score)
    {

        //----- 前処理 ----------

        string _leaderboardID = string.Empty;

        // Every report goes to this one fixed ID.
        _leaderboardID = "YOUR_LEADERBOARD_ID";

        string msg = "スコア " + score + " を次の Leaderboard に報告します。\n" + _leaderboardID;
        Debug.Log(msg);
        // Assigning rather than appending replaces earlier debug text, so mmDebugStr holds only
        // the latest report.
        SingletonMonoBehaviour<MemoryManager>.Instance.mmDebugStr = msg;
        
        //-----　スコアを送信する処理  --------

        Social.ReportScore(score,           
            _leaderboardID,                 
            (bool success) =>
            {
                Debug.Log(success ? "スコア報告は成功しました" : "スコア報告は失敗しました");
                if (success)
                {
                   // This runs when the report completes, so for score 100 the final text is the
                   // report line, the ID, then this success line.
                   SingletonMonoBehaviour<MemoryManager>.Instance.mmDebugStr += "\nスコア報告は成功しました";
                }
                else
                {
                    SingletonMonoBehaviour<MemoryManager>.Instance.mmDebugStr += "\nスコア報告は失敗しました";
                }

               
            });

    }

}
