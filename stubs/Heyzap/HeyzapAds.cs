// Stands in for the Heyzap ad SDK, an ad service that is not rebuilt: after start, fetch loads one ad of
// its kind; show records it and uses it up.
using UnityEngine;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    internal static bool started;
    static HeyzapAds() { Host.Cleared += () => started = false; }
    public static void start(string publisherId, int options) { started = true; }
}

public class HZAd<TKind>
{
    static bool loaded;
    static HZAd() { Host.Cleared += () => loaded = false; }
    public static void fetch() { loaded = loaded || HeyzapAds.started; }
    public static bool isAvailable() { return loaded; }

    public static void show()
    {
        if (!loaded) return;
        Host.Record(typeof(TKind).Name + ".show");
        loaded = false;
    }
}

public class HZVideoAd : HZAd<HZVideoAd> { }
public class HZInterstitialAd : HZAd<HZInterstitialAd> { }
