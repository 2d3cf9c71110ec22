namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values are set explicitly, so default(AdPosition) is Top and reordering members does not
    /// change their numbers.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner at top.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Banner at the bottom.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Banner at top left.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Banner at top right.
        /// </summary>
        TopRight = 3,
    
        /// <summary>
        /// Banner at bottom left.
        /// </summary>
        BottomLeft = 4, 

        /// <summary>
        /// Banner at bottom right.
        /// </summary>
        BottomRight = 5
    }
}
