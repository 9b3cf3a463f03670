using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows interstitial and rewarded ads through the Google Mobile Ads SDK.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager _instance;

    [SerializeField] private string interstitialAdUnitId;
    [SerializeField] private string rewardedAdUnitId;

    private void Awake()
    {
        _instance = this;
    }

    public void ShowInterAds()
    {
        InterstitialAd.Load(interstitialAdUnitId, new AdRequest(), (ad, error) =>
        {
            if (error == null)
                ad.Show();
        });
    }

    /// <summary>
    /// Calls onReward once the player has earned the rewarded ad's reward.
    /// </summary>
    public void ShowRewarded(Action onReward)
    {
        RewardedAd.Load(rewardedAdUnitId, new AdRequest(), (ad, error) =>
        {
            if (error == null)
                ad.Show(reward => onReward());
        });
    }
}
