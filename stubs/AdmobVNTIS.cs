// Stand-in for the ad service (banner and interstitial ads): no ad is shown; each call prints one
// line, and no interstitial is ever loaded.
using System;

public static class AdmobVNTIS
{
    public static void _showBanner() => Console.WriteLine("ad: banner (stand-in, none shown)");
}

public static class AdmobVNTIS_Interstitial
{
    public static bool _isAdLoaded()
    {
        Console.WriteLine("ad: interstitial not loaded (stand-in)");
        return false;
    }
    public static void _showInterstitial() => Console.WriteLine("ad: interstitial (stand-in, none shown)");
}
