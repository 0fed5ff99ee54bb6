// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so no ad is
// ever ready unless a test's own call makes one ready (Host.Ad_Make_Ready).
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
        internal static bool ready;
        internal static ShowResult result = ShowResult.Finished;

        public static bool IsReady() { return ready; }

        // The ad "plays" until the next frame, then reports the outcome once; it is used up.
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult outcome = ready ? result : ShowResult.Failed;
            ready = false;
            if (showOptions != null && showOptions.resultCallback != null)
                Host.Next_Frame(() => showOptions.resultCallback(outcome));
        }
    }
}
