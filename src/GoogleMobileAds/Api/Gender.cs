namespace GoogleMobileAds.Api
{
    // Specifies an ad request's gender.
    public enum Gender
    {
        /// <summary>
        /// The gender attached to an ad request, with Unknown as the first value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
