using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class UnityAdsTests
{
    int rewards;

    UnityAdsController Play(ShowResult outcome, params string[] notReady)
    {
        Advertisement.outcome = outcome;
        // Placements named here report not ready, and any other placement is ready once Initialize
        // has run.
        Advertisement.notReady = new System.Collections.Generic.HashSet<string>(notReady);
        Advertisement.shown = null;
        FyberController fyber = new FyberController();
        fyber.onAdRewardedDelegate = () => rewards++;
        UnityAdsController ads = new UnityAdsController();
        ScenePlayer.Play(ads, fyber);
        return ads;
    }

    [Fact]
    public void RewardedVideoPaysOnlyWhenFinished()
    {
        Play(ShowResult.Finished).ShowRewardedVideo();
        Assert.Equal(("rewardedVideo", 1), (Advertisement.shown, rewards));

        // rewards is an instance field, so it carries across all three Plays in this test; the
        // total staying 1 shows that Skipped and Failed pay nothing.
        Play(ShowResult.Skipped).ShowRewardedVideo();
        Play(ShowResult.Failed).ShowRewardedVideo();
        Assert.Equal(1, rewards);
    }

    [Fact]
    public void InterstitialShowsTheVideoPlacementAndPaysNothing()
    {
        Play(ShowResult.Finished).ShowInterstitial();
        Assert.Equal(("video", 0), (Advertisement.shown, rewards));
    }

    [Fact]
    public void PlacementsThatAreNotReadyShowNothing()
    {
        UnityAdsController ads = Play(ShowResult.Finished, "rewardedVideo", "video");
        Assert.False(ads.HasRewardedVideo());
        ads.ShowRewardedVideo();
        ads.ShowInterstitial();
        // Play reset shown to null, so null here means no placement was shown.
        Assert.Equal((null, 0), (Advertisement.shown, rewards));
    }
}
