/*
 * Static handlers that apply purchase and rewarded-ad results: adding coins, unlocking items,
 * storing an ad-removal flag, and granting the reward picked by GlobalConstant.watchVideo. The
 * component itself only keeps its GameObject alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Data : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Six item indices, 0 through 5, saved as the purchased list when everything is unlocked.
    /// </summary>
    public static int[] unlockAllItem = { 0, 1, 2, 3, 4, 5 };

    public static void CoinsAddition(int coins)
    {
        Debug.Log(coins + " Coins Added");
        GameData.Instance.SetCoins(GameData.Instance.GetCoins() + coins);
    }
    public static void UnlockAllPurchased()
    {
        // Unlocking everything also sets the ad-removal flag, so one purchase grants both.
        RemoveAdsPurchased();
        Debug.Log("Unlock All Purchased");
        GameData.Instance.SetPurchasedItemList(unlockAllItem);

        FindObjectOfType<Store>().buyButton.SetActive(false);
    }

    public static void RemoveAdsPurchased()
    {
        // Stored as 1 under RemoveAds; Save writes it to disk now rather than at application exit.
        PlayerPrefs.SetInt("RemoveAds", 1);
        PlayerPrefs.Save();
        Debug.Log("Remove Ads Purchased");
    }

    public static void RewardedAdWatched()
    {
        Debug.Log("Reward Received");
        WatchVideoStore watchVideoStore = FindObjectOfType<WatchVideoStore>();
        GamePlay gamePlay = FindObjectOfType<GamePlay>();
        // Values outside 1 to 6 grant nothing; cases 1 to 4 need a WatchVideoStore and cases 5 and
        // 6 a GamePlay in the scene.
        switch (GlobalConstant.watchVideo)
        {
            case 1:
                watchVideoStore.Watch1Success();
                break;
            case 2:
                watchVideoStore.Watch2Success();
                break;
            case 3:
                watchVideoStore.Watch3Success();
                break;
            case 4:
                watchVideoStore.Watch4Success();
                break;
            case 5:
                FPSPlayer player = FindObjectOfType<FPSPlayer>();
                player.hitPoints += 50;
                gamePlay.recoverHealthPannel.SetActive(false);
                // Restores normal speed after the panel closes, e.g. from a paused timeScale of 0.
                Time.timeScale = 1f;
                break;
            case 6:
                GlobalConstant.numOfGarnadUsed -= 3;
                gamePlay.recoverGarnadePannel.SetActive(false);
                Time.timeScale = 1f;
                break;
        }
    }

    void Update()
    {

    }
}
