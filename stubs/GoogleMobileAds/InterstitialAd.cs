// Stand-in for the Google Mobile Ads plug-in (an ad service): no network. Loading makes the interstitial ready;
// showing it prints a line and uses the load up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			if (loaded)
				Debug.Log ("ad: interstitial shown");
			loaded = false;
		}
	}
}
