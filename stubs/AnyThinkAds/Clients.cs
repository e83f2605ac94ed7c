// Stand-in for the AnyThink SDK's platform client interfaces (AnyThinkAds.Common), as ATBannerAd and the Unity*Client classes use them.
using AnyThinkAds.Api;

namespace AnyThinkAds.Common
{
    public interface IATBannerAdClient
    {
        void setListener(ATBannerAdListener listener);
        void loadBannerAd(string placementId, string mapJson);
        string checkAdStatus(string placementId);
        string getValidAdCaches(string placementId);
        void showBannerAd(string placementId);
        void showBannerAd(string placementId, ATRect rect, string mapJson);
        void showBannerAd(string placementId, string position, string mapJson);
        void hideBannerAd(string placementId);
        void cleanBannerAd(string placementId);
    }

    public interface IATInterstitialAdClient
    {
        void setListener(ATInterstitialAdListener listener);
        void loadInterstitialAd(string placementId, string mapJson);
        bool hasInterstitialAdReady(string placementId);
        void showInterstitialAd(string placementId, string mapJson);
        void cleanCache(string placementId);
        string checkAdStatus(string placementId);
        string getValidAdCaches(string placementId);
    }

    public interface IATNativeAdClient
    {
        void setListener(ATNativeAdListener listener);
        void loadNativeAd(string placementId, string mapJson);
        bool hasAdReady(string placementId);
        void renderAdToScene(string placementId, ATNativeAdView view);
        void renderAdToScene(string placementId, ATNativeAdView view, string mapJson);
        void cleanAdView(string placementId, ATNativeAdView view);
        void cleanCache(string placementId);
        string checkAdStatus(string placementId);
        string getValidAdCaches(string placementId);
        void setLocalExtra(string key, string value);
        void onApplicationPasue(string placementId, ATNativeAdView view);
        void onApplicationForces(string placementId, ATNativeAdView view);
    }
}
