namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the user and is used by the Google Mobile Ads Unity Plugin
    /// to provide the user with an opportunity to validate and complete an
    /// in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the purchase of a custom in-app purchase.
        /// </summary>
        /// <param name='purchase'>
        /// The in-app purchase result object required to finish the in-app purchase.
        /// </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
