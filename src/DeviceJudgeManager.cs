/*
 * Holds device lookup constants for a singleton: display-name strings for several phone, tablet
 * and music-player models, and zero-based column indices into a CSV row of device data. It also
 * exposes public fields for a row number, width, height and name, which start at zero or empty.
 */
using UnityEngine;

public class DeviceJudgeManager : SingletonMonoBehaviour<DeviceJudgeManager> {

	public const string DEVICE_iPhone_5     = "iPhone5";
	public const string DEVICE_iPhone_4S    = "iPhone4S";
	public const string DEVICE_iPhone_4     = "iPhone4";
	public const string DEVICE_iPhone_3G    = "iPhone3G";
	public const string DEVICE_iPhone_3     = "iPhone3";
	public const string DEVICE_iPad_mini    = "iPad mini";
	public const string DEVICE_iPad_Retina  = "iPad Retina 1";
	public const string DEVICE_iPad_2       = "iPad2";
	public const string DEVICE_iPad         = "iPad";
	public const string DEVICE_iPod_touch_gen5 = "iPod touch gen5";
	public const string DEVICE_iPod_touch_gen4 = "iPod touch gen4";
	public const string DEVICE_iPhone_6        = "iPhone 6";
	public const string DEVICE_iPhone_6_Plus   = "iPhone 6 Plus";
	
	/// <summary>
	/// Zero-based column positions in one device CSV row: number at 0, name at 1, retina at 2,
	/// height at 3 and width at 4, aspect at 5, and pixel density at 8.
	/// </summary>
	public const int CSV_DEVICE_NO     = 0;
	public const int CSV_DEVICE_NAME   = 1;
	public const int CSV_DEVICE_RETINA = 2;
	public const int CSV_DEVICE_HEIGHT = 3;
	public const int CSV_DEVICE_WIDTH  = 4;
	public const int CSV_DEVICE_ASPECT = 5;
	public const int CSV_DEVICE_non1   = 6;
	public const int CSV_DEVICE_non2   = 7;
	public const int CSV_DEVICE_PPI    = 8;

	
	// device
	public int device_row =  0;
	/// <summary>
	/// This class never writes these fields, so they hold their zero or empty defaults unless
	/// another component sets them.
	/// </summary>
	public int device_width = 0;
	public int device_height = 0;
	public string device_name = string.Empty;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The body is empty, so a call leaves every field unchanged.
	/// </summary>
	public void getDevice() {
	}


}
