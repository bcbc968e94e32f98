namespace GoogleMobileAds.Common {
    using System.Collections.Generic;

    /// <summary>
    /// Assets are read by key name. Images come back as raw bytes and the caller decodes them.
    /// </summary>
    internal interface ICustomNativeTemplateClient {
        // Get the template ID corrosponding to the native ad.
        string GetTemplateId();

        // Returns the image in the form of a byte array.
        byte[] GetImageByteArray(string key);

        // Gets the names of all the available images.
        List<string> GetAvailableAssetNames();

        // Gets a String asset for a given key.
        string GetText(string key);

        // Performs a click on the given asset.
        void PerformClick(string assetName);

        // Tells the ad that an impression is being recorded.
        void RecordImpression();
    }
}
