// Stand-in for Google Mobile Ads (an ad service, not rebuilt): ads load, show and hide with one
// printed line each.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        internal readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        internal string Describe()
        {
            return extras.ContainsKey("npa") ? " (non-personalised)" : "";
        }

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: interstitial loaded" + request.Describe());
        }

        public void Show()
        {
            Debug.Log("Ads: interstitial shown");
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: banner loaded" + request.Describe());
        }

        public void Show()
        {
            Debug.Log("Ads: banner shown");
        }

        public void Hide()
        {
            Debug.Log("Ads: banner hidden");
        }
    }
}
