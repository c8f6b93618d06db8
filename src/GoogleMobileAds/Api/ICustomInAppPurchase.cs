namespace GoogleMobileAds.Api
{
    // A custom in-app purchase that can be consumed by the application.
    public interface ICustomInAppPurchase
    {
        // The product ID associated with this in-app purchase.
        string ProductId { get; }

        // Records whether the purchase was successfully processed.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
