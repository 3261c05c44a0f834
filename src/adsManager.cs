using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class adsManager : MonoBehaviour {
		
		private const string INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		
		private InterstitialAd interstitial;

		
		
		/// <summary>
		/// Every call makes a new ad object and drops the previous one.
		/// </summary>
		public void requestIntAd()
		{
				// Create an interstitial.
				
				interstitial = new InterstitialAd(INTERSTITIAL_ID);
				
				// Create an empty ad request.
				AdRequest request = new AdRequest.Builder().Build();
				
				// Load the interstitial with the request.
				interstitial.LoadAd(request);
				
				Debug.Log("Ad Requested - User");
				
		}
		public void showIntAd()
		{
				
				// Nothing is shown if the ad has not finished loading; showIntAd throws if
				// requestIntAd has never run, because the field is still null.
				if(interstitial.IsLoaded()){
						interstitial.Show();
						
				}
				
				Debug.Log("Ad Showd - User");
		}
}
