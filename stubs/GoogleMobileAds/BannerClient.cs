// Stand-in for the native ad SDK behind the banner: writes the banner it would show to the console.
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        private string adUnitId;
        private AdSize adSize;
        private AdPosition position;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        /// <summary>
        /// Does nothing here, while the real client fetches an ad.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
        }

        public void ShowBannerView()
        {
            Console.WriteLine($"banner: {adUnitId} {adSize.Width}x{adSize.Height} at {position}");
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
        }
    }
}
