// Stand-in for the Heyzap ads SDK, which is not rebuilt: nothing is fetched from anywhere. A fetched
// tag is available until an ad is shown for it; a shown ad is only counted.
using System.Collections.Generic;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    public static bool started;

    public static void start(string publisherId, int flags) => started = true;
}

// The ads of one kind (each kind keeps its own tags and count).
public class HeyzapAd<TKind>
{
    public static readonly HashSet<string> available = new HashSet<string>();
    public static int shown;

    public static void fetch(string tag) => available.Add(tag);

    public static bool isAvailable(string tag) => available.Contains(tag);

    public static void show() => show("default");

    public static void show(string tag)
    {
        if (available.Remove(tag))
            shown++;
    }
}

public class HZVideoAd : HeyzapAd<HZVideoAd>
{
}

public class HZInterstitialAd : HeyzapAd<HZInterstitialAd>
{
}
