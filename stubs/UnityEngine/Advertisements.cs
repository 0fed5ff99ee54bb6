// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so no ad is
// ever ready.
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
        public static bool IsReady() { return false; }

        // No ad plays: the outcome, failed, is reported the next frame.
        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (showOptions != null && showOptions.resultCallback != null)
                Host.Next_Frame(() => showOptions.resultCallback(ShowResult.Failed));
        }
    }
}
