using GoogleMobileAds.Api;
using System;

using UnityEngine;

namespace GoogleMobileAds.Common
{
    // This is an interface for the native AdLoader which is responsible for loading native ads.
    internal interface IAdLoaderClient
    {
        // NOTE: Only one native ad (including native custom template ad) can be loaded at a time.
        //
        // Request a native ad for this ad loader.
        void LoadAd(AdRequest request);

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a native custom template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    }
}
