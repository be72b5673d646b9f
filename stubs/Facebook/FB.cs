// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB): Init calls its callback at once and
// the SDK is then initialized; app events go nowhere; Canvas.Pay answers failure.
using System;
using System.Collections.Generic;

namespace Facebook
{
    /// <summary>Placeholder: src/ imports the Facebook namespace without using anything in it.</summary>
    internal static class FacebookNamespace { }
}

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public interface IPayResult : IResult
    {
        long ErrorCode { get; }
    }

    internal class PayResult : IPayResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
        public long ErrorCode { get; set; }
    }

    public sealed class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void ActivateApp() { }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }

        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) { }

        public sealed class Canvas
        {
            /// <summary>No payment can be made here: the callback gets an error.</summary>
            public static void Pay(
                string product,
                string action = "purchaseitem",
                int quantity = 1,
                int? quantityMin = null,
                int? quantityMax = null,
                string requestId = null,
                string pricepointId = null,
                string testCurrency = null,
                FacebookDelegate<IPayResult> callback = null)
            {
                if (callback != null)
                {
                    callback(new PayResult { Error = "Payments are not available", ErrorCode = 1, RawResult = string.Empty });
                }
            }
        }
    }
}
