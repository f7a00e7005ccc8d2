/*
 * Shows a promotional icon only when the PlayerPrefs flag CanshowCustomPopup is "YES" and
 * RemoveAds is 0; otherwise the object disables itself in Awake. Each instance bumps a shared
 * static counter. In Start it uses that counter's parity to pick either its configured itemNumber
 * or itemNumber + 3. It then downloads the image whose URL is stored under "Image<n>Url", and a
 * click opens the matching "Game<n>Url".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class MoreGamesForEnd : MonoBehaviour
{
    public static int number = 0;
    public int itemNumber = 0;
    private int alternateItemNumber = 0;
    private int originalItemNumber = 0;
    private Image render;

    private bool same;

    private WWW www;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();

    // Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }
        // Disabling the object does not stop the rest of Awake, so a hidden instance still records
        // its numbers and counts toward number.
        originalItemNumber = itemNumber;
        alternateItemNumber = itemNumber + 3;
        // number counts Awake calls across all instances and is not reset here. With two instances
        // that both run Awake before either Start, number is 2 for both, so both take the
        // alternate item.
        number++;
    }

    // Use this for initialization
    void Start()
    {
        if (number % 2 == 0)
        {
            itemNumber = alternateItemNumber;
        }
        else
        {
            itemNumber = originalItemNumber;
        }
        render = this.GetComponent<Image>();
        ChangeIcon();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void ChangeIcon()
    {
        same = false;
        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + itemNumber + "Url")));
        }
        else
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));
        }
    }

    public void ImageClicked()
    {
        if (!same)
        {
            Application.OpenURL(PlayerPrefs.GetString("Game" + itemNumber + "Url"));
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }
    }

    IEnumerator downloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;

        www.LoadImageIntoTexture(texture);
        www.Dispose();
        // The sprite spans the whole downloaded texture with its pivot at the centre;
        // overrideSprite changes what the Image shows without touching its sprite field.
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;
    }

}
