// Stand-in for the AdMob plugin: no ad service can be had here, so an interstitial is a console line.
using System;

public class AdmobAd
{
    private static AdmobAd instance;

    public static AdmobAd Instance()
    {
        if (instance == null)
            instance = new AdmobAd();
        return instance;
    }

    public void ShowInterstitialAd()
    {
        Console.WriteLine("Interstitial ad shown");
    }
}
