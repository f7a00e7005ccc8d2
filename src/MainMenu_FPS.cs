/*
 * Runs the main menu. One string-keyed handler, BtnClick, switches panels, plays the click sound
 * and shows or hides the big banner ad for each button. The settings slider is the volume source:
 * it is filled from GameData on start and whenever settings open, applied to AudioListener.volume
 * every frame, and saved back to GameData only when the back button is pressed. Play hides the
 * first menu and shows the loading screen. After four real-time seconds it swaps the loading
 * screen for the weapon panel and resets the store's items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu_FPS : MonoBehaviour {
    public GameObject weaponPannel;

    public GameObject settingPannel;
    public GameObject firstMenu;
    public GameObject watchVideoPannel;
    public GameObject quitPannel;
    public Store store;
    public GameObject LoadingScreen;
    public Slider soundSlider;
    SoundManager soundManager;
    public AdsManager adsManager;

    void Start () {
        AdsManager.Instance.showBigBanner();

        soundSlider.value = GameData.Instance.GetVolum();

        soundManager = FindObjectOfType<SoundManager>();
        // Stops the device screen from dimming while idle.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        print(soundSlider.value);
	}
    /// <summary>
    /// The name argument must match one of the case labels exactly; any other string falls through
    /// the switch and does nothing.
    /// </summary>
    public void BtnClick(string name)
    {
        switch (name)
        {
            case "btnPlay":
                firstMenu.SetActive(false);
                StartCoroutine(ShowLoadingScreen());
                LoadingScreen.SetActive(true);
                soundManager.btnClickSound();
                AdsManager.Instance.hideBigBanner();
                break;
            case "btnSetting":
                firstMenu.SetActive(false);
                settingPannel.SetActive(true);
                soundSlider.value = GameData.Instance.GetVolum();
                soundManager.btnClickSound();
                AdsManager.Instance.hideBigBanner();

                break;
            case "btnRateUs":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.worldwar.shooting.survival.attack");
                soundManager.btnClickSound();
                break;
            case "btnMore":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Team");
                soundManager.btnClickSound();
                break;
            case "btnFreeCoins":
                firstMenu.SetActive(false);
                watchVideoPannel.SetActive(true);
                soundManager.btnClickSound();
                break;
            case "btnQuit":
                firstMenu.SetActive(false);
                quitPannel.SetActive(true);
                soundManager.btnClickSound();
                break;
            case "btnNo":
                firstMenu.SetActive(true);
                quitPannel.SetActive(false);
                soundManager.btnClickSound();
                break;
            case "btnYes":
                Application.Quit();
                soundManager.btnClickSound();
                break;
            case "btnBackMenu":
                settingPannel.SetActive(false);
                weaponPannel.SetActive(false);
                firstMenu.SetActive(true);
                GameData.Instance.SetVolum(soundSlider.value);
                soundManager.btnClickSound();
                AdsManager.Instance.showBigBanner();


                break;
            case "btnRemoveAds":
                soundManager.btnClickSound();
                break;

        }

    }
    void Update()
    {
        // Because the listener volume follows the slider each frame, moving the slider changes the
        // sound at once, even before btnBackMenu saves the value.
        AudioListener.volume = soundSlider.value;
    }
    IEnumerator ShowLoadingScreen()
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so the delay still ends when the time
        // scale is zero.
        yield return new WaitForSecondsRealtime(4);
        LoadingScreen.SetActive(false);
        weaponPannel.SetActive(true);
        store.ResetItem();
    }
}
