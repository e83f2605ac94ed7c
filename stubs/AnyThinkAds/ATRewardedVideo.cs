// Stand-in for the AnyThink SDK's rewarded video: a load makes an ad ready, a show plays it at once through the listener.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AnyThinkAds.Api
{
    public class ATRewardedVideo
    {
        public static ATRewardedVideo Instance { get; } = new ATRewardedVideo();

        ATRewardedVideoListener listener;
        public readonly HashSet<string> readyPlacements = new HashSet<string>();

        public void setListener(ATRewardedVideoListener listener) => this.listener = listener;

        public void loadVideoAd(string placementId, Dictionary<string, string> extra)
        {
            readyPlacements.Add(placementId);
            listener?.onRewardedVideoAdLoaded(placementId);
        }

        public bool hasAdReady(string placementId) => readyPlacements.Contains(placementId);

        public void showAd(string placementId)
        {
            if (!readyPlacements.Remove(placementId))
            {
                listener?.onRewardedVideoAdPlayFail(placementId, "-1", "no ad ready");
                return;
            }
            if (listener == null) return;
            var info = new ATCallbackInfo(CallbackJson(placementId, "RewardedVideo"));
            listener.onRewardedVideoAdPlayStart(placementId, info);
            // Here the reward always fires, since the player cannot skip or close early as with a
            // real video.
            listener.onReward(placementId, info);
            listener.onRewardedVideoAdPlayEnd(placementId, info);
            listener.onRewardedVideoAdPlayClosed(placementId, true, info);
        }

        internal static string CallbackJson(string placementId, string format) =>
            JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                ["id"] = Guid.NewGuid().ToString("N"),
                ["adunit_id"] = placementId,
                ["adunit_format"] = format,
                ["network_firm_id"] = 0,
            });
    }
}
