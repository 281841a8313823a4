// Stand-ins for the five ad SDKs that the scripts call: Unity Ads (UnityEngine.Advertisements),
// AdMob (admob), Heyzap, StartApp and AppLovin. None is served; they show nothing and print one line
// for each ad or banner that they are asked to show. Readiness is real state: an ad is ready only
// after the SDK was initialised, or the ad loaded, and until it is shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialised;

        public static void Initialize(string gameId) { initialised = true; }

        /// <summary>True once initialised.</summary>
        public static bool IsReady() => initialised;

        public static void Show() => Console.WriteLine(initialised ? "Unity Ads: ad shown" : "Unity Ads: not initialised, nothing shown");
    }
}

namespace admob
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50, "Banner");
        public static readonly AdSize MediumRectangle = new AdSize(300, 250, "MediumRectangle");
        public static readonly AdSize SmartBanner = new AdSize(-1, -2, "SmartBanner");

        readonly string text;

        public AdSize(int width, int height) : this(width, height, width + "x" + height) { }

        AdSize(int width, int height, string text) { this.text = text; }

        public override string ToString() => text;
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_CENTER = 2, TOP_RIGHT = 3, BOTTOM_LEFT = 7;

        internal static string Name(int position) =>
            position switch { TOP_LEFT => "TOP_LEFT", TOP_CENTER => "TOP_CENTER", TOP_RIGHT => "TOP_RIGHT", BOTTOM_LEFT => "BOTTOM_LEFT", _ => "position " + position };
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitialLoaded;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) { }

        public void loadInterstitial() { interstitialLoaded = true; }

        /// <summary>True after a load, until the next show.</summary>
        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            Console.WriteLine(interstitialLoaded ? "AdMob: interstitial shown" : "AdMob: no interstitial loaded, nothing shown");
            interstitialLoaded = false;
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) =>
            Console.WriteLine("AdMob: banner " + instanceName + " shown (" + size + ", " + AdPosition.Name(position) + ")");

        public void removeBanner(string instanceName) { }

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string instanceName) =>
            Console.WriteLine("AdMob: native banner " + instanceName + " shown (" + size + ", " + AdPosition.Name(position) + ")");

        public void removeNativeBanner(string instanceName) { }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options) { }
    }

    public static class HZInterstitialAd
    {
        static bool fetched;

        public static void Fetch() { fetched = true; }

        /// <summary>True after a fetch, until the next show.</summary>
        public static bool IsAvailable() => fetched;

        public static void Show()
        {
            Console.WriteLine(fetched ? "Heyzap: interstitial shown" : "Heyzap: no interstitial fetched, nothing shown");
            fetched = false;
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        public static void init() { }

        public static void loadAd() { loaded = true; }

        public static void showAd()
        {
            Console.WriteLine(loaded ? "StartApp: ad shown" : "StartApp: no ad loaded, nothing shown");
            loaded = false;
        }
    }
}

public static class AppLovin
{
    static bool preloaded;

    public static void SetSdkKey(string sdkKey) { }

    public static void InitializeSdk() { }

    public static void PreloadInterstitial() { preloaded = true; }

    /// <summary>True after a preload, until the next show.</summary>
    public static bool IsPreloadedInterstitialVideo() => preloaded;

    public static void ShowInterstitial()
    {
        Console.WriteLine(preloaded ? "AppLovin: interstitial shown" : "AppLovin: no interstitial preloaded, nothing shown");
        preloaded = false;
    }
}
