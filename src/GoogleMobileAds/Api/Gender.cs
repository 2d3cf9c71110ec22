namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The set of possible values for the Gender targeting attribute.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is not specified. This is the default value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender is known to be male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender is known to be female.
        /// </summary>
        Female = 2,
    }
}
