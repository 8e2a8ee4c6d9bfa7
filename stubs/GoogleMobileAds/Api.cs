// Stand-in for the Mobile Ads plugin's AdSize and AdRequest: only what the project uses.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The size of a banner ad.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public int Width { get; }

        public int Height { get; }

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// A request for an ad.
    /// </summary>
    public class AdRequest
    {
    }
}
