// Stand-in for the Unity Ads SDK, which can't be had here: only the members that AdManager calls.
// It shows nothing; a shown ad ends in Result, which reaches resultCallback at the next frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>
        /// Whether the network has an ad to give, and how a shown one ends; tests set them.
        /// </summary>
        public static bool Fill = true;
        public static ShowResult Result = ShowResult.Finished;

        private static bool s_Initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            s_Initialized = true;
        }

        public static bool IsReady()
        {
            return IsReady(null);
        }

        public static bool IsReady(string placementId)
        {
            return s_Initialized && Fill;
        }

        public static void Show(ShowOptions options)
        {
            Show(null, options);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = IsReady(placementId) ? Result : ShowResult.Failed;
            PlayerLoop.NextFrame(() => options.resultCallback?.Invoke(result));
        }
    }
}
