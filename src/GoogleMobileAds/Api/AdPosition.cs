using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Places of banner attachement relative to screen
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit numbers stay fixed even if members are reordered.
        /// </summary>
        Top = 0,

        Bottom = 1,
    }
}
