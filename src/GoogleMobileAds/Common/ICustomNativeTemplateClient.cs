using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Custom native template ad client interface.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the loaded native template ads id.
        /// </summary>
        /// <returns> The native template ad id.</returns>
        string GetTemplateId();
        
        /// <summary>
        /// Returns the loaded native template image in a byte array format.
        /// </summary>
        /// <param name="key"> Unique identifying key for the image asset.</param>
        /// <returns> The native template image as a byte array.</returns>
        byte[] GetImageByteArray(string key);
        
        /// <summary>
        /// Returns the list of available native template asset names.
        /// </summary>
        /// <returns> String list of asset names.</returns>
        List<string> GetAvailableAssetNames();
        
        /// <summary>
        /// Returns the loaded native custom template text given an asset name.
        /// </summary>
        /// <param name="key">The asset name.</param>
        /// <returns>The native custom template text.</returns>
        string GetText(string key);
        
        /// <summary>
        /// Performs the native template ad click.
        /// </summary>
        /// <param name="assetName"> Asset name of the ad to click.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the native template ad impression.
        /// </summary>
        void RecordImpression();
    }
}
