// Stand-in for the AnyThink SDK's banner client and its factory: keeps loaded/shown state per placement.
using System.Collections.Generic;
using AnyThinkAds.Api;
using AnyThinkAds.Common;
using Newtonsoft.Json;

namespace AnyThinkAds
{
    public static class ATAdsClientFactory
    {
        public static IATBannerAdClient BuildBannerAdClient() => new UnityBannerClient();
    }

    public class UnityBannerClient : IATBannerAdClient
    {
        class Banner { public bool shown; public string mapJson; }

        ATBannerAdListener listener;
        readonly Dictionary<string, Banner> banners = new Dictionary<string, Banner>();

        public void setListener(ATBannerAdListener listener) => this.listener = listener;

        public void loadBannerAd(string placementId, string mapJson)
        {
            // Here a load succeeds at once and reports onAdLoad within the call; the AnyThink SDK
            // loads over the network and calls back later.
            banners[placementId] = new Banner { mapJson = mapJson };
            listener?.onAdLoad(placementId);
        }

        public string checkAdStatus(string placementId)
        {
            banners.TryGetValue(placementId, out Banner b);
            return JsonConvert.SerializeObject(new { isReady = b != null, isShown = b != null && b.shown, extra = b?.mapJson });
        }

        public string getValidAdCaches(string placementId) =>
            banners.ContainsKey(placementId) ? "[" + ATRewardedVideo.CallbackJson(placementId, "Banner") + "]" : "[]";

        public void showBannerAd(string placementId) => Show(placementId);
        /// <summary>
        /// Rect, position and mapJson are ignored here, whereas the SDK uses them to place the
        /// banner on screen.
        /// </summary>
        public void showBannerAd(string placementId, ATRect rect, string mapJson) => Show(placementId);
        public void showBannerAd(string placementId, string position, string mapJson) => Show(placementId);

        void Show(string placementId)
        {
            if (!banners.TryGetValue(placementId, out Banner b) || b.shown) return;
            b.shown = true;
            listener?.onAdImpress(placementId, new ATCallbackInfo(ATRewardedVideo.CallbackJson(placementId, "Banner")));
        }

        public void hideBannerAd(string placementId)
        {
            if (banners.TryGetValue(placementId, out Banner b)) b.shown = false;
        }

        public void cleanBannerAd(string placementId)
        {
            if (banners.Remove(placementId)) listener?.onAdClose(placementId);
        }
    }
}
