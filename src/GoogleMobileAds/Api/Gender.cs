namespace GoogleMobileAds.Api
{
    // Gender used for ad targeting.
    public enum Gender
    {
        /// <summary>
        /// Values are explicit so they stay fixed across reordering.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
