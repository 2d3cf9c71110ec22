namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IInAppPurchasResult protocol.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier to be used when recording the success 
        /// or failure of an in-app purchase.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase as a success or failure.
        /// </summary>
        /// <param name='resolution'>
        /// The resolution of the in-app purchase as success or failure.
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
