using System;
using System.Reflection;
using TapjoyUnity;
using UnityEngine;
using Xunit;

public class TapjoyTests
{
    int shown, ready, failures;

    // Plays a new TapjoyController, after dropping what earlier scenes' controllers registered.
    TapjoyController Play(bool online)
    {
        foreach (Type type in new[] { typeof(Tapjoy), typeof(TJPlacement) })
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(null, null);
        Tapjoy.online = online;
        Tapjoy.IsConnected = false;
        TJPlacement.OnContentShow += p => shown++;
        TJPlacement.OnContentReady += p => ready++;
        Tapjoy.OnConnectFailure += () => failures++;
        TapjoyController tapjoy = new TapjoyController();
        ScenePlayer.Play(tapjoy);
        return tapjoy;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) ScenePlayer.Frame(0.1f);
    }

    [Fact]
    public void StaysUnconnectedWhileOfflineAndConnectsOnceOnline()
    {
        Play(false);
        Frames(4);
        Assert.False(Tapjoy.IsConnected);
        // Four frames offline are expected to deliver four failures, one for each frame, so the
        // controller keeps retrying while unconnected.
        Assert.Equal(4, failures);

        Tapjoy.online = true;
        Frames(3);
        Assert.True(Tapjoy.IsConnected);
        Assert.True(ready > 0);
    }

    [Fact]
    public void ShowAdShowsOnEveryThirdCallAndShowAdInstantAtOnce()
    {
        TapjoyController tapjoy = Play(true);
        // Two frames are waited so the connect answer, and then a content request's answer, can
        // each be delivered before ads are asked for.
        Frames(2);
        tapjoy.ShowAd();
        tapjoy.ShowAd();
        Frames(2);
        // The first two ShowAd calls show nothing; the third is counted only after its posted show
        // callback runs.
        Assert.Equal(0, shown);
        tapjoy.ShowAd();
        Frames(2);
        Assert.Equal(1, shown);

        tapjoy.ShowAdInstant();
        Frames(1);
        Assert.Equal(2, shown);
    }

    [Fact]
    public void ContentArrivingAfterShowAdInstantIsShownWhenReady()
    {
        TapjoyController tapjoy = Play(true);
        // Called before the connect answer has arrived, so no content is ready yet; the show is
        // expected to happen within five frames, once content arrives.
        tapjoy.ShowAdInstant();
        Frames(2);
        Assert.Equal(0, shown);
        Frames(3);
        Assert.Equal(1, shown);
    }

    [Fact]
    public void TrackingSendsLevelEventAndPurchase()
    {
        TapjoyController tapjoy = Play(true);
        tapjoy.SetUserLevel(2, 3, 7);
        // The decimal price is expected back as the double 1.99, with the currency USD.
        tapjoy.TrackPurchase("gems", 1.99m, "t-1");

        Assert.Equal(2307, Tapjoy.userLevel);
        Assert.Equal(("WORLD", "2-3-7"), Tapjoy.lastEvent);
        Assert.Equal(("gems", "USD", 1.99, "t-1"), Tapjoy.lastPurchase);
    }
}
