// Stand-ins for the Unity Analytics and Unity Ads plug-ins: no service, one printed line for what they would do.
using System;

namespace UnityEngine.Cloud.Analytics
{
    public static class UnityAnalytics
    {
        public static void StartSDK(string projectId) => Console.WriteLine("Analytics " + projectId);
    }
}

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
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        public static bool allowPrecache;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static void Show(string zoneId, ShowOptions options)
        {
            Console.WriteLine("Ad shown");
            // Calls back at once, Finished after Initialize; Unity Ads reports only after the ad
            // closes.
            options.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
