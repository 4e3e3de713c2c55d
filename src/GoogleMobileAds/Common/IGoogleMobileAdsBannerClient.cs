using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner contract implemented per platform; CreateBannerView must be called before LoadAd or
    /// the show and hide calls.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view with an AdSize object and position.
        void CreateBannerView( string adUnitId, AdSize adSize, AdPosition position );

        // Asynchronously loads the banner ad.
        void LoadAd( AdRequest request );

        // Shows the banner ad if it's hidden.
        void ShowBannerView();

        // Hides the banner ad if it's visible.
        void HideBannerView();

        // Destroys the banner view and releases all resources associated with it.
        void DestroyBannerView();
    };
}
