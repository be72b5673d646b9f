// Stand-in for Unity Ads (UnityEngine.Advertisements), as the network's test mode: always ready,
// shows nothing and reports a finished view through resultCallback on the next frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
        public string gamerSid { get; set; }
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }
        public static bool isShowing => false;
        public static bool testMode { get; private set; }
        public static void Initialize(string gameId) => Initialize(gameId, true);
        public static void Initialize(string gameId, bool testMode)
        {
            Debug.Log("[Unity Ads] Initialize " + gameId);
            isInitialized = true;
            Advertisement.testMode = testMode;
        }
        /// <summary>
        /// Always true in this stub; Unity Ads answers false until an ad has loaded.
        /// </summary>
        public static bool IsReady() => true;
        public static bool IsReady(string placementId) => true;
        public static void Show() => Show(null, null);
        public static void Show(string placementId) => Show(placementId, null);
        public static void Show(ShowOptions showOptions) => Show(null, showOptions);
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("[Unity Ads] Show " + (placementId ?? "(default)"));
            // Always Finished in this stub, even with no placement; Unity Ads can also report
            // Skipped or Failed.
            if (showOptions?.resultCallback != null) Engine.Post(() => showOptions.resultCallback(ShowResult.Finished));
        }
    }
}
