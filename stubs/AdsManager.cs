// Stand-in for the ad networks (Unity Ads, AdMob, Heyzap): no ad is shown, the request is printed.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowUnityAdmobHeyzap() => Console.WriteLine("Ad asked for (stand-in: no ad shown)");
}
