/*
 * Shows a draggable promotional icon under the same PlayerPrefs checks as the end-screen version,
 * cycling through icons 1 to 6 every 15 seconds. On each enable and each timer expiry, ChangeIcon
 * advances the shared static index and starts a download of "Image<n>Url". A click opens
 * "Game<n>Url" for whichever icon is current at that moment. The Button is disabled from drag
 * start to drag end, so it ignores clicks during a drag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class MoreGamesForMenu : MonoBehaviour
{
    static int currentIcon = 0;
    private float timer;
    private float changeIconTimer = 15;

    private Image render;

    private bool same;

    private WWW www;
    private Sprite icon;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();

    // Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        render = this.GetComponent<Image>();
        ChangeIcon();
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        if (timer >= changeIconTimer)
        {
            timer = 0;
            ChangeIcon();
        }
    }

    public void Drag()
    {
        transform.position = Utility.touchPosition();
    }

    public void Cross()
    {
        this.gameObject.SetActive(false);
    }

    void ChangeIcon()
    {
        same = false;
        // Values run 1, 2, … 6 and then back to 1, and the first call moves from 0 to 1. Because
        // the index is static, it carries over between instances and between enables.
        if (currentIcon < 6)
        {
            currentIcon++;
        }
        else
        {
            currentIcon = 1;
        }
        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + currentIcon + "Url")));
        }
        else
        {
            Debug.Log("Get Image 7");
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image7Url")));
        }
    }

    public void ImageClicked()
    {
        Debug.Log("Image Clicked");
        if (!same)
        {
            Application.OpenURL(PlayerPrefs.GetString("Game" + currentIcon + "Url"));
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }
    }

    public void BeginDrag()
    {
        Debug.Log("Drag Down");
        gameObject.GetComponent<Button>().enabled = false;
    }

    public void EndDrag()
    {
        Debug.Log("Drag Up");
        gameObject.GetComponent<Button>().enabled = true;
    }

    IEnumerator downloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;

        www.LoadImageIntoTexture(texture);
        www.Dispose();
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;
        // Destroys the previous sprite and its texture once the new one is shown, so repeated
        // 15-second swaps do not keep every downloaded texture alive.
        if (icon != null)
        {
            Destroy(icon.texture);
            Destroy(icon);
        }
        icon = image;
    }

}
