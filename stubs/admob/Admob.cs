// Stand-in for the AdMob plugin (namespace admob) that AdmobAds calls. No network: an interstitial
// is ready once loaded and no longer ready once shown; what was shown is kept for a test to read.
namespace admob
{
    public enum AdPosition { BOTTOM_CENTER }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public string bannerId, videoId;
        bool interstitialLoaded;
        public int interstitialsShown;
        public AdSize bannerShown;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string videoId)
        {
            this.bannerId = bannerId;
            this.videoId = videoId;
        }

        public void loadInterstitial() => interstitialLoaded = true;
        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            interstitialLoaded = false;
            interstitialsShown++;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY) => bannerShown = size;
    }
}
