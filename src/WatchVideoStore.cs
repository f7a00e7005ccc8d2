using UnityEngine;

/// <summary>
/// The free coins offers; each rewarded video adds its offer's coins.
/// </summary>
public class WatchVideoStore : MonoBehaviour
{
    public int[] rewardCoins = new int[4];

    public void Watch1Success()
    {
        Data.CoinsAddition(rewardCoins[0]);
    }

    public void Watch2Success()
    {
        Data.CoinsAddition(rewardCoins[1]);
    }

    public void Watch3Success()
    {
        Data.CoinsAddition(rewardCoins[2]);
    }

    public void Watch4Success()
    {
        Data.CoinsAddition(rewardCoins[3]);
    }
}
