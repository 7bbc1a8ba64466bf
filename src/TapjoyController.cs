/*
 * Wraps the Tapjoy SDK around one interstitial placement. Start subscribes to the connection and
 * placement events, creates the placement and connects, and a successful connect makes the first
 * content request. A failed connect starts a timer that Update uses to retry. The showContent flag
 * ties ShowAd and ShowAdInstant to the ContentReady callback, so an ad asked for before content
 * loaded is shown once it arrives, and ContentShow clears the flag.
 */
using UnityEngine;
using TapjoyUnity;

public class TapjoyController : MonoBehaviour {

    public static TapjoyController instance;

    TJPlacement interstitial;
    bool showContent = false;
    int adCounter = 0;
    
    /// <summary>
    /// A value of -1 means no retry is pending; any other value counts seconds since the last
    /// connect failure.
    /// </summary>
    float tapjoyTimer = -1;

    void Awake ()
    {
        instance = this;
    }

    void Start () 
    {
        Tapjoy.SetDebugEnabled(false);

        Tapjoy.OnConnectFailure += TapjoyConnectionLost;
        Tapjoy.OnConnectSuccess += TapjoyConnectionSuccess;
        TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
        TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
        TJPlacement.OnContentReady += HandlePlacementContentReady;
        TJPlacement.OnContentShow += HandlePlacementContentShow;
        TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
        interstitial = TJPlacement.CreatePlacement("Interstitial");
        Tapjoy.Connect();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Update ()
    {
        // After five seconds without a connection, Connect is called again on every frame until
        // the success handler sets the timer back to -1.
        if(tapjoyTimer != -1)
        {
            tapjoyTimer += Time.deltaTime;
            if(tapjoyTimer > 5 && !Tapjoy.IsConnected)
            {
                Tapjoy.Connect();
            }
        }
    }

    void TapjoyConnectionLost()
    {
        Tapjoy.Connect();
        tapjoyTimer = 0;
    }

    void TapjoyConnectionSuccess()
    {
        tapjoyTimer = -1;
        interstitial.RequestContent();
    }

    #region PLACEMENTS
    public void HandlePlacementRequestSuccess(TJPlacement placement)
    {
    }

    public void HandlePlacementRequestFailure(TJPlacement placement, string error)
    {
        // A failed request is retried right away, so a load stays pending for the next show.
        interstitial.RequestContent();
    }

    public void HandlePlacementContentReady(TJPlacement placement)
    {
        // Shows only when a caller asked for an ad earlier and the flag is still set; a new
        // request follows so the next ad starts loading.
        if(showContent)
        { 
            interstitial.ShowContent();
            interstitial.RequestContent();
        }
    }

    public void HandlePlacementContentShow(TJPlacement placement)
    {
        showContent = false;
    }

    public void HandlePlacementContentDismiss(TJPlacement placement)
    {
    }
    #endregion


    public void ShowAdInstant()
    {
        showContent = true;
        if (interstitial != null)
        {
            if (interstitial.IsContentReady()) // If there's an ad content available, show the ad content
            {
                interstitial.ShowContent();
            }
            
            interstitial.RequestContent(); // Request a new ad content
        }
    }

    public void ShowAd()
    {
        adCounter++;

        // Shows on every third call: calls one and two only count, and the third shows the ad and
        // resets the counter to zero.
        if(adCounter == 3)
        {
            showContent = true;
            if(interstitial != null)
            {
                if(interstitial.IsContentReady()) // If there's an ad content available, show the ad content
                {
                    interstitial.ShowContent();
                }

                interstitial.RequestContent(); // Request a new ad content
            }

            adCounter = 0;
        }
    }

	public void TrackPurchase(string productId, decimal productPrice, string transactionId) {
		// The decimal price is passed as a double by way of its string form and reported in USD.
		Tapjoy.TrackPurchaseInAppleAppStore (productId, "USD", double.Parse(productPrice.ToString()), transactionId, null);
	}

    public void SetUserLevel(int world, int subworld, int level)
    {
        // Packs the position into one integer, for example world 2, subworld 3, level 5 gives
        // 2305, and logs the event value "2-3-5".
        Tapjoy.SetUserLevel(world * 1000 + subworld * 100 + level);
        Tapjoy.TrackEvent("WORLD", world + "-" + subworld + "-" + level);
    }
}
