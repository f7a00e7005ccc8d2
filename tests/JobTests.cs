/*
 * Drives the game through the host's commands and direct calls, and checks menus, timings, ads,
 * rewards, purchases and promo icons against the scenes Scenes builds. The tests share the
 * console, the engine, PlayerPrefs and the game's statics, so they run one at a time, and the
 * constructor resets that state before each one. Console output is captured in a log that tests
 * search for ad set-ups, sounds and opened addresses. Views list active objects in creation order,
 * so EndsWith and Contains can check what follows a panel.
 */
using System;
using System.IO;
using System.Reflection;
using StbImageWriteSharp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    readonly StringWriter log = new StringWriter();

    public JobTests()
    {
        // Output goes to this test's own log, and preferences and engine objects are emptied.
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        Engine.Reset();
        Scenes.Register();
        // The ad layer's singleton and the static fields the game keeps across scenes get fixed
        // values, so no test inherits another's units, counters or promo position.
        AdsManager.Instance = new AdsManager();
        adInitialize.initializeOnce = true;
        MoreGamesForEnd.number = 0;
        typeof(MoreGamesForMenu).GetField("currentIcon", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
    }

    static string Run(string line) => Player.Command(line);

    static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

    static void Load(int scene)
    {
        // The first frame builds the pending scene at its end and the second sends Start to its
        // new components, so the scene is running when Load returns.
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
    }

    static string OpenLevels()
    {
        // Play, four seconds of loading, then the levels button; the returned view shows the level
        // menu.
        Load(1);
        Run("click btnPlay");
        Run("wait 4");
        return Run("click btnLevels");
    }

    static void Promos()
    {
        PlayerPrefs.SetString("CanshowCustomPopup", "YES");
        for (int i = 1; i <= 6; i++)
        {
            string path = Path.Combine(Path.GetTempPath(), "promo" + i + ".png");
            using (var file = File.Create(path))
            {
                // Six blank square PNGs of 11 to 16 pixels, so an icon's size tells which promo it
                // shows (11x11 is promo 1); file URIs let the download read them from disk.
                new ImageWriter().WritePng(new byte[(10 + i) * (10 + i) * 4], 10 + i, 10 + i, ColorComponents.RedGreenBlueAlpha, file);
            }
            PlayerPrefs.SetString("Image" + i + "Url", new Uri(path).AbsoluteUri);
            PlayerPrefs.SetString("Game" + i + "Url", "game" + i);
        }
    }

    [Fact]
    public void SplashOpensTheMenuAfterTwoRealSeconds()
    {
        SceneManager.LoadScene(0);
        // With timeScale 0, deltaTime is zero and only real time can move the splash on; wait 2
        // runs exactly 64 frames, since 1/32 subtracts without rounding, and wait 0.1 adds four.
        Time.timeScale = 0;
        Assert.DoesNotContain("FirstMenu", Run("wait 2"));
        Assert.Contains("FirstMenu", Run("wait 0.1"));
    }

    [Fact]
    public void AdsAreSetUpOnTheFirstLoadOnlyAndEveryLoadResumesTimeAndHidesTheBanner()
    {
        Load(1);
        Assert.Equal("banner-unit big-banner-unit interstitial-unit unity-game small-native-unit medium-native-unit large-native-unit",
            string.Join(" ", AdsManager.Instance.units.Values));
        AdsManager.Instance.showBanner();
        // Showing the banner and freezing time first shows that the next load undoes both.
        Time.timeScale = 0;
        Load(2);
        // Seven set-up lines in the log, eight parts after the split, mean the GamePlay load set
        // no unit up again.
        Assert.Equal(7, log.ToString().Split("set up:").Length - 1);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AdsManager.Instance.bannerShown);
    }

    [Fact]
    public void MenuShowsTheBigBannerAndTheSavedVolumeWhichTheSliderChanges()
    {
        // The volume is saved before the menu loads, so the menu has to read it; the single frame
        // of the slide command is enough for the change to reach AudioListener.volume.
        GameData.Instance.SetVolum(0.25f);
        Load(1);
        Assert.True(AdsManager.Instance.bigBannerShown);
        Assert.Equal(0.25f, AudioListener.volume);
        Run("click btnSetting");
        Run("slide SoundSlider 0.75");
        Assert.Equal(0.75f, AudioListener.volume);
    }

    [Fact]
    public void PlayShowsLoadingForFourRealSecondsThenTheResetStore()
    {
        Load(1);
        // Item3 is shown by hand so that the store reset can be seen hiding it again.
        Find("Item3").SetActive(true);
        Time.timeScale = 0;
        Assert.EndsWith("MainMenu | LoadingScreen", Run("click btnPlay"));
        Assert.False(AdsManager.Instance.bigBannerShown);
        // wait 3.9 runs 125 frames, about 3.91 s, on top of the click's frame; wait 0.1 adds four
        // frames and passes the four-second mark.
        Assert.DoesNotContain("WeaponPanel", Run("wait 3.9"));
        Assert.EndsWith("MainMenu | WeaponPanel | BuyButton | Item1 | btnLevels | btnWeaponBack", Run("wait 0.1"));
    }

    [Fact]
    public void SettingsOpenWithTheSavedVolumeAndBackSavesIt()
    {
        Load(1);
        Run("click btnSetting");
        Run("slide SoundSlider 0.4");
        Assert.Contains("FirstMenu", Run("click btnBackMenu"));
        Assert.Equal(0.4f, GameData.Instance.GetVolum());
        Assert.True(AdsManager.Instance.bigBannerShown);
        // The slider is moved without the back button, so reopening has to show the saved 0.4
        // rather than this 0.9.
        Find("SoundSlider").GetComponent<Slider>().value = 0.9f;
        Assert.Contains("SoundSlider 0.4", Run("click btnSetting"));
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        Load(1);
        Run("click btnRateUs");
        Run("click btnMore");
        // OpenURL only logs, so the two store addresses are read back from the log.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", log.ToString());
    }

    [Fact]
    public void QuitAsksNoReturnsAndYesQuits()
    {
        Load(1);
        Assert.EndsWith("QuitPanel | btnYes | btnNo", Run("click btnQuit"));
        // No brings back the first menu with all seven of its buttons.
        Assert.EndsWith("FirstMenu | btnPlay | btnSetting | btnRateUs | btnMore | btnFreeCoins | btnQuit | btnRemoveAds", Run("click btnNo"));
        Run("click btnQuit");
        Run("click btnYes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void RemoveAdsButtonPlaysTheClick()
    {
        Load(1);
        Run("click btnRemoveAds");
        // The click sound shows up as the Play line that AudioSource logs for the ButtonClick
        // clip.
        Assert.Contains("Play ButtonClick", log.ToString());
    }

    [Fact]
    public void LevelsUpToTheSavedUnlockLevelOpenAndLockedOnesCannotBeClicked()
    {
        PlayerPrefs.SetInt("UnlockLevel", 2);
        // With level 2 saved, Level3 stays locked and its lock, listed right after it, shows,
        // while Lock1 and Lock2 are hidden.
        Assert.Contains("LevelMenu | Level1 | Level2 | Level3 locked | Lock3", OpenLevels());
        // The big banner is shown by hand so that going back can be seen hiding it.
        AdsManager.Instance.showBigBanner();
        Assert.EndsWith("WeaponPanel | BuyButton | Item1 | btnLevels | btnWeaponBack", Run("click btnLevelBack"));
        Assert.False(AdsManager.Instance.bigBannerShown);
        Run("click btnLevels");
        // The command drops the click on the locked Level3, so the briefing stays closed.
        Assert.DoesNotContain("MissionObjective", Run("click Level3"));
        Assert.Contains("MissionObjective", Run("click Level2"));
        Assert.Equal(2, GlobalConstant.selectedlevel);
    }

    [Fact]
    public void BriefingShowsTheLevelsTargetsAndGoesBackOrLoadsGamePlay()
    {
        PlayerPrefs.SetInt("UnlockLevel", 5);
        OpenLevels();
        // Level1's briefing reads the first objective, 5 kills and 1 bomb; Level5 reads 25 and 5.
        Assert.EndsWith("MissionText '5' | PlantBombText '1' | btnGO | btnMissionBack", Run("click Level1"));
        Assert.EndsWith("btnLevelBack", Run("click btnMissionBack"));
        Assert.Contains("MissionText '25' | PlantBombText '5'", Run("click Level5"));
        // Invoking the listener directly, with no frame run, checks the loading screen, the
        // interstitial and the GO sound at the moment of the click; the wait then lets the
        // GamePlay scene build.
        Find("btnGO").GetComponent<Button>().onClick.Invoke();
        Assert.True(Find("LoadingScreen").activeSelf);
        Assert.Equal(1, AdsManager.Instance.interstitialsShown);
        Assert.Contains("Play GO", log.ToString());
        Assert.Contains("Player", Run("wait 0.1"));
    }

    [Fact]
    public void PurchasesAddCoinsRemoveAdsAndUnlockEverything()
    {
        Load(1);
        Run("click btnPlay");
        Run("wait 4");
        // Two additions give 200 coins, and finding them in PlayerPrefs.txt shows that these calls
        // save to the file themselves.
        Data.CoinsAddition(100);
        Data.CoinsAddition(100);
        Data.RemoveAdsPurchased();
        Assert.Contains("Coins=200", File.ReadAllText("PlayerPrefs.txt"));
        Assert.Contains("RemoveAds=1", File.ReadAllText("PlayerPrefs.txt"));
        Data.UnlockAllPurchased();
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, GameData.Instance.GetPurchasedItemList());
        // wait 0 runs no frame, so the unlock call itself must already have hidden the buy button.
        Assert.DoesNotContain("BuyButton", Run("wait 0"));
    }

    [Fact]
    public void VideoRewardsOneToFourAddTheirOffersCoinsAndOtherValuesNothing()
    {
        Load(1);
        // The free coins panel is opened first so that its WatchVideoStore sits on an active
        // object.
        Run("click btnFreeCoins");
        foreach (int offer in new[] { 1, 2, 3, 4, 0, 7 })
        {
            GlobalConstant.watchVideo = offer;
            int coins = GameData.Instance.GetCoins();
            Data.RewardedAdWatched();
            // Offer n pays 50n, so offer 3 pays 150, the third of 50, 100, 150 and 200; offers 0
            // and 7 pay nothing.
            Assert.Equal(offer >= 1 && offer <= 4 ? 50 * offer : 0, GameData.Instance.GetCoins() - coins);
        }
    }

    [Fact]
    public void HealthAndGrenadeRewardsRestoreCloseTheirPanelAndResumeTime()
    {
        Load(2);
        // Three grenades are counted as used first, so the grenade reward can be seen resetting
        // the count to 0.
        GlobalConstant.numOfGarnadUsed = 3;
        foreach (var (reward, panel) in new[] { (5, "RecoverHealthPanel"), (6, "RecoverGarnadePanel") })
        {
            Find(panel).SetActive(true);
            Time.timeScale = 0;
            GlobalConstant.watchVideo = reward;
            Data.RewardedAdWatched();
            Assert.False(Find(panel).activeSelf);
            Assert.Equal(1, Time.timeScale);
        }
        // The health reward raises hit points from 100 to 150.
        Assert.Equal(150, Find("Player").GetComponent<FPSPlayer>().hitPoints);
        Assert.Equal(0, GlobalConstant.numOfGarnadUsed);
    }

    [Fact]
    public void FreeCoinsWatchButtonAddsTheFirstOffersCoins()
    {
        Load(1);
        GlobalConstant.watchVideo = 1;
        Assert.Contains("WatchVideoPanel", Run("click btnFreeCoins"));
        // The button's unity unit was set up on load, so offer 1's 50 coins arrive at once.
        Run("click btnWatch");
        Assert.Equal(50, GameData.Instance.GetCoins());
    }

    [Fact]
    public void ShowAdsShowsItsThreeNamesOnly()
    {
        Load(1);
        var ads = Find("Ads").GetComponent<AdsScript>();
        // Interstitial and video change nothing, while banner and interstial each show their unit.
        ads.ShowAds("Interstitial");
        ads.ShowAds("video");
        Assert.Equal(0, AdsManager.Instance.interstitialsShown);
        ads.ShowAds("banner");
        ads.ShowAds("interstial");
        Assert.True(AdsManager.Instance.bannerShown);
        Assert.Equal(1, AdsManager.Instance.interstitialsShown);
    }

    [Fact]
    public void MenuPromoIconRotatesEveryFifteenSecondsOpensItsGameDragsAndCloses()
    {
        Promos();
        Load(1);
        // Icons change every 15 s: promo 1 is still up at 14.9 s and promo 2 at 15 s, with the old
        // sprite and texture destroyed; 60 s more is four steps to promo 6, and 15 more wraps back
        // to promo 1.
        Assert.Contains("MoreGames 11x11", Run("wait 14.9"));
        var first = Find("MoreGames").GetComponent<Image>().overrideSprite;
        Assert.Contains("MoreGames 12x12", Run("wait 0.1"));
        Assert.True(first.destroyed && first.texture.destroyed);
        Assert.Contains("MoreGames 16x16", Run("wait 60"));
        Assert.Contains("MoreGames 11x11", Run("wait 15"));
        Run("click MoreGames");
        Assert.Contains("OpenURL game1", log.ToString());
        // The drag moves the icon to the pointer at (5, 7) and leaves its button enabled.
        Assert.Contains("MoreGames 11x11 at (5, 7, 0)", Run("drag MoreGames 5 7"));
        Assert.True(Find("MoreGames").GetComponent<Button>().enabled);
        Assert.DoesNotContain("MoreGames", Run("click btnCross"));
    }

    [Fact]
    public void EndPromoIconsShowTheirSlotOrTheSlotThreeAboveOnEvenCounts()
    {
        Promos();
        Load(2);
        // With the counter at 0 the icons show promos 4 and 5, three above their slots, and a
        // click opens game4; at 1 they show promos 1 and 2.
        Assert.EndsWith("EndIcon1 14x14 at (0, 0, 0) | EndIcon2 15x15 at (0, 0, 0)", Run("click EndIcon1"));
        Assert.Contains("OpenURL game4", log.ToString());
        MoreGamesForEnd.number = 1;
        Load(2);
        Assert.EndsWith("EndIcon1 11x11 at (0, 0, 0) | EndIcon2 12x12 at (0, 0, 0)", Run("wait 0"));
    }

    [Fact]
    public void PromoIconsHideWithoutTheirSettingOrOnceAdsAreRemoved()
    {
        Promos();
        foreach (int removeAds in new[] { 0, 1 })
        {
            // Round 0 turns the custom popup setting off, and round 1 turns it on but marks ads as
            // removed; in both, no promo icon shows in the menu or in gameplay.
            PlayerPrefs.SetString("CanshowCustomPopup", removeAds == 0 ? "NO" : "YES");
            PlayerPrefs.SetInt("RemoveAds", removeAds);
            Load(1);
            Assert.DoesNotContain("MoreGames", Run("wait 0"));
            Load(2);
            Assert.DoesNotContain("EndIcon", Run("wait 0"));
        }
    }

    [Fact]
    public void DataSurvivesSceneLoads()
    {
        Load(0);
        Load(2);
        // Data, made by the splash, is still first after the GamePlay load, while SceneSwitch is
        // gone.
        Assert.StartsWith("Data | AdsInit | GamePlay", Run("wait 0"));
    }

    [Fact]
    public void AnUnknownButtonNameDoesNothing()
    {
        Load(1);
        string menu = Run("wait 0");
        // BtnClick matches names exactly, so the lowercase name changes nothing; wait 0 compares
        // the two views with no frame between them.
        Find("MainMenu").GetComponent<MainMenu_FPS>().BtnClick("btnplay");
        Assert.Equal(menu, Run("wait 0"));
    }
}
