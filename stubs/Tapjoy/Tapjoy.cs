// Stand-in for the Tapjoy Unity SDK (TapjoyUnity.Tapjoy), in the way its test mode answers: Connect
// succeeds on the next frame; the currency balance starts from the setting TAPJOY_BALANCE (0 when
// unset), AwardCurrency raises it, GetCurrencyBalance answers it and SpendCurrency lowers it (more
// than the balance fails); events and purchases are tracked nowhere. Callbacks come on the next
// frame, as the SDK's do.
namespace Tapjoy
{
    /// <summary>Placeholder: src/page_field.cs imports the Tapjoy namespace without using it.</summary>
    internal static class TapjoyNamespace { }
}

namespace TapjoyUnity
{
    using StubSupport;

    // The events for what never happens here (connect and balance failures, earnings, videos) are declared but not raised.
#pragma warning disable CS0067

    public delegate void OnConnectSuccessHandler();
    public delegate void OnConnectFailureHandler();
    public delegate void OnCurrencyResponseHandler(string currencyName, int balance);
    public delegate void OnCurrencyResponseFailureHandler(string errorMessage);
    public delegate void OnEarnedCurrencyHandler(string currencyName, int amount);
    public delegate void OnVideoStartHandler();
    public delegate void OnVideoErrorHandler(string errorMessage);
    public delegate void OnVideoCompleteHandler();

    public static class Tapjoy
    {
        const string CurrencyName = "Currency";

        public static bool IsConnected { get; private set; }

        static int balance = int.TryParse(System.Environment.GetEnvironmentVariable("TAPJOY_BALANCE"), out int b) ? b : 0;

        public static event OnConnectSuccessHandler OnConnectSuccess;
        public static event OnConnectFailureHandler OnConnectFailure;
        public static event OnCurrencyResponseHandler OnAwardCurrencyResponse;
        public static event OnCurrencyResponseFailureHandler OnAwardCurrencyResponseFailure;
        public static event OnCurrencyResponseHandler OnSpendCurrencyResponse;
        public static event OnCurrencyResponseFailureHandler OnSpendCurrencyResponseFailure;
        public static event OnCurrencyResponseHandler OnGetCurrencyBalanceResponse;
        public static event OnCurrencyResponseFailureHandler OnGetCurrencyBalanceResponseFailure;
        public static event OnEarnedCurrencyHandler OnEarnedCurrency;
        public static event OnVideoStartHandler OnVideoStart;
        public static event OnVideoErrorHandler OnVideoError;
        public static event OnVideoCompleteHandler OnVideoComplete;

        public static void Connect()
        {
            Later.Run(() =>
            {
                IsConnected = true;
                if (OnConnectSuccess != null) OnConnectSuccess();
            });
        }

        public static void SetDebugEnabled(bool enable) { }

        public static void SetUserID(string userID) { }

        public static void GetCurrencyBalance()
        {
            Later.Run(() =>
            {
                if (OnGetCurrencyBalanceResponse != null) OnGetCurrencyBalanceResponse(CurrencyName, balance);
            });
        }

        public static void SpendCurrency(int amount)
        {
            Later.Run(() =>
            {
                if (amount > balance) { if (OnSpendCurrencyResponseFailure != null) OnSpendCurrencyResponseFailure("Balance not enough"); return; }
                balance -= amount;
                if (OnSpendCurrencyResponse != null) OnSpendCurrencyResponse(CurrencyName, balance);
            });
        }

        public static void AwardCurrency(int amount)
        {
            Later.Run(() =>
            {
                balance += amount;
                if (OnAwardCurrencyResponse != null) OnAwardCurrencyResponse(CurrencyName, balance);
            });
        }

        public static void TrackEvent(string category, string name, string parameter1, string parameter2, long value) { }

        public static void TrackPurchaseInGooglePlayStore(string skuDetails, string purchaseData, string dataSignature, string campaignId) { }
    }
}
