// The host's part: the game's three scenes, built as its scene files would hold them (no art; the
// sounds are placeholder clips).
using System;
using System.Collections.Generic;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // The order sets the build index LoadScene uses (0 Splash, 1 Menu, 2 GamePlay), and the
        // names are what LoadLevelAsync looks up.
        Engine.scenes = new List<(string, Action)> { ("Splash", Splash), ("Menu", Menu), ("GamePlay", GamePlay) };
    }

    /// <summary>
    /// The object joins the engine's list on construction, so creation order is the order views
    /// list; SetActive's refresh is skipped while a scene builds, so Awake and OnEnable wait until
    /// the whole scene exists.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent?.transform);
        g.SetActive(active);
        return g;
    }

    static Button MakeButton(string name, GameObject parent, Action click)
    {
        var button = Make(name, parent).AddComponent<Button>();
        button.onClick.AddListener(click);
        return button;
    }

    static void Splash()
    {
        Make("Data").AddComponent<Data>();
        Make("SceneSwitch").AddComponent<SceneSwitch>();
    }

    static void AdsInit()
    {
        var ads = Make("AdsInit").AddComponent<adInitialize>();
        foreach (var (field, id) in new[] { ("BannerId", "banner-unit"), ("BigBannerId", "big-banner-unit"), ("InterstitialId", "interstitial-unit"), ("unityid", "unity-game"), ("admobRewardedVideo", "rewarded-unit") })
        {
            // These fields are non-public, so they are set by reflection; a misspelt name makes
            // GetField return null and SetValue throw out of the scene build.
            typeof(adInitialize).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ads, id);
        }
        ads.smallNativeID = "small-native-unit";
        ads.mediumNativeID = "medium-native-unit";
        ads.largeNativeID = "large-native-unit";
        ads.smallNativePosition = AdPosition.Bottom;
        ads.mediumNativePosition = AdPosition.Center;
        ads.largeNativePosition = AdPosition.Center;
    }

    static void Menu()
    {
        // Menu and GamePlay each build their own AdsInit, so every load of either scene makes a
        // new one.
        AdsInit();
        var ads = Make("Ads").AddComponent<AdsScript>();
        var sound = Make("SoundManager").AddComponent<SoundManager>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.btnClick = new AudioClip { name = "ButtonClick" };
        sound.btnGO = new AudioClip { name = "GO" };
        var menu = Make("MainMenu").AddComponent<MainMenu_FPS>();

        menu.firstMenu = Make("FirstMenu");
        foreach (var name in new[] { "btnPlay", "btnSetting", "btnRateUs", "btnMore", "btnFreeCoins", "btnQuit", "btnRemoveAds" })
        {
            // foreach gives each pass its own name variable, so each button reports its own name
            // to BtnClick.
            MakeButton(name, menu.firstMenu, () => menu.BtnClick(name));
        }

        // Every panel from here on starts inactive, leaving FirstMenu as the only menu panel shown
        // at load.
        menu.settingPannel = Make("SettingPanel", null, false);
        menu.soundSlider = Make("SoundSlider", menu.settingPannel).AddComponent<Slider>();
        MakeButton("btnBackMenu", menu.settingPannel, () => menu.BtnClick("btnBackMenu"));

        menu.weaponPannel = Make("WeaponPanel", null, false);
        // The store sits on the weapon panel itself, and only Item1 starts active.
        menu.store = menu.weaponPannel.AddComponent<Store>();
        menu.store.buyButton = Make("BuyButton", menu.weaponPannel);
        menu.store.items = new[] { Make("Item1", menu.weaponPannel), Make("Item2", menu.weaponPannel, false), Make("Item3", menu.weaponPannel, false) };
        var levelMenu = Make("LevelMenu", null, false);
        // This lambda, not the menu script, opens the levels by swapping the weapon panel for the
        // level menu.
        MakeButton("btnLevels", menu.weaponPannel, () => { levelMenu.SetActive(true); menu.weaponPannel.SetActive(false); });
        MakeButton("btnWeaponBack", menu.weaponPannel, () => menu.BtnClick("btnBackMenu"));

        var levels = levelMenu.AddComponent<LevelSelectionController>();
        levels.weaponMenu = menu.weaponPannel;
        levels.levelButtons = new Button[5];
        levels.locksImg = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The for variable i is shared by every pass, so each lambda takes its own copy;
            // capturing i would make every button pass 6, its value after the loop plus one.
            int level = i + 1;
            levels.levelButtons[i] = MakeButton("Level" + level, levelMenu, () => levels.levelBtnClick(level));
            // Every level button starts locked and is listed with locked until the game opens it.
            levels.levelButtons[i].interactable = false;
            // Each lock is a child of its button, so it is listed right after it and hides along
            // with it.
            levels.locksImg[i] = Make("Lock" + level, levels.levelButtons[i].gameObject);
        }
        MakeButton("btnLevelBack", levelMenu, levels.BtnBack);

        var mission = Make("MissionObjective", null, false).AddComponent<MissionObjective>();
        levels.missionObjective = mission.gameObject;
        mission.levelMenu = levelMenu;
        mission.missionText = Make("MissionText", mission.gameObject).AddComponent<Text>();
        mission.PlantBombText = Make("PlantBombText", mission.gameObject).AddComponent<Text>();
        mission.objective = new MissionObjective.missionObjectiveDetail[5];
        for (int i = 0; i < 5; i++)
        {
            // Level n asks for 5n kills and n bomb plants; level 3, for instance, asks for 15 and
            // 3.
            mission.objective[i] = new MissionObjective.missionObjectiveDetail { TotalKill = 5 * (i + 1), plantBomb = i + 1 };
        }
        MakeButton("btnGO", mission.gameObject, mission.BtnGO);
        MakeButton("btnMissionBack", mission.gameObject, mission.BtnBack);
        // One LoadingScreen object is shared by the main menu and the mission briefing.
        menu.LoadingScreen = mission.loadingScreen = Make("LoadingScreen", null, false);

        menu.watchVideoPannel = Make("WatchVideoPanel", null, false);
        // Offers 1 to 4 pay 50, 100, 150 and 200 coins.
        menu.watchVideoPannel.AddComponent<WatchVideoStore>().rewardCoins = new[] { 50, 100, 150, 200 };
        // The watch button asks for the unity ad, which the ad layer rewards at once once that
        // unit is set up.
        MakeButton("btnWatch", menu.watchVideoPannel, () => ads.ShowAds("unity"));
        MakeButton("btnVideoBack", menu.watchVideoPannel, () => { menu.firstMenu.SetActive(true); menu.watchVideoPannel.SetActive(false); });

        menu.quitPannel = Make("QuitPanel", null, false);
        MakeButton("btnYes", menu.quitPannel, () => menu.BtnClick("btnYes"));
        MakeButton("btnNo", menu.quitPannel, () => menu.BtnClick("btnNo"));

        // The icon, its click target and its close button share one promo object, the close button
        // as its child.
        var promo = Make("MoreGames").AddComponent<MoreGamesForMenu>();
        promo.gameObject.AddComponent<Image>();
        promo.gameObject.AddComponent<Button>().onClick.AddListener(promo.ImageClicked);
        MakeButton("btnCross", promo.gameObject, promo.Cross);
    }

    static void GamePlay()
    {
        AdsInit();
        var gamePlay = Make("GamePlay").AddComponent<GamePlay>();
        // Both recovery panels start hidden under the GamePlay object.
        gamePlay.recoverHealthPannel = Make("RecoverHealthPanel", gamePlay.gameObject, false);
        gamePlay.recoverGarnadePannel = Make("RecoverGarnadePanel", gamePlay.gameObject, false);
        Make("Player").AddComponent<FPSPlayer>();
        for (int i = 1; i <= 2; i++)
        {
            // The two end icons take item numbers 1 and 2, in that creation order.
            var promo = Make("EndIcon" + i).AddComponent<MoreGamesForEnd>();
            promo.itemNumber = i;
            promo.gameObject.AddComponent<Image>();
            promo.gameObject.AddComponent<Button>().onClick.AddListener(promo.ImageClicked);
        }
    }
}
