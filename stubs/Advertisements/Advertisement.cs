// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is ready once the service is
// initialized; showing one prints a line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Console.WriteLine("[ad] video");

        internal static void Reset() => initialized = false;
    }
}
