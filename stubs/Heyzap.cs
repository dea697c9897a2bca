// Stand-in for the Heyzap ads SDK (namespace Heyzap); it is not the real product. No ad network is
// here: no interstitial is ever available, and a call that shows one logs one line saying so.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void start(string publisherId, int options) { }
    }

    public static class HZInterstitialAd
    {
        public static bool isAvailable() => false;
        public static void fetch() { }
        public static void show() => UnityEngine.Debug.Log("Heyzap: interstitial (no ad network here)");
        public static void Show() => show();
    }
}
