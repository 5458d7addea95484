// Stands in for Unity Ads, an ad service that is not rebuilt: Initialize makes it ready, Show records the showing.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;
        static Advertisement() { Host.Cleared += () => ready = false; }
        public static void Initialize(string appId, bool testMode) { ready = true; }
        public static bool IsReady() { return ready; }
        public static void Show() { Host.Record("Advertisement.Show"); }
    }
}
