namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Ad event interface for banner and interstitial ads.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Fires the ad loaded event.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Fires the ad failed to load event.
        /// </summary>
        /// <param name="message">Failure reason.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Fires the ad opened event.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Fires the ad closing event.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Fires the ad closed event.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Fires the application exiting event.
        /// </summary>
        void FireAdLeftApplication();
    }

    /// <summary>
    /// Banner ad unity client interface.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroies the banner view.
        /// </summary>
        void DestroyBannerView();
    }

    /// <summary>
    /// Interstitial ad unity client interface.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether this instance is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroies the interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
