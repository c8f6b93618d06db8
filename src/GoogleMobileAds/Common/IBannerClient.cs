using GoogleMobileAds.Api;
using System;


namespace GoogleMobileAds.Common {

    // This is an interface for a banner used to display ads returned from the DoubleClick for
    // Publishers network. Banners are sized in device-independent pixel (DPs).
    internal interface IBannerClient {

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad on the banner view.
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show and hide act on the view made by CreateBannerView.
        /// </summary>
        void ShowBannerView();

        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();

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
