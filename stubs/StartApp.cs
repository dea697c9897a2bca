// Stand-in for the StartApp ads SDK (namespace StartApp); it is not the real product. No ad network
// is here: a call that shows an ad logs one line saying so.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showAd() => UnityEngine.Debug.Log("StartApp: interstitial (no ad network here)");
    }
}
