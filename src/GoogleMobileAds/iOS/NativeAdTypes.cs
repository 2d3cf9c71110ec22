namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Class to define the native ad types.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Native custom template ad.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// Native app install ad.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Native content ad.
        /// </summary>
        public bool ContentAd;
    }
}
