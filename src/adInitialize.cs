/*
 * Sets up the banner, big banner, interstitial, Unity and three native ad units through AdsManager
 * once per app run, using IDs, sizes and positions from the Inspector. Awake runs the setup and
 * Start then hides the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour
{
	[SerializeField]
	string BannerId;
	[SerializeField]
	string BigBannerId;
    [SerializeField]
    string InterstitialId;
	[SerializeField]
    string unityid;
    [SerializeField]
    string admobRewardedVideo;
    /// <summary>
    /// Static, so it keeps its value across scene reloads and later instances of this component
    /// skip setup.
    /// </summary>
    public static bool initializeOnce = true;

	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;

	public AdPosition smallNativePosition;
	public AdPosition mediumNativePosition;
	public AdPosition largeNativePosition;

    [SerializeField]
    float loadingtime = 6f;

	/// <summary>
	/// Each size pair is passed to AdsManager as width first, then height.
	/// </summary>
	public int smallheight = 80, smallwidth = 280;
	public int mediumheight = 132 , mediumwidth = 280;
	public int largeheight = 250 , largewidth = 280;
	
	void Awake()
	{
		// Undoes a timeScale of 0 that an earlier scene may have left.
		Time.timeScale = 1;
        if (initializeOnce == true)
        {
			initializeOnce = false;
			AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
			AdsManager.Instance.initAdmobBanner1(BigBannerId);
			AdsManager.Instance.initAdmobInterstitial(InterstitialId);
			AdsManager.Instance.InitUnityadd(unityid);
			AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);

		}
		
    }

	void Start()
	{
		// Runs on every instance, even when setup was skipped, so the banner starts hidden in each
		// scene.
		AdsManager.Instance.hideBanner();
	}


   
}
