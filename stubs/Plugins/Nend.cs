// Stand-in for the Nend ad SDK: no ad network is reached. A load answers SUCCESS through the
// callback at once; what an ad would show is printed.
using UnityEngine;

public enum NendAdInterstitialStatusCode { SUCCESS }

// Nothing is clicked in the stand-in.
public enum NendAdInterstitialClickType { }

public enum NendAdInterstitialShowResult { AD_SHOW_SUCCESS }

public interface NendAdInterstitialCallback
{
	void OnFinishLoadInterstitialAd(NendAdInterstitialStatusCode statusCode);
	void OnClickInterstitialAd(NendAdInterstitialClickType clickType);
	void OnShowInterstitialAd(NendAdInterstitialShowResult showResult);
}

public class NendAdInterstitial : MonoBehaviour
{
	public static NendAdInterstitial Instance { get; private set; }

	public NendAdInterstitialCallback Callback { get; set; }

	void Awake()
	{
		Instance = this;
	}

	public void Load(string apiKey, string spotId)
	{
		Debug.Log("NendAdInterstitial: load " + spotId);
		Callback.OnFinishLoadInterstitialAd(NendAdInterstitialStatusCode.SUCCESS);
	}

	public void Show()
	{
		Debug.Log("NendAdInterstitial: show interstitial");
		Callback.OnShowInterstitialAd(NendAdInterstitialShowResult.AD_SHOW_SUCCESS);
	}
}

public class NendAdBanner : MonoBehaviour
{
	public void Hide()
	{
		Debug.Log("NendAdBanner: hide");
	}
}
