/*
 * Shows the briefing for the chosen level. Every frame it copies the kill target and bomb count of
 * the objective entry for GlobalConstant.selectedlevel into two labels. Its Go button starts
 * loading the GamePlay scene asynchronously while showing a loading screen and an interstitial ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MissionObjective : MonoBehaviour
{

    public Text missionText;
    public Text PlantBombText;
    public GameObject levelMenu;

    SoundManager soundmanager;
    public GameObject loadingScreen;

    /// <summary>
    /// Marked Serializable so the per-level objective array can be edited in the Inspector.
    /// </summary>
    [System.Serializable]
    public class missionObjectiveDetail
    {
        
        public int TotalKill;
        public int plantBomb;
        
    }
    public missionObjectiveDetail[] objective;

    void OnEnable()
    {
        print(GlobalConstant.selectedlevel + "Level");
        soundmanager=FindObjectOfType<SoundManager>();

    }

    // Update is called once per frame
    public void Update()
    {
        // Levels are numbered from 1, so level n's objective is at index n - 1.
        missionText.text = objective[GlobalConstant.selectedlevel - 1].TotalKill + string.Empty;
        PlantBombText.text = objective[GlobalConstant.selectedlevel - 1].plantBomb+string.Empty;
        
    }
    public void BtnGO()
    {
        Application.LoadLevelAsync("GamePlay");
        soundmanager.btnGOSound();
        loadingScreen.SetActive(true);
        AdsManager.Instance.ShowInterstitail();

    }
    public void BtnBack()
    {
        levelMenu.SetActive(true);
        this.gameObject.SetActive(false);
        soundmanager.btnClickSound();
    }
}
