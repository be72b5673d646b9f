// Stand-in for the IGAWorks Unity plugin for Android (IgaworksUnityAOS.IgaworksUnityPluginAOS):
// sessions and user IDs go nowhere, the offerwall has no pending rewards, and a coupon can't be
// checked here, so checkCoupon answers failure (on the next frame, as the plugin's callbacks come).
using StubSupport;

namespace IgaworksUnityAOS
{
    public class IgaworksUnityPluginAOS
    {
        public delegate void callbackGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey);
        public delegate void callbackDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey);
        public delegate void callbackClosedOfferwallPage();
        public delegate void callbackSendCouponSucceed(string msg, int itemKey, string itemName, long quantity);
        public delegate void callbackSendCouponFailed(string msg);

        public static callbackGetRewardInfo OnGetRewardInfo;
        public static callbackDidGiveRewardItemRequestResult OnDidGiveRewardItemRequestResult;
        public static callbackClosedOfferwallPage OnClosedOfferwallPage;
        public static callbackSendCouponSucceed OnSendCouponSucceed;
        public static callbackSendCouponFailed OnSendCouponFailed;

        public static void InitPlugin() { }

        public class Common
        {
            public static void startApplication() { }

            public static void startSession() { }

            public static void endSession() { }

            public static void setUserId(string userId) { }

            public static void setClientRewardEventListener() { }

            /// <summary>There are no pending rewards, so OnGetRewardInfo is not called.</summary>
            public static void getClientPendingRewardItems() { }

            public static void didGiveRewardItem(string cv, string rewardkey) { }
        }

        public class Adpopcorn
        {
            public static void setAdpopcornOfferwallEventListener() { }
        }

        public class Coupon
        {
            public static void showCouponDialog(bool isActivity) { }

            public static void checkCoupon(string coupon)
            {
                Later.Run(() =>
                {
                    if (OnSendCouponFailed != null) OnSendCouponFailed("Coupon check is not available");
                });
            }
        }
    }
}
