/*
 * Stand-in for Unity Ads (UnityEngine.Advertisements): after Initialize, every placement is ready from the next
 * frame on; Show plays the video through and reports Finished, and the next video is ready a frame later.
 */
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId, bool testMode)
        {
            AdvertisementHost.initialized = true;
            AdvertisementHost.readyAfterFrame = Time.frameCount;
        }

        public static bool IsReady(string placementId)
        {
            return AdvertisementHost.initialized && Time.frameCount > AdvertisementHost.readyAfterFrame;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            if (!IsReady(placementId))
            {
                options?.resultCallback?.Invoke(ShowResult.Failed);
                return;
            }
            AdvertisementHost.readyAfterFrame = Time.frameCount;
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }

    // The state behind the Unity Ads stand-in (not part of its API), cleared by Host.Reset().
    internal static class AdvertisementHost
    {
        internal static bool initialized;
        internal static int readyAfterFrame;

        static AdvertisementHost()
        {
            Host.Resetting += Reset;
        }

        static void Reset()
        {
            initialized = false;
        }
    }
}
