using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner client interface.
    /// </summary>
    internal interface IBannerClient
    {
        // Google Mobile Ad event handlers.
        event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Only load failures carry details through AdFailedToLoadEventArgs. The other four events
        /// pass plain EventArgs, so handlers learn nothing beyond which event fired.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        /// <summary>
        /// Opening and closing are separate events, so anything paused in an OnAdOpening handler
        /// must be resumed from an OnAdClosed handler.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;


        /// <summary>
        /// Creates a banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit Id</param>
        /// <param name="adSize">Banner ad size.</param>
        /// <param name="position">Position to place banner ad on screen</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a banner ad.
        /// </summary>
        /// <param name="request"> Request containing targeting information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
