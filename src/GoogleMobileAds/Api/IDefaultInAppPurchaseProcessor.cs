namespace GoogleMobileAds.Api
{
    // The interface used to process a default in-app purchase.
    public interface IDefaultInAppPurchaseProcessor
    {
        // Returns true if the purchase for the given sku is valid.
        // This method will be called following an in-app purchase when the app is optimized for
        // ads (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization">App -
        // Optimization</a>) and the product ID is the default product ID (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization">In-app
        // Products</a>).
        bool IsValidPurchase(string sku);

        // The public key for the Android application.
        // This method is called only if the Android application is optimized for ads (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization">App -
        // Optimization</a>).
        string AndroidPublicKey { get; }

        // Process the given default in-app purchase.
        // This method will be called following an in-app purchase when the app is optimized for
        // ads (see
        // <a href="https://developers.google.com/admob/android/ios-optimization">App -
        // Optimization</a>)
        // and the product ID is the default product ID (see 
        // <a href="https://developers.google.com/admob/android/ios-optimization">In-app
        // Products</a>).
        // Once the purchase has been processed,
        // <code>finishPurchase()</code> must be called with the resolution of the processing.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }
}
