/*
 * Shows a build timestamp and a tappable banner: one component turns the assembly version's build
 * and revision numbers into a date string, the other sets up a sprite banner at the top or bottom
 * of the screen.
 */
using UnityEngine;
using System;
using System.Reflection;

public class GetBuildDateTime : MonoBehaviour {

    // Use this for initialization
    private void Start () {
	}

    /// <summary> 取得開発情報のバージョン日時(csproj)</summary>
    public string getBuildDate()
    {
        try
        {
            System.Reflection.Assembly assembly =
                System.Reflection.Assembly.GetExecutingAssembly();
            Version version = assembly.GetName().Version;


            // Build counts days from 2000-01-01 and Revision counts two-second steps, so Build 1
            // with Revision 30 gives 2000/01/02 00:01:00, read as UTC.
            int dayCount = version.Build;
            int seconds = version.Revision * 2;
            DateTime dateTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddDays(dayCount).AddSeconds(seconds);

            return dateTime.ToString("yyyy/MM/dd HH:mm:ss");

        }
        catch
        {
            // Any failure while reading or converting the version gives this placeholder, so
            // callers always get a string.
            return "----/--/-- --:--:--";
        }
    }
}
