namespace GoogleMobileAds.Api
{
    // A purchase result that is yet to be finalized by the app after completing processing.
    public interface IInAppPurchaseResult
    {
        // The product ID associated with this in-app purchase.
        string ProductId { get; }

        // Signals to the SDK to complete the purchase transaction.
        void FinishPurchase();
    }
}
