/*
 * Serves the rewarded videos and the banner of one scene through the kept Admob object and Unity
 * Ads. Awake sets the static instance; Start asks Admob for its banner (once) and a rewarded video
 * and initialises Unity Ads. Each frame status_video_admob tells whether Admob's video is loaded,
 * status_video_unity whether Unity Ads' rewarded video is ready, and the banner is shown or hidden
 * to match banner_visivel. ShowVideoAdmob and ShowVideoUnityAds play a video; one watched to the
 * end adds reward coins to SaveLoadData once, saves and shows the coin effect (Particula). A closed
 * Admob video asks Admob for the next one.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;

    public string gameId = "1234567";
    public bool testMode = true;
    public string placementId = "rewardedVideo";
    public GameObject moeda_particula;

    public bool status_video_admob;
    public bool status_video_unity;
    public bool banner_visivel;
    public int reward;

    private bool exibindo_admob;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        if (Admob.instance.bannerView == null)
        {
            Admob.instance.RequestBanner();
        }
        if (Admob.instance.status_video != "Carregado")
        {
            Admob.instance.RequestRewardBasedVideo();
        }
        RewardBasedVideoAd.Instance.OnAdRewarded += HandleVideoAdmobRecompensa;
        RewardBasedVideoAd.Instance.OnAdClosed += HandleVideoAdmobFechado;

        Advertisement.Initialize(gameId, testMode);
    }

    void Update()
    {
        status_video_admob = Admob.instance.status_video == "Carregado";
        status_video_unity = Advertisement.IsReady(placementId);

        if (banner_visivel)
        {
            Admob.instance.bannerView.Show();
        }
        else
        {
            Admob.instance.bannerView.Hide();
        }
    }

    // The video object is shared by every scene's AdsManager, so a destroyed one lets go of it.
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleVideoAdmobRecompensa;
        RewardBasedVideoAd.Instance.OnAdClosed -= HandleVideoAdmobFechado;
    }

    public void ShowVideoAdmob()
    {
        exibindo_admob = true;
        Admob.instance.rewardBasedVideo.Show();
    }

    public void ShowVideoUnityAds()
    {
        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, new ShowOptions { resultCallback = HandleVideoUnityResultado });
        }
    }

    void HandleVideoAdmobRecompensa(object sender, Reward args)
    {
        if (exibindo_admob)
        {
            exibindo_admob = false;
            Recompensa();
        }
    }

    void HandleVideoAdmobFechado(object sender, EventArgs args)
    {
        exibindo_admob = false;
        Admob.instance.RequestRewardBasedVideo();
    }

    void HandleVideoUnityResultado(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Recompensa();
        }
    }

    void Recompensa()
    {
        SaveLoadData.instance.coins += reward;
        SaveLoadData.instance.Save();
        Particula();
    }

    public void Particula()
    {
        Instantiate(moeda_particula, transform.position, Quaternion.identity);
    }
}
