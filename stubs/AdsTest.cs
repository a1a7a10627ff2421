// Stand-in for the ad services (AdMob, Leadbolt, Chartboost) and the store pages: each call prints what it
// would show or open, and nothing else.
using System;

public static class AdsTest
{
    public static void _ShowAdmobIntertitial() => Console.WriteLine("ad: AdMob interstitial");

    public static void _ShowLeadboltIntertestial() => Console.WriteLine("ad: Leadbolt interstitial");

    public static void _ShowChartboostIntertitial() => Console.WriteLine("ad: Chartboost interstitial");

    public static void _LoadChartboostGameOver() => Console.WriteLine("ad: Chartboost game-over ad loaded");

    public static void MoreApps() => Console.WriteLine("store: more apps page");

    public static void RateUs() => Console.WriteLine("store: rate this game page");
}
