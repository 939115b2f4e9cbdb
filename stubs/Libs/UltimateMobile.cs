// Plain stand-in for the mobile in-app purchase / ads / share plug-in (Stan's Assets Ultimate Mobile), a service not rebuilt here; written for this project.
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;
using EngineStandIn;

namespace UnionAssets.FLE
{
    public delegate void DataEventHandlerFunction(CEvent e);

    public class CEvent
    {
        public CEvent(string name, object data) { this.name = name; this.data = data; }
        public string name { get; private set; }
        public object data { get; private set; }
    }

    public class EventDispatcher : MonoBehaviour
    {
        readonly Dictionary<string, List<DataEventHandlerFunction>> _listeners = new Dictionary<string, List<DataEventHandlerFunction>>();

        public void addEventListener(string eventName, DataEventHandlerFunction handler)
        {
            List<DataEventHandlerFunction> list;
            if (!_listeners.TryGetValue(eventName, out list)) _listeners[eventName] = list = new List<DataEventHandlerFunction>();
            list.Add(handler);
        }

        public void dispatch(string eventName) { dispatch(eventName, null); }

        public void dispatch(string eventName, object data)
        {
            List<DataEventHandlerFunction> list;
            if (!_listeners.TryGetValue(eventName, out list)) return;
            var e = new CEvent(eventName, data);
            foreach (var h in list.ToArray()) h(e);
        }
    }
}

// Created on first use on its own object that survives scene loads.
public class SA_Singleton<T> : EventDispatcher where T : MonoBehaviour
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject(typeof(T).Name);
                Object.DontDestroyOnLoad(go);
                _instance = go.AddComponent<T>();
            }
            return _instance;
        }
    }
}

public class UM_InAppProduct
{
    public string id;
}

public class UM_PurchaseResult
{
    public bool isSuccess;
    public UM_InAppProduct product;
}

// The store stand-in answers every purchase unpaid.
public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager>
{
    public bool IsInited { get; private set; }

    public void Init() { IsInited = true; }

    public void Purchase(string productId)
    {
        Engine.Out.WriteLine("Purchase " + productId);
        // The result event fires before Purchase returns, whereas a real store answers later
        // through its own callback.
        Finish(productId, false);
    }

    // For tests only: answers as a paid purchase. Nothing in the game or the host calls it.
    public void CompletePurchaseForTest(string productId) { Finish(productId, true); }

    void Finish(string productId, bool paid)
    {
        dispatch("on_purchase_flow_finished", new UM_PurchaseResult { isSuccess = paid, product = new UM_InAppProduct { id = productId } });
    }
}

public class UM_AdManager : SA_Singleton<UM_AdManager>
{
    public bool IsInited { get; private set; }
    public int InterstitialCount { get; private set; }

    public void Init() { IsInited = true; }

    /// <summary>
    /// Shows no ad. It counts and prints, then returns the running count.
    /// </summary>
    public int StartInterstitialAd()
    {
        InterstitialCount++;
        Engine.Out.WriteLine("Interstitial ad " + InterstitialCount);
        return InterstitialCount;
    }
}

public static class UM_ShareUtility
{
    static UM_ShareUtility() { Engine.Resetting += () => { ShareCount = 0; LastCaption = LastMessage = null; LastTexture = null; }; }
    public static int ShareCount { get; private set; }
    public static string LastCaption { get; private set; }
    public static string LastMessage { get; private set; }
    public static Texture2D LastTexture { get; private set; }

    /// <summary>
    /// Opens no share sheet. It only records the arguments and prints a line.
    /// </summary>
    public static void ShareMedia(string caption, string message, Texture2D texture)
    {
        ShareCount++;
        LastCaption = caption; LastMessage = message; LastTexture = texture;
        Engine.Out.WriteLine("Share: " + caption + " | " + message);
    }
}
