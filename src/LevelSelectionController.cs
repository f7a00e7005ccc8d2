/*
 * Drives the level picker. On start it reads the saved unlock count from PlayerPrefs and enables
 * that many level buttons, hiding their lock images. A button press stores the level number in
 * GlobalConstant and opens the mission briefing, which reads the number from there.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelectionController : MonoBehaviour {

    public Button[] levelButtons;
    public GameObject[] locksImg;
    int unlocklevel;
    public GameObject missionObjective;
    private int currentlevel;
    public GameObject weaponMenu;
    SoundManager soundmanager;

	// Use this for initialization
	void Start () {
        currentlevel = PlayerPrefs.GetInt("selectedlevel",1);
        unlocklevel = PlayerPrefs.GetInt("UnlockLevel", 1);
        UnlockLevel();
        Debug.Log("Current Level " + currentlevel+" &Unlock Level" + unlocklevel);


        soundmanager=FindObjectOfType<SoundManager>();


    }
    void UnlockLevel()
    {
        unlocklevel = PlayerPrefs.GetInt("UnlockLevel", 1);
        // Unlocks indices 0 to unlocklevel - 1: with the default of 1 only the first button
        // becomes interactable, and with 3 the buttons at 0, 1 and 2 do.
        for (int i = 0; i <= unlocklevel - 1; i++)
        {

            Debug.Log(unlocklevel + "& Current Level" + currentlevel);
            levelButtons[i].interactable = true;
            locksImg[i].SetActive(false);

        }
    }
    public void levelBtnClick(int levelnum)
    {
        missionObjective.SetActive(true);
        GlobalConstant.currentLevel = levelnum;

            GlobalConstant.selectedlevel = levelnum;
        
        soundmanager.btnClickSound();
    }
    public void BtnBack()
    {
        weaponMenu.SetActive(true);
        this.gameObject.SetActive(false);
        soundmanager.btnClickSound();
        AdsManager.Instance.hideBigBanner();
    }
}
