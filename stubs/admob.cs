// Stand-in for the AdMob Unity plugin (namespace admob); it is not the real product. No ad network
// is here: no interstitial is ever ready, and a call that shows an ad logs one line saying which.
namespace admob
{
    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) { }
        public void loadInterstitial() { }
        public bool isInterstitialReady() => false;
        public void showInterstitial() => UnityEngine.Debug.Log("AdMob: interstitial (no ad network here)");

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) =>
            UnityEngine.Debug.Log($"AdMob: banner {instanceName} {size.width}x{size.height} at position {position} (no ad network here)");

        public void removeBanner(string instanceName) { }
        public void removeNativeBanner(string instanceName) { }
    }

    public class AdSize
    {
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);
        public readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_CENTER = 2, TOP_RIGHT = 3, BOTTOM_CENTER = 5, BOTTOM_RIGHT = 6;
    }
}
