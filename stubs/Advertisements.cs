// Stand-in for Unity Ads (UnityEngine.Advertisements). Not the service: no ad is played; each view
// reports the result set here at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>What each view reports: Finished, unless a test sets Skipped or Failed.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() => true;

        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback?.Invoke(result);
    }
}
