// Stand-in for the IGAWorks Unity plugin for Android (IgaworksUnityAOS.IgaworksUnityPluginAOS):
// sessions go nowhere and the offerwall has no pending rewards. checkCoupon asks IGAWorks' coupon
// server for the user set by setUserId (an *.example host, so the stand-in game server's page
// "igaw_coupon" answers: the coupon's amount of cash, 0 when unknown or used) and answers
// OnSendCouponSucceed or OnSendCouponFailed on a frame after the answer, as the plugin's callbacks come.
using StubSupport;
using UnityEngine;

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

        static string UserId = string.Empty;

        public static void InitPlugin() { }

        public class Common
        {
            public static void startApplication() { }

            public static void startSession() { }

            public static void endSession() { }

            public static void setUserId(string userId) { UserId = userId; }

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
                var form = new WWWForm();
                form.AddField("page", "igaw_coupon");
                form.AddField("userid", UserId);
                form.AddField("coupon", coupon);
                var www = new WWW("https://coupon.igaworks.example/check", form);
                void Answer()
                {
                    if (!www.isDone) { Later.Run(Answer); return; }
                    if (www.error == null && long.TryParse(www.text, out long amount) && amount > 0)
                        OnSendCouponSucceed?.Invoke("OK", 0, "cash", amount);
                    else
                        OnSendCouponFailed?.Invoke(www.error ?? "Invalid coupon");
                }
                Later.Run(Answer);
            }
        }
    }
}
