// Stand-in for UnityEngine.Advertisements (Unity Ads): a rewarded ad is always ready and finishes when shown.
using System;
using System.Collections.Generic;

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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The placement of each ad shown, in order.
        public static readonly List<string> shownPlacements = new List<string>();

        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            shownPlacements.Add(placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
