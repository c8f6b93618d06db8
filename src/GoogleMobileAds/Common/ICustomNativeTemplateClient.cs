using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This is the client interface for a native custom template ad received from an AdLoader.
    // It contains both the asset keys and asset values for this template.
    internal interface ICustomNativeTemplateClient
    {
        // Returns the identifier for this template type.
        string GetTemplateId();

        // Returns the list of string asset key available for this custom template ad.
        List<string> GetAvailableAssetNames();

        // Returns the image asset as a byte array given the key.
        byte[] GetImageByteArray(string key);

        // Returns the text asset.
        string GetText(string key);

        // Perform a click in the underlying native ad view given the UI element key.
        void PerformClick(string assetName);

        // When a native custom template ad is shown, this should be called.
        void RecordImpression();
    }
}
