/*
 * Singleton for session start: the first instance is kept in instance and duplicates destroy their
 * GameObject. Only ActionShowInter does work, asking AdsManager to show an interstitial ad.
 */
using DG.Tweening;
using Firebase;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using TMPro;
using UnityEngine;

public class InitGame : MonoBehaviour
{
    public bool isNewSession;

    public static InitGame instance { get; private set; }

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Start()
    {
    }

    public void InterShow()
    {
    }

    private void InterAdsShowStartGame()
    {
    }

    private void ActionShowInter()
    {
        AdsManager._instance.ShowInterAds();
    }

    private void OnApplicationQuit()
    {
    }
}
