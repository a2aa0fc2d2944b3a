/*
 * Start sets up each ad network and preloads an interstitial for the ones that take a separate
 * load call. The public methods then each show one network's ad, and several request the next ad
 * right after showing so a later call has one ready.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        admob.Admob.Instance ().initAdmob ("ADMOB_BANNER_UNIT_ID",
            "ADMOB_INTERSTITIAL_UNIT_ID");
        // Loading here gives the first AdmobInter call an interstitial to show.
        admob.Admob.Instance ().loadInterstitial ();

        Advertisement.Initialize ("UNITY_ADS_GAME_ID");

        global::Heyzap.HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", global::Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        global::Heyzap.HZInterstitialAd.Fetch ();


        global::StartApp.StartAppWrapper.init ();
        global::StartApp.StartAppWrapper.loadAd ();

        AppLovin.SetSdkKey ("APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk ();
        AppLovin.PreloadInterstitial ();

    }
	
    // Update is called once per frame
    void Update () {
	
    }


    public void AdmobInter()
    {
        admob.Admob.Instance ().showInterstitial();
        // Requesting the next interstitial right after showing keeps one queued for the following
        // call.
        admob.Admob.Instance ().loadInterstitial ();
    }

    public void Unity()
    {
        Advertisement.Show();
    }

    public void Heyzap()
    {
        // No Fetch follows this show, so this script requests a Heyzap interstitial only once, in
        // Start.
        global::Heyzap.HZInterstitialAd.Show ();
    }

    public void StartApp()
    {
        global::StartApp.StartAppWrapper.showAd ();
        global::StartApp.StartAppWrapper.loadAd ();
    }

    public void Applovin()
    {
        AppLovin.ShowInterstitial ();
        AppLovin.PreloadInterstitial ();
    }

 }
