/*
 * Draws a gauge as a base panel and a bar panel parented under this object, both placed and
 * rotated the same way by init, which must run before the first Update. Each frame, Update scales
 * the bar's x to guageWidth * guageNow / guageSize; for example 0.7 * 50 / 100 gives 0.35. Other
 * scripts write guageNow directly, and the continue action in GameOverMenu refills it to guageMax.
 */
using UnityEngine;

public class GuageResource : MonoBehaviour {
	public float guageMax = 100;
	public float guageSize = 0;
	public float guageNow = 0;
	private float guageWidth = 0.7f;
	private GameObject goGuageBar;
	private GameObject goGuageBase;
	/// <summary>
	/// When another script sets this to false, the next frame in which guageNow exceeds 20 plays
	/// voice "ma0049" once and sets it back to true.
	/// </summary>
	public bool isChargedVoice = true;
	
	void Start () {
	}
	
	void Update () {
		goGuageBar.transform.localScale = new Vector3(guageWidth * (guageNow / guageSize), goGuageBar.transform.localScale.y, goGuageBar.transform.localScale.z);
		
		if(guageNow > 20 && isChargedVoice==false){
			isChargedVoice = true;
			SingletonMonoBehaviour<AudioManager>.Instance.PlayVoicePlayer("ma0049");
		}
	}
	
	public void init(string _name, string _pathGauge, string _pathBase, float offsetX, float offsetY, float routateAngle, float _guageWidth, float _sizeMax, float _sizeStart) {
		gameObject.name = _name;

		guageMax = _sizeMax;
		guageSize = guageMax;
		// guageSize starts equal to the maximum, so the bar is full width when guageNow equals
		// guageMax.
		guageNow = _sizeStart ;
		guageWidth = _guageWidth;

		//ゲージの台の設定
		goGuageBase = new GameObject();
		goGuageBase.transform.parent = this.gameObject.transform;
		goGuageBase.AddComponent<ButtonPanel>();
		goGuageBase.GetComponent<ButtonPanel>().initPanel(
												   _name +"_Base", 
												   _pathBase, 
												   new Vector3(offsetX, offsetY, 0),
												   new Vector3(guageWidth, 0.17f, 0), 
												   "Info", 
												   4
												);
		goGuageBase.transform.Rotate(new Vector3(0, 0, routateAngle));		

		//ゲージの設定
		goGuageBar = new GameObject();
		goGuageBar.transform.parent = this.gameObject.transform;
		goGuageBar.AddComponent<ButtonPanel>();
		// The bar's sorting order 5 draws it over the base at 4, and its height of 0.10 fits
		// inside the base's 0.17.
		goGuageBar.GetComponent<ButtonPanel>().initPanel(
												   _name +"_Bar", 
												   _pathGauge, 
												   new Vector3(offsetX, offsetY, 0),
												   new Vector3(guageWidth, 0.10f, 0), 
												   "Info", 
												   5
												);
		goGuageBar.transform.Rotate(new Vector3(0, 0, routateAngle));
	}
}
