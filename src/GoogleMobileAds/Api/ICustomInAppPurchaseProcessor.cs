namespace GoogleMobileAds.Api
{
    // The interface used to process a custom (non-default) in-app purchase.
    public interface ICustomInAppPurchaseProcessor
    {
        // Process the given custom in-app purchase.
        // This method will be called following an in-app purchase when the following conditions are
        // met:
        // <ol>
        // <li>The app is optimized for ads (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization">App -
        // Optimization</a>)
        // <li>The in-app purchase has a non-default product ID (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization"> In-app
        // Products</a>).
        // Once the purchase has been processed, the reportPurchaseResolution() must be recorded
        // with the resolution of the processing.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
