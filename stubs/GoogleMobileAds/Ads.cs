/*
 * Stand-in for Google Mobile Ads (GoogleMobileAds.Api): banner, interstitial and rewarded video ads. A load
 * succeeds (or, while the host sets AdsHost.FailLoads, an interstitial or video load fails) and its result arrives
 * on a later frame (Admob subscribes to the events after LoadAd); nothing is drawn. A loaded rewarded video,
 * when shown, plays through: opening, started, rewarded, closed.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            AdsHost.Later(() => OnAdLoaded?.Invoke(this, EventArgs.Empty));
        }

        // Nothing is drawn: showing and hiding change nothing the game can see.
        public void Show()
        {
        }

        public void Hide()
        {
        }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            AdsHost.Later(() =>
            {
                if (AdsHost.FailLoads)
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                else
                    OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        // Nothing is held for an ad here, so there is nothing to let go.
        public void Destroy()
        {
        }
    }

    public class RewardBasedVideoAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        internal RewardBasedVideoAd()
        {
        }

        // The SDK's one shared rewarded video object.
        public static RewardBasedVideoAd Instance
        {
            get
            {
                if (AdsHost.rewardBasedVideo == null)
                {
                    AdsHost.rewardBasedVideo = new RewardBasedVideoAd();
                }
                return AdsHost.rewardBasedVideo;
            }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            AdsHost.Later(() =>
            {
                if (AdsHost.FailLoads)
                {
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                    return;
                }
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        // Plays the loaded video through (rewarding only if it is watched to the end); afterwards none is loaded.
        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            if (AdsHost.CompleteVideos)
            {
                OnAdRewarded?.Invoke(this, new Reward());
            }
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
