// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service here. Showing an ad prints its
// placement and reports it watched to the end.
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
        static bool initialized;

        public static bool isSupported => true;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady() => initialized;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.Out.WriteLine("Ad shown: " + placementId);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
