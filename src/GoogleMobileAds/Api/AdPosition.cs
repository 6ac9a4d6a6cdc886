namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing the ad positions supported by the Google Mobile Ads SDK.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Declaration order fixes the values, from Top = 0 to BottomRight = 5.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
