/*
 * Interstitial client that shows no ads: readiness checks always return false, status queries
 * return empty strings, show and clean do nothing, and a load only reports failure to the
 * listener.
 */
using AnyThinkAds.Api;
using AnyThinkAds.Common;
namespace AnyThinkAds
{
    class UnityInterstitialClient : IATInterstitialAdClient
    {
        /// <summary>
        /// Stays null until setListener is called.
        /// </summary>
        private ATInterstitialAdListener listener;
        public void setListener(ATInterstitialAdListener listener){this.listener = listener;}
        public bool hasInterstitialAdReady(string placementId){
            return false;
        }
        public void showInterstitialAd(string placementId,string mapJson){
        }
        public void cleanCache(string placementId){
        }
        public string checkAdStatus(string placementId){
            return "";
        }
        public string getValidAdCaches(string placementId){
            return "";
        }
        public void loadInterstitialAd(string placementId,string mapJson){
            // With no listener set, a load gives no result at all.
            if (listener != null)
            {
                listener.onInterstitialAdLoadFail(placementId, "-1", "Must run on Android or IOS platform!");
            }
        }
    }
}
