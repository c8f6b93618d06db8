// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is ready once the service is
// initialized; showing one prints a line, and the video stays open until the host ends it with
// a result, which goes to the caller's ShowOptions.resultCallback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        static ShowOptions showing;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show(string zoneId = null, ShowOptions options = null)
        {
            Console.WriteLine("[ad] video");
            showing = options ?? new ShowOptions();
        }

        // The host: the video on screen ends with this result; false when none is showing.
        public static bool End(ShowResult result)
        {
            var ended = showing;
            showing = null;
            ended?.resultCallback?.Invoke(result);
            return ended != null;
        }

        internal static void Reset() => (initialized, showing) = (false, null);
    }
}
