/*
 * Stands in as the native-ad client on platforms other than Android or iOS. It keeps one listener
 * and reports each load request as failed through it, and it says no ad is ready. Every other call
 * does nothing or returns an empty string.
 */
using AnyThinkAds.Api;
using AnyThinkAds.Common;


namespace AnyThinkAds
{
    class UnityNativeAdClient : IATNativeAdClient
    {
        /// <summary>
        /// Set only by setListener; while it is null, loadNativeAd does nothing at all.
        /// </summary>
        ATNativeAdListener mListener;
        public void loadNativeAd(string placementId, string extra)
        {
            if (mListener != null)
            {
                // The failure is reported synchronously, before loadNativeAd returns.
                mListener.onAdLoadFail(placementId, "-1", "Must run on Android or IOS platform!");
            }
        }

        public bool hasAdReady(string placementId)
        {
            // Always false, since nothing is ever loaded here.
            return false;
        }

        public void renderAdToScene(string placementId, ATNativeAdView view)
        {
        }

        public void setListener(ATNativeAdListener listener)
        {
            mListener = listener;
        }

        public void renderAdToScene(string placementId, ATNativeAdView view, string extra) { }

        public void cleanAdView(string placementId, ATNativeAdView adView) { }

        public void cleanCache(string placementId) { }

        /// <summary>
        /// Both status queries return an empty string rather than null.
        /// </summary>
        public string checkAdStatus(string placementId) { return ""; }
        public string getValidAdCaches(string placementId) { return ""; }

        public void setLocalExtra(string key, string value)
        {
        }

        public void onApplicationPasue(string placementId, ATNativeAdView adView) { }

        public void onApplicationForces(string placementId, ATNativeAdView adView) { }

    }
}
