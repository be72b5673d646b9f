// Stand-in for the TnkAd (Tnk Factory) Unity plugin: TnkAd.Plugin and TnkAd.EventHandler. Nothing
// is shown. As in the network's test mode, a prepared video loads, and a shown video or ad list
// reports a finished view; the point balance is 0. Callbacks come on the next frame to the
// EventHandler on the GameObject named by the handler name, as the plugin's messages do.
using System.Collections.Generic;
using UnityEngine;
using StubSupport;

namespace TnkAd
{
    public class EventHandler : MonoBehaviour
    {
        /// <summary>onClose type: the view was closed.</summary>
        public const int CLOSE_SIMPLE = 0;

        public virtual void onReturnQueryPoint(int point) { }
        public virtual void onReturnPurchaseItem(long curPoint, long seqId) { }
        public virtual void onReturnQueryPublishState(int state) { }
        public virtual void onClose(int type) { }
        public virtual void onShow() { }
        public virtual void onFailure(int errCode) { }
        public virtual void onLoad() { }
        public virtual void onVideoCompleted(bool skipped) { }
    }

    public class Plugin
    {
        static Plugin sInstance;

        // Video keyword -> handler name given when it was prepared (present while a video is ready).
        readonly Dictionary<string, string> readyVideos = new Dictionary<string, string>();

        public static Plugin Instance
        {
            get
            {
                if (sInstance == null) sInstance = new Plugin();
                return sInstance;
            }
        }

        static void Call(string handlerName, System.Action<EventHandler> call)
        {
            if (string.IsNullOrEmpty(handlerName)) return;
            Later.Run(() =>
            {
                // As the plugin's message: to the active object of that name, if there is one.
                foreach (EventHandler handler in Object.FindObjectsOfType<EventHandler>())
                {
                    if (handler.gameObject.name == handlerName)
                    {
                        call(handler);
                        return;
                    }
                }
            });
        }

        public void initInstance() { }

        public void applicationStarted() { }

        public void actionCompleted() { }

        public void setUserName(string userName) { }

        public void showVideoCloseButton(bool show) { }

        public void prepareVideoAd(string keyword, string handlerName)
        {
            readyVideos[keyword] = handlerName;
            Call(handlerName, h => h.onLoad());
        }

        public bool hasVideoAd(string keyword)
        {
            return readyVideos.ContainsKey(keyword);
        }

        public void showVideoAd(string keyword)
        {
            string handlerName;
            if (!readyVideos.TryGetValue(keyword, out handlerName)) return;
            readyVideos.Remove(keyword);
            Call(handlerName, h =>
            {
                h.onShow();
                h.onVideoCompleted(false);
                h.onClose(EventHandler.CLOSE_SIMPLE);
            });
        }

        public void prepareInterstitialAdForCPC() { }

        public void showInterstitialAd() { }

        public void popupAdList(string title, string handlerName)
        {
            Call(handlerName, h =>
            {
                h.onShow();
                h.onClose(EventHandler.CLOSE_SIMPLE);
            });
        }

        public void queryPoint(string handlerName)
        {
            Call(handlerName, h => h.onReturnQueryPoint(0));
        }
    }
}
