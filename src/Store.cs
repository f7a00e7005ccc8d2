/*
 * Resets the weapon store so only its first item shows, and shows the buy button only while id 0
 * is unpurchased.
 */
using System;
using UnityEngine;

public class Store : MonoBehaviour
{
    public GameObject buyButton;
    public GameObject[] items;

    public void ResetItem()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetActive(i == 0);
        }
        buyButton.SetActive(Array.IndexOf(GameData.Instance.GetPurchasedItemList(), 0) < 0);
    }
}
