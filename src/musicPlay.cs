using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// The menu music object; it creates and loads the banner that the menu and the races show and
/// hide through the static bannerView.
/// </summary>
public class musicPlay : MonoBehaviour
{
    public static BannerView bannerView;

    void Start()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Same consent rule as the interstitial: "npa" asks for non-personalised ads.
        if (PlayerPrefs.GetInt("gdpr", 0) == 0)
        {
            AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")
                .AddTestDevice("YOUR_TEST_DEVICE_ID")
                .Build();
            bannerView.LoadAd(request);
        }
        else
        {
            AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")
                .AddExtra("npa", "1").AddTestDevice("YOUR_TEST_DEVICE_ID")
                .Build();
            bannerView.LoadAd(request);
        }
    }
}
