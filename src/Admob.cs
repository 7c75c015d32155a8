/*
 * Keeps one ad service alive across scenes and loads banner, interstitial and rewarded video ads
 * through Google Mobile Ads. Request methods start a load, and the SDK callbacks write progress
 * into status_inter and status_video, which other code can read to decide whether an ad is ready.
 * Failed interstitial and video loads request again after a pause.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;


public class Admob : MonoBehaviour
{
	/// <summary>
	/// Set by the first Awake; any later copy destroys its own GameObject.
	/// </summary>
	public static Admob instance;

	public BannerView bannerView;
	public InterstitialAd interstitial;
	public RewardBasedVideoAd rewardBasedVideo;

	public string status_inter;
	public string status_video;

	string adUnitId = "YOUR_BANNER_AD_UNIT_ID"; //Banner

	string adUnitIdinterstitial = "YOUR_INTERSTITIAL_AD_UNIT_ID"; //Intersticial
	string adUnitIdVideo = "YOUR_REWARDED_VIDEO_AD_UNIT_ID"; //Video Reward


	//Singleton
	void Awake()
	{
		if (Admob.instance == null) 
		{
			Admob.instance = this;
			// Keeps the ad objects and their status fields alive when scenes change.
			DontDestroyOnLoad (this.gameObject);
		}
		else 
		{
			Destroy (this.gameObject);
			return;
		}


		SceneManager.sceneLoaded += Carrega;
	}
	 

	void Carrega(Scene cena, LoadSceneMode modo)
	{
	}

	//fim do singleton

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public  void RequestBanner()
	{
		// Standard-size banner at the top of the screen; each call creates a new BannerView and
		// replaces the reference.
		bannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.Top);

		AdRequest request = new AdRequest.Builder().Build();

		bannerView.LoadAd (request);

		bannerView.OnAdLoaded += this.HandleOnAdLoaded;
		bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;

	} 


	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
		Debug.Log ("banner");
		// Showing and then hiding leaves the loaded banner hidden, so other code must call Show to
		// display it.
		bannerView.Show ();
		bannerView.Hide ();
	}

	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	} 

	public void RequestInterstitial ()
	{
		// Marks the request as pending until a load or failure callback overwrites it.
		status_inter = "RequestInterstitial";
		interstitial = new InterstitialAd (adUnitIdinterstitial);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.OnAdFailedToLoad += this.HandleOnAdIntersFailedToLoad;
		interstitial.OnAdLoaded += this.HandleOnAdInterLoaded;
		interstitial.LoadAd (request);

	} 

	public void HandleOnAdIntersFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		this.status_inter = "Falha ao carregar";
		// Lets the failed InterstitialAd go and retries after a pause with a fresh one, which sets
		// status_inter back to RequestInterstitial.
		interstitial.Destroy ();
		Invoke ("RequestInterstitial", 30f);
	}

	public void HandleOnAdInterLoaded(object sender, EventArgs args)
	{
		// Tells status readers that the interstitial is ready to show.
		this.status_inter = "Carregado";
	}

	public void RequestRewardBasedVideo()
	{
		this.status_video = "Carregando_Video";

		// RewardBasedVideoAd.Instance is the SDK's shared object, so every call loads on the same
		// instance; each handler is taken off before it is added, so it stays subscribed once.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		AdRequest request = new AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd (request, adUnitIdVideo);

		rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
		rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
		rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
		rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
		rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
		rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
		rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
		rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

	}

	/// <summary>
	/// Each video event overwrites status_video with its own value, so the field holds only the
	/// most recent event.
	/// </summary>
	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		this.status_video = "Carregado";
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		this.status_video = "Falha ao carregar";
		// Retries after a pause, which sets status_video back to Carregando_Video.
		Invoke ("RequestRewardBasedVideo", 30f);
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		this.status_video = "Aberto";
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		this.status_video = "Iniciou";
	}

	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		// Only the status changes here; the amount and type in the Reward args are not read.
		this.status_video = "Rewarded";
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		this.status_video = "Closed";
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		this.status_video = "Left";
	}

}
