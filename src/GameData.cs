/*
 * Reads and writes the coins, the volume and the purchased item ids under fixed PlayerPrefs keys,
 * reached through one static instance; unset coins read 0 and unset volume reads 1.
 */
using System;
using UnityEngine;

/// <summary>
/// The player's saved progress and settings, kept in PlayerPrefs.
/// </summary>
public class GameData
{
    public static GameData Instance = new GameData();

    public int GetCoins()
    {
        return PlayerPrefs.GetInt("Coins");
    }

    public void SetCoins(int coins)
    {
        PlayerPrefs.SetInt("Coins", coins);
    }

    public float GetVolum()
    {
        return PlayerPrefs.GetFloat("Volum", 1);
    }

    public void SetVolum(float volum)
    {
        PlayerPrefs.SetFloat("Volum", volum);
    }

    public void SetPurchasedItemList(int[] items)
    {
        PlayerPrefs.SetString("PurchasedItems", string.Join(",", items));
    }

    public int[] GetPurchasedItemList()
    {
        string items = PlayerPrefs.GetString("PurchasedItems");
        // Ids are stored comma-joined, so [0, 2] round-trips through "0,2"; an unset key gives an
        // empty array instead of parsing nothing.
        return items == string.Empty ? new int[0] : Array.ConvertAll(items.Split(','), int.Parse);
    }
}
