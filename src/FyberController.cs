using UnityEngine;

public class FyberController : MonoBehaviour {

    public delegate void AdRewarded();

    /// <summary>
    /// What a finished rewarded video grants; the game sets it.
    /// </summary>
    public AdRewarded onAdRewardedDelegate;
}
