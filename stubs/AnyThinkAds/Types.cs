// Stand-in for the AnyThink SDK's listener interfaces and small data types (AnyThinkAds.Api).
namespace AnyThinkAds.Api
{
    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
    }

    public interface ATBannerAdListener
    {
        void onAdLoad(string placementId);
        void onAdImpress(string placementId, ATCallbackInfo callbackInfo);
        void onAdClose(string placementId);
    }

    public interface ATInterstitialAdListener
    {
        void onInterstitialAdLoadFail(string placementId, string code, string message);
    }

    public interface ATNativeAdListener
    {
        void onAdLoadFail(string placementId, string code, string message);
    }

    public interface ATGetUserLocationListener
    {
        void didGetUserLocation(int location);
    }

    public class ATRect
    {
        public int x, y, width, height;
    }

    public class ATSize
    {
        public int width, height, load_timeout_milsec;
    }

    public class ATNativeConfig
    {
        public ATRect mParentViewRect, mAppIconRect, mMainImageRect, mTitleRect, mDescRect, mAdLogoRect, mCTARect, mCloseBtnRect;
    }

    public static class ATBannerAdLoadingExtra
    {
        public const string EXTRA_INFO = "extra_info";
        public const string KEY_WIDTH_HEIGHT = "key_width_height";
        public const string SET_LOAD_DURATION = "set_load_duration";
    }
}
