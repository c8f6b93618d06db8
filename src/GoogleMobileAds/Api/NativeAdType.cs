namespace GoogleMobileAds.Api
{
    // Describes a native ad's type (not including app install or content ads).
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, this is also the default value.
        /// </summary>
        CustomTemplate
    }
}
