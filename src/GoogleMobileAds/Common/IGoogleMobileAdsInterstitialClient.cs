using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interstitial contract implemented per platform; create, then load, and check IsLoaded before
    /// ShowInterstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an InterstitialAd object.
        void CreateInterstitialAd( string adUnitId );

        // Asynchronously loads the interstitial ad.
        void LoadAd( AdRequest request );

        // Returns true if the interstitial ad has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    };
}
