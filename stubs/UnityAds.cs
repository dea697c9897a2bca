// Stand-in for Unity Ads (UnityEngine.Advertisements); it is not the real product. No ad network is
// here: no ad is ever ready, and a call that shows an ad logs one line saying so.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId) { }
        public static bool IsReady() => false;
        public static void Show() => Debug.Log("Unity Ads: video ad (no ad network here)");
    }
}
