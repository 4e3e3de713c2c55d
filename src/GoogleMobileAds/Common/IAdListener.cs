namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks that platform-specific ad listeners use to relay ad events.
    /// </summary>
    internal interface IAdListener
    {
        // Called when an ad is received. No data is passed with this callback.
        void FireAdLoaded();

        // Called when an ad fails to load with the message (as a string) of the reason why.
        void FireAdFailedToLoad( string message );

        // Called when an ad is shown. No data is passed with this callback.
        void FireAdOpened();

        // Called just before an ad is closed. No data is passed with this callback.
        void FireAdClosing();

        // Called when an ad is closed. No data is passed with this callback.
        void FireAdClosed();

        // Called when the user has left the app. No data is passed with this callback.
        void FireAdLeftApplication();
    };
}
