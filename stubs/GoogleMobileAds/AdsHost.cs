/*
 * Stand-in for Google Mobile Ads: its host-only controls (not part of the SDK's API) and the state behind it,
 * cleared by Host.Reset(). Load results queued here are delivered on a later frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class AdsHost
    {
        // Whether a shown rewarded video is watched to the end (and so rewards); false: the viewer closes it early.
        public static bool CompleteVideos = true;
        // Whether interstitial and rewarded video loads fail, as they do offline.
        public static bool FailLoads;

        internal static RewardBasedVideoAd rewardBasedVideo;
        static readonly List<KeyValuePair<int, Action>> pending = new List<KeyValuePair<int, Action>>();

        static AdsHost()
        {
            Host.Frame += Deliver;
            Host.Resetting += Reset;
        }

        internal static void Later(Action deliver)
        {
            pending.Add(new KeyValuePair<int, Action>(Time.frameCount, deliver));
        }

        static void Deliver()
        {
            var due = pending.FindAll(entry => entry.Key < Time.frameCount);
            pending.RemoveAll(entry => entry.Key < Time.frameCount);
            foreach (var entry in due)
            {
                entry.Value();
            }
        }

        static void Reset()
        {
            CompleteVideos = true;
            FailLoads = false;
            rewardBasedVideo = null;
            pending.Clear();
        }
    }
}
