// Stands in for the game's ad plug-in over AdMob and Unity Ads: no ad service is reached. Each call
// logs what it does and keeps the units set up and what shows.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;
    public Dictionary<string, string> units = new Dictionary<string, string>();
    public bool bannerShown, bigBannerShown;
    public int interstitialsShown;

    void Init(string unit, string id)
    {
        units[unit] = id;
        Debug.Log("Ad unit " + unit + " set up: " + id);
    }

    public void initAdmobBanner(string id) => Init("banner", id);
    public void initAdmobBanner1(string id) => Init("big banner", id);
    public void initAdmobInterstitial(string id) => Init("interstitial", id);
    public void InitUnityadd(string id) => Init("unity", id);
    public void initSmallNativeAd(string id, int width, int height, AdPosition position) => Init("small native", id);
    public void initMediumNativeAd(string id, int width, int height, AdPosition position) => Init("medium native", id);
    public void initLargeNativeAd(string id, int width, int height, AdPosition position) => Init("large native", id);

    bool Shows(string unit, bool show)
    {
        bool setUp = units.ContainsKey(unit);
        Debug.Log("Ad " + unit + (!setUp ? " not set up" : show ? " shown" : " hidden"));
        return setUp && show;
    }

    public void showBanner() => bannerShown = Shows("banner", true);
    public void hideBanner() => bannerShown = Shows("banner", false);
    public void showBigBanner() => bigBannerShown = Shows("big banner", true);
    public void hideBigBanner() => bigBannerShown = Shows("big banner", false);

    public void ShowInterstitail()
    {
        if (Shows("interstitial", true))
        {
            interstitialsShown++;
        }
    }

    public void ShowUnityadd()
    {
        if (Shows("unity", true))
        {
            Data.RewardedAdWatched();
        }
    }
}
