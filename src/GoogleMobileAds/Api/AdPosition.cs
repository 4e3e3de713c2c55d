namespace GoogleMobileAds.Api
{
    // Position of a banner ad on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// Values are explicit so they stay fixed across reordering.
        /// </summary>
        Top = 0,
        Bottom = 1,
    }
}
