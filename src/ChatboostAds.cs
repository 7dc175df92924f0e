/*
 * Wraps Chartboost interstitial ads in a Unity component reached through a static instance. Start
 * turns on auto-caching and caches one ad, showAds shows a cached ad or requests one, and two
 * methods load scenes by build index.
 */
using UnityEngine;
using ChartboostSDK;

public class ChatboostAds : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so each newly awakened instance replaces the previous one.
    /// </summary>
    public static ChatboostAds chart_AdsInstance;
    private bool showInterstitial = true;

    private void Awake()
    {
        chart_AdsInstance = this;
    }

    private void Start()
    {
        Chartboost.setAutoCacheAds(true);
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    void OnEnable() { }

    void Update() { }

    public void showAds()
    {
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            // Requests the next ad right after showing, so a later call can find one cached.
            Chartboost.cacheInterstitial(CBLocation.Default);                
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.Default);                
        }            
    }    

    public void RequestAds()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    void AddLog(string text) {
        Debug.Log(text);
    }

    public void showAdsAgain()
    {
        Chartboost.showInterstitial(CBLocation.Default);            
    }

    void SetupDelegates() { }

    void OnDisable() { }

    public void LoadNextLev()
    {
        Application.LoadLevel(1);
    }

    public void LoadPrevLev()
    {
        Application.LoadLevel(0);
    }
}
