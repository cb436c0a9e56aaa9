using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Native template ad backend. Assets are fetched by string key, and GetAvailableAssetNames
    /// lists the keys that exist.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template ID.
        string GetTemplateId();

        // Gets the image associated with the key in byte array format.
        byte[] GetImageByteArray(string key);

        // Gets a list of all the available assets.
        List<string> GetAvailableAssetNames();

        // Gets the string associated with the specified key.
        string GetText(string key);

        // Triggers a click on the given asset.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
