namespace NewAdmob
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    /// <summary>
    /// Shows the game's banner ad.
    /// </summary>
    public static class Admob
    {
        /// <summary>
        /// Creates a banner for the given ad unit at the bottom of the screen, loads an ad and shows it.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        public static void BannerStart(string adUnitId)
        {
            IGoogleMobileAdsBannerClient client = new BannerClient();
            // The banner must be created first, because loading and showing act on the view it
            // makes.
            client.CreateBannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
            client.LoadAd(new AdRequest());
            client.ShowBannerView();
        }
    }
}
