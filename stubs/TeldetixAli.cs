// Stand-in for the ad SDK's wrapper: it shows no ad, it prints the one it would show.
// DorbeVan is the same wrapper under another name, and inherits the statics and the position enum.
using UnityEngine;

public class TeldetixAli
{
    public enum TeldetixAdPostion { bottom, Bottom, BottomCenter, BOTTOM_CENTER, middle_left }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Print($"ad banner {position}");
    public static void ShowInterstitial() => Engine.Print("ad interstitial");
    public static void ShowUnityAd() => Engine.Print("ad video");
}

public class DorbeVan : TeldetixAli { }
