// A plain stand-in for the Google Mobile Ads plug-in's script, an ad service that is not rebuilt here:
// it shows no ad and only counts the interstitials asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
    public int interstitialsAsked;

    public void ShowInterstitial() {
        interstitialsAsked++;
    }
}
