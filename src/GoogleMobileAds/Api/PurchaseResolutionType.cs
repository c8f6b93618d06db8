namespace GoogleMobileAds.Api
{
    // The resolution of a purchase.
    // Designates whether the purchase was successsful, cancelled, or failed.
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, so an unset resolution reads as a failure.
        /// </summary>
        Failure,

        Success,

        Cancelled,

        InvalidProduct,
    }
}
