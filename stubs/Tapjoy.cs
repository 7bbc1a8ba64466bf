// Stand-in for the Tapjoy SDK, an ad service that is not to be had here: only the members that
// TapjoyController calls. Like the SDK it answers later: each callback is queued with the engine
// stand-in, which delivers it at the start of the next frame.
using System;
using UnityEngine;

namespace TapjoyUnity
{
    public static class Tapjoy
    {
        public static bool online = true; // stands for the network
        public static bool IsConnected;
        public static int userLevel;
        public static (string category, string name) lastEvent;
        public static (string productId, string currency, double price, string transactionId) lastPurchase;

        public static event Action OnConnectSuccess;
        public static event Action OnConnectFailure;

        public static void SetDebugEnabled(bool enabled) { }

        public static void Connect()
        {
            bool ok = online;
            ScenePlayer.Post(() =>
            {
                IsConnected = ok;
                (ok ? OnConnectSuccess : OnConnectFailure)?.Invoke();
            });
        }

        public static void TrackPurchaseInAppleAppStore(string productId, string currency, double price, string transactionId, string campaignId)
        {
            lastPurchase = (productId, currency, price, transactionId);
            Debug.Log("Tapjoy purchase: " + lastPurchase);
        }

        public static void SetUserLevel(int level)
        {
            userLevel = level;
            Debug.Log("Tapjoy user level: " + level);
        }

        public static void TrackEvent(string category, string name)
        {
            lastEvent = (category, name);
            Debug.Log("Tapjoy event: " + lastEvent);
        }
    }

    public class TJPlacement
    {
        public static event Action<TJPlacement> OnRequestSuccess;
        public static event Action<TJPlacement, string> OnRequestFailure;
        public static event Action<TJPlacement> OnContentReady;
        public static event Action<TJPlacement> OnContentShow;
        public static event Action<TJPlacement> OnContentDismiss;

        public string name;
        bool ready, onScreen;

        public static TJPlacement CreatePlacement(string name) => new TJPlacement { name = name };

        public bool IsContentReady() => ready;

        public void RequestContent()
        {
            bool ok = Tapjoy.IsConnected;
            ScenePlayer.Post(() =>
            {
                if (!ok)
                {
                    OnRequestFailure?.Invoke(this, "not connected");
                    return;
                }
                OnRequestSuccess?.Invoke(this);
                ready = true;
                OnContentReady?.Invoke(this);
            });
        }

        public void ShowContent()
        {
            // One ad is on screen at a time, from this call until its dismiss is delivered.
            if (!ready || onScreen) return;
            ready = false;
            onScreen = true;
            Debug.Log("Tapjoy shows " + name);
            ScenePlayer.Post(() =>
            {
                OnContentShow?.Invoke(this);
                onScreen = false;
                OnContentDismiss?.Invoke(this);
            });
        }
    }
}
