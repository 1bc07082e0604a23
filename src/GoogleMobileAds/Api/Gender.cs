namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender specification
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is zero, so a default Gender value means Unknown.
        /// </summary>
        Unknown = 0,

        Male = 1,

        Female = 2,
    }
}
