/*
 * Plays Unity Ads video placements. Awake initializes the SDK and publishes the instance, the two
 * show methods play the "video" or "rewardedVideo" placement only when it reports ready, and
 * result callbacks log the outcome.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsController : MonoBehaviour {
 
    public static UnityAdsController instance;

    void Awake () {
        instance = this;

        Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
    }
    
	public void ShowInterstitial () {
        // When the placement is not ready, the call does nothing and no callback fires.
        if (Advertisement.IsReady("video"))
        {
            ShowOptions so = new ShowOptions();
            so.resultCallback = HandleShowResultInterstitial;
            Advertisement.Show("video", so);
        }
    }

    public void ShowRewardedVideo () {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions so = new ShowOptions();
            so.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", so);
        }
    }

    /// <summary>
    /// Only a Finished result grants a reward, by calling onAdRewardedDelegate on the first
    /// FyberController found in the scene; skipped or failed views only log.
    /// </summary>
    void HandleShowResult (ShowResult result) {
        if (result == ShowResult.Finished) {
            Debug.Log ("Video completed - Offer a reward to the player");
            FindObjectOfType<FyberController>().onAdRewardedDelegate();
        } else if (result == ShowResult.Skipped) {
            Debug.LogWarning ("Video was skipped - Do NOT reward the player");

        } else if (result == ShowResult.Failed) {
            Debug.LogError ("Video failed to show");
        }
    }

    /// <summary>
    /// Same logging as the rewarded handler, but no result grants anything.
    /// </summary>
    void HandleShowResultInterstitial (ShowResult result) {
        if (result == ShowResult.Finished) {
            Debug.Log ("Video completed - Offer a reward to the player");
        } else if (result == ShowResult.Skipped) {
            Debug.LogWarning ("Video was skipped - Do NOT reward the player");

        } else if (result == ShowResult.Failed) {
            Debug.LogError ("Video failed to show");
        }
    }

    /// <summary>
    /// Lets callers check availability before offering a rewarded video.
    /// </summary>
    public bool HasRewardedVideo()
    {
        if (Advertisement.IsReady("rewardedVideo"))
            return true;

        return false;
    }
}
