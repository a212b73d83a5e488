// Stand-in for the AdLantis ad SDK: no ad network is reached. Each ad prints what it would show
// when it starts, after its caller has set publisherId and position.
using UnityEngine;

namespace AdLantis.AdSdk
{
	public class AdViewNative
	{
		public enum Position { TOP, BOTTOM }
	}

	public class AdView : MonoBehaviour
	{
		public string publisherId;
		public AdViewNative.Position position;

		void Start()
		{
			Debug.Log("AdLantis: banner " + publisherId + " at " + position);
		}
	}

	public class AdlantisInterstitial : MonoBehaviour
	{
		public string publisherId;

		void Start()
		{
			Debug.Log("AdLantis: interstitial " + publisherId);
		}
	}

	public class AdlantisIconAd : MonoBehaviour
	{
		void Start()
		{
			Debug.Log("AdLantis: icon ad");
		}
	}
}
