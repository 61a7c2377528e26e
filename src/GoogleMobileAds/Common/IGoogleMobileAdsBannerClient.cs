using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is an interface to manage banners.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create Adview
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load Adview
        void LoadAd(AdRequest request);

        // Show Adview
        void ShowBannerView();
        
        // Hide Adview
        void HideBannerView();
        
        // Destroy Adview
        void DestroyBannerView();
    }
}
