/*
 * Loads an interstitial ad and shows it after it finishes loading. Awake registers the callback
 * before initAd can start a load. The callback shows an ad only on the first successful load and
 * only logs failures.
 */
using UnityEngine;

public class NendInterstitialComponent : MonoBehaviour
{
    void Awake ()
    {
        NendAdInterstitial.Instance.Callback = new NendAdInterstitialCallbackImpl();
    }
    void Start()
    {
    }

    public void initAd()
    {
        NendAdInterstitial.Instance.Load ("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");
    }
    
    
    // NendAdInterstitialCallback Interface Implement class  
    private class NendAdInterstitialCallbackImpl : NendAdInterstitialCallback
    {
    	
        /// <summary>
        /// Belongs to this callback instance, so every later successful load is not shown.
        /// </summary>
        private bool flgShowd = false;
    
        public void OnFinishLoadInterstitialAd (NendAdInterstitialStatusCode statusCode) {
            switch (statusCode) {
            case NendAdInterstitialStatusCode.SUCCESS:
                Debug.Log (">> OnFinishLoadInterstitialAd: SUCCESS");
                if (!flgShowd) {
                    flgShowd = true;
                    NendAdInterstitial.Instance.Show ();
                }
                break;
            default:
                Debug.Log (">> OnFinishLoadInterstitialAd: FAILURE");
                break;
            }
        }
        
        public void OnClickInterstitialAd (NendAdInterstitialClickType clickType) {
        }
        
        public void OnShowInterstitialAd (NendAdInterstitialShowResult showResult) {
        }
    }
}
