// Stand-ins for the ad plug-ins: ElneRexAds prints what it would show, nothing more; the
// GoogleMobileAds types are the ones that src/GoogleMobileAds names, with nothing in them.
using System;

public static class ElneRexAds
{
    public enum BannerPosition
    {
        BottomSmart
    }

    public static void ShowBanner(BannerPosition position) => Console.WriteLine("ad: banner at " + position);
    public static void Hide_Banner() => Console.WriteLine("ad: banner hidden");
    public static void Show_Interstatial() => Console.WriteLine("ad: interstitial");
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
