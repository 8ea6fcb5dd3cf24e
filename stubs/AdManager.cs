// A stand-in for the ad service, which cannot be had here: it reports that an ad was requested,
// and shows none.
using UnityEngine;

public class AdManager
{
    public static void showUnityAd()
    {
        Debug.Log("Ad requested (ad service stand-in)");
    }
}
