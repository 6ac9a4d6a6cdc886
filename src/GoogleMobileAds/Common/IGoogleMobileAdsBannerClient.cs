namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This interface defines the native ad methods available in the SDK.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Platform banner calls. The position is one of the fixed AdPosition anchors.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
