/*
 * Creates ad objects at runtime through the AffiliateManager singleton. Each Adlantis call removes
 * any earlier object of the same name, builds a fresh named GameObject, adds the ad component and
 * sets its publisher id; banners also get a top or bottom position. switcherBanner hides the
 * scene's NendBanner and then shows an Adlantis banner at the top, and switcherInterstitial
 * forwards to the Adlantis interstitial.
 */
using UnityEngine;
using AdLantis.AdSdk;

public class AffiliateManager : SingletonMonoBehaviour<AffiliateManager> {

	public const int AD_POS_TOP = 1;
	public const int AD_POS_BOTTOM = 2;

	private GameObject affiAdlantis;
	public int interstitialCount = 0;

	void Start () {
	}

	void Update () {

	}

	public void switcherInterstitial(){

		//Adlantis
		callAdlantisInterstitial();

	}

	public void switcherBanner(){

		// Needs a scene object named NendBanner with a NendAdBanner component; if either is
		// missing this throws, and the Adlantis banner below is never created.
		GameObject.Find("NendBanner").GetComponent<NendAdBanner>().Hide();

		//Adlantis
		SingletonMonoBehaviour<AffiliateManager>.Instance.callAdlantisBanner(AD_POS_TOP);

	}

	public void callNendInterstitial(){

		// Each call adds another goNendInterstitial object without removing earlier ones.
		// NendAdInterstitial is added before NendInterstitialComponent so it is already attached
		// when initAd runs.
		GameObject goNendInterstitialConfig = new GameObject();
		goNendInterstitialConfig.name = "goNendInterstitial";
		goNendInterstitialConfig.AddComponent(typeof(NendAdInterstitial));
		goNendInterstitialConfig.AddComponent<NendInterstitialComponent>().initAd();

	}

	public void callAdlantisBanner(int pos){
		if(GameObject.Find("goAdlantisBanner") != null){
			Debug.Log ("goAdlantisBanner is destroy");
			// Destroy is deferred to the end of the frame, so the old object still exists while
			// the new one of the same name is built below.
			Destroy( GameObject.Find("goAdlantisBanner") );
		}

        GameObject goAdlantisBanner = new GameObject();
		goAdlantisBanner.name = "goAdlantisBanner";
		goAdlantisBanner.AddComponent(typeof(AdView));
		goAdlantisBanner.GetComponent<AdView>().publisherId = "ADLANTIS_BANNER_PUBLISHER_ID";	//仕様変更されたらしいので、エンコードして入力


        // Any pos other than AD_POS_TOP, such as AD_POS_BOTTOM or 0, puts the banner at the
        // bottom.
        if(pos == AD_POS_TOP){
        	goAdlantisBanner.GetComponent<AdView>().position = AdViewNative.Position.TOP;	//バナー掲出場所上
        }else{
        	goAdlantisBanner.GetComponent<AdView>().position = AdViewNative.Position.BOTTOM;	//バナー掲出場所下
    	}

	}

	public void callAdlantisInterstitial(){
		if(GameObject.Find("goAdlantisInterstitial") != null){
			Debug.Log ("goAdlantisInterstitial is destroy");
			Destroy( GameObject.Find("goAdlantisInterstitial") );
		}

        GameObject goAdlantisInterstitial = new GameObject();
		goAdlantisInterstitial.name = "goAdlantisInterstitial";
		goAdlantisInterstitial.AddComponent(typeof(AdlantisInterstitial));
		goAdlantisInterstitial.GetComponent<AdlantisInterstitial>().publisherId = "ADLANTIS_INTERSTITIAL_PUBLISHER_ID";	//仕様変更されたらしいので、エンコードして入力

	}

	private void callAdlantisIconAd(ref GameObject obj){

		// The component is added only when missing, so repeated calls on one object leave a single
		// AdlantisIconAd.
		if(obj.GetComponent<AdlantisIconAd>() == null){
			obj.AddComponent(typeof(AdlantisIconAd));
        }

	}

}
