using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // This is an interface for a native express ad view used to display ads returned from the
    // DoubleClick for Publishers network. Native express ad views are sized in device-independent
    // pixel (DPs).
    internal interface INativeExpressAdClient
    {
        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad on the native express ad view.
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show and hide act on the view made by CreateNativeExpressAdView.
        /// </summary>
        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();

        /// <summary>
        /// On success this event fires; on failure OnAdFailedToLoad fires instead.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Opening and closed bracket a full-screen overlay, and leaving fires when a click exits
        /// the app.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;
    }
}
