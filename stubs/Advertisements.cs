// Stand-in for Unity Ads, an ad service that is not to be had here: only the members that
// UnityAdsController calls. A placement is ready once Initialize has run, unless marked not ready.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static string gameId;
        public static HashSet<string> notReady = new HashSet<string>();
        public static ShowResult outcome = ShowResult.Finished; // how the viewer ends the video
        public static string shown; // the last placement shown

        public static void Initialize(string gameId) => Advertisement.gameId = gameId;

        public static bool IsReady(string placementId) => gameId != null && !notReady.Contains(placementId);

        public static void Show(string placementId, ShowOptions options)
        {
            shown = placementId;
            Debug.Log("Unity Ads shows " + placementId);
            options.resultCallback?.Invoke(outcome);
        }
    }
}
