namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represent the pre-defined ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents the top ad position
        /// </summary>
        Top,

        /// <summary>
        /// Represents the bottom ad position.
        /// </summary>
        Bottom
    };
}
