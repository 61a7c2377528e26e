namespace GoogleMobileAds.Common
{
    // This is an interface that responds to the events of the Google Mobile Ads SDK.
    internal interface IAdListener
    {
        // Triggered when an ad is received.
        void FireAdLoaded();

        // Triggered when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Triggered when an ad opened an overlay that covers the screen.
        void FireAdOpened();

        // Triggered before the ad's overlay is closed and return to the app.
        void FireAdClosing();

        // Triggered when the ad has closed its overlay and returned to the app.
        void FireAdClosed();

        // Triggered when the user has left the app.
        void FireAdLeftApplication();
    }
}
