using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is internal, so only this assembly implements it. The only loaded event here is for
    /// custom native template ads.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Ad event fired when a native ad failes to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when a custom native template ad has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads a native ad.
        /// </summary>
        /// <param name="request"> Request containing targeting information.</param>
        void LoadAd(AdRequest request);
    }
}
