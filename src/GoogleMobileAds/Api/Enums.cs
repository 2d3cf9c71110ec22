namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum describing the custom native type to be loaded via AdLoader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native custom template ads.
        /// </summary>
        CustomTemplate,
    }

    /// <summary>
    /// Raised when an in-app purchase has completed and is being
    /// resolved.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Signifies an in-app purchase failure.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Signifies an in-app purchase success.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Signifies that the in-app purchase has been cancelled.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// Signifies that you tried to purchase an invalid product. See:
        /// http://developer.android.com/google/play/billing/billing_testing.html#billing-testing-static
        /// </summary>
        InvalidProduct = 3
    }
}
