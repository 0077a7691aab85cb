/*
 * Keeps one persistent object that owns a static interstitial ad shared by all scripts. Awake
 * starts the first load, Update shows that first ad once it has loaded, and ShowInterstitial shows
 * whichever ad is current. Every show at once replaces the static field with a new ad and starts
 * loading it.
 */
using UnityEngine;
using System;
using UnityBridge;
using AOT;
using GoogleMobileAds.Api;
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
public class admobAds : MonoBehaviour
{
    public static InterstitialAd interstitial;
    public bool interstitialShow;
    public static bool firstInterstitialShown; 
    void Awake()
    {
        if (instance == null) { instance = this; } else { Destroy(gameObject); return; }//destroy duplicates
        DontDestroyOnLoad(gameObject);//keep on loading scenes

        firstInterstitialShown = false;
        loadInterstitial();
    }
    public static admobAds instance;
    void Update()
    {//fire first adInterstitial
        // This runs every frame until the first ad has loaded. The flag it sets also lets
        // canvasScript hide its splash image early.
        if (!firstInterstitialShown) { if (interstitial.IsLoaded()) { interstitial.Show(); firstInterstitialShown = true; loadInterstitial(); } }
    }
    public static void ShowInterstitial()
    {
        // If no ad has loaded, the call does nothing and starts no new request, so the pending
        // load goes on.
        if (interstitial.IsLoaded()) {
            interstitial.Show();
            loadInterstitial(); }
    }
    public static void loadInterstitial()
    {
        // The ad unit id is looked up from Getter under the key "Interstitial".
        interstitial = new InterstitialAd(Getter.getString("Interstitial"));
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
}
