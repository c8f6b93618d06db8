using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps a Google interstitial loaded for the scene and shows it when asked.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private InterstitialAd interstitial;

	void Start()
	{
		RequestInterstitial();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the loaded interstitial, then asks for the next one.
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			RequestInterstitial();
		}
	}
}
