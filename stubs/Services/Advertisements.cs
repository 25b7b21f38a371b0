// Stand-in for UnityEngine.Advertisements (Unity Ads): a rewarded ad is always ready and finishes when shown.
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
