namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing the testing gender that can be set on ad requests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default value of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
