namespace GoogleMobileAds.Api
{
    // Specifies the ad position. 
    public enum AdPosition
    {
        /// <summary>
        /// Where the banner is anchored on screen.
        /// </summary>
        Top,
        Bottom
    }
}
