// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an ad loads and shows at once, and closes at once; a rewarded ad calls its reward back.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class LoadAdError { }

    public class Reward { }

    public class RewardedAd
    {
        public static void Load(string adUnitId, AdRequest request, Action<RewardedAd, LoadAdError> adLoadCallback) =>
            adLoadCallback(new RewardedAd(), null);

        public void Show(Action<Reward> userRewardEarnedCallback) => userRewardEarnedCallback(new Reward());
    }

    public class InterstitialAd
    {
        public static void Load(string adUnitId, AdRequest request, Action<InterstitialAd, LoadAdError> adLoadCallback) =>
            adLoadCallback(new InterstitialAd(), null);

        /// <summary>Shows the ad, which the player closes at once.</summary>
        public void Show() { }
    }
}
