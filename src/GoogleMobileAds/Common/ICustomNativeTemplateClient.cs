using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // ICustomNativeTemplateClient defines a CustomNativeTemplate client interface.
    public interface ICustomNativeTemplateClient
    {
        // The unique ID of the template that should be used to display the ad.
        string GetTemplateId();

        // Gets the image asset in a byte array for the key.
        byte[] GetImageByteArray(string key);

        // Gets the available asset names of the CustomNativeTemplateAd.
        List<string> GetAvailableAssetNames();

        // Get the text asset given the key.
        string GetText(string key);

        // Performs the click action.
        void PerformClick(string assetName);

        // Records the impression.
        void RecordImpression();
    }
}
