using UnityEngine;

public class AdsScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   public void ShowAds(string adname)

   {
       // Names must match exactly, spelling included; any other name falls through doing nothing.
       switch (adname)
       {
           case "banner":
           AdsManager.Instance.showBanner();
           break;
           case "interstial":
           AdsManager.Instance.ShowInterstitail();
           break;
           case "unity":
           AdsManager.Instance.ShowUnityadd();
           break;
       }
   }
}
