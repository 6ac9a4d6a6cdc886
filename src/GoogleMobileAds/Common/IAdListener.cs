namespace GoogleMobileAds.Common
{
    // This interface defines the listener works for banner/interstitial ad.
    internal interface IAdListener
    {
        /// <summary>
        /// One listener covers both banner and interstitial ads. Only the load failure carries a
        /// message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
