// Stand-in for the Tapjoy Unity SDK's placements (TapjoyUnity.TJPlacement, TJActionRequest), in
// the way test mode answers: a content request succeeds with content on the next frame, and shown
// content is dismissed at once (nothing is displayed). No purchase or reward request is made.
namespace TapjoyUnity
{
    using StubSupport;

    // The events for what never happens here (failures, purchase and reward requests) are declared but not raised.
#pragma warning disable CS0067

    public delegate void OnRequestSuccessHandler(TJPlacement placement);
    public delegate void OnRequestFailureHandler(TJPlacement placement, string error);
    public delegate void OnContentReadyHandler(TJPlacement placement);
    public delegate void OnContentShowHandler(TJPlacement placement);
    public delegate void OnContentDismissHandler(TJPlacement placement);
    public delegate void OnPurchaseRequestHandler(TJPlacement placement, TJActionRequest request, string productId);
    public delegate void OnRewardRequestHandler(TJPlacement placement, TJActionRequest request, string itemId, int quantity);

    public class TJActionRequest
    {
        public void Completed() { }

        public void Cancelled() { }
    }

    public class TJPlacement
    {
        public static event OnRequestSuccessHandler OnRequestSuccess;
        public static event OnRequestFailureHandler OnRequestFailure;
        public static event OnContentReadyHandler OnContentReady;
        public static event OnContentShowHandler OnContentShow;
        public static event OnContentDismissHandler OnContentDismiss;
        public static event OnPurchaseRequestHandler OnPurchaseRequest;
        public static event OnRewardRequestHandler OnRewardRequest;

        readonly string name;
        bool contentAvailable;

        TJPlacement(string name)
        {
            this.name = name;
        }

        public static TJPlacement CreatePlacement(string placementName)
        {
            return new TJPlacement(placementName);
        }

        public string GetName()
        {
            return name;
        }

        public bool IsContentAvailable()
        {
            return contentAvailable;
        }

        public void RequestContent()
        {
            Later.Run(() =>
            {
                contentAvailable = true;
                if (OnRequestSuccess != null) OnRequestSuccess(this);
                if (OnContentReady != null) OnContentReady(this);
            });
        }

        public void ShowContent()
        {
            if (!contentAvailable) return;
            contentAvailable = false;
            Later.Run(() =>
            {
                if (OnContentShow != null) OnContentShow(this);
                if (OnContentDismiss != null) OnContentDismiss(this);
            });
        }
    }
}
