using System.Collections.Generic;
using AnyThinkAds.Common;
using AnyThinkAds.ThirdParty.LitJson;
using UnityEngine;

namespace AnyThinkAds.Api
{
    public class ATBannerAd
    {
        private IATBannerAdClient mBannerAdClient;
        /// <summary>
        /// One shared instance is created with the class, so the platform client is built once and
        /// every caller uses it.
        /// </summary>
        private static readonly ATBannerAd instance = new ATBannerAd();

        public static ATBannerAd Instance
        {
            get { return instance; }
        }

        private ATBannerAd()
        {
            mBannerAdClient = GetATBannerAdClient();
        }

		public IATBannerAdClient GetATBannerAdClient()
		{
            return ATAdsClientFactory.BuildBannerAdClient();
        }   

        // Add an bannerAd ad listener.
        public void setListener(ATBannerAdListener bannerAdListener)
        {
            mBannerAdClient.setListener(bannerAdListener);
        }

        // Load a bannerAd ad with given placement id and custom extras.
        public void loadBannerAd(string placementId, Dictionary<string, object> extra)
        {

			// An extra that already holds EXTRA_INFO is serialized unchanged, so the width/height
			// entry is not turned into a size string in that case.
			if(extra != null && extra.ContainsKey(ATBannerAdLoadingExtra.EXTRA_INFO))
			{
				mBannerAdClient.loadBannerAd(placementId, JsonMapper.ToJson(extra));
			}
            else if (extra != null && extra.ContainsKey(ATBannerAdLoadingExtra.KEY_WIDTH_HEIGHT))
            {
                
				// The value under KEY_WIDTH_HEIGHT must be an ATSize, or this cast throws.
				ATSize atSize = (ATSize)extra[ATBannerAdLoadingExtra.KEY_WIDTH_HEIGHT];
                // The caller's dictionary is changed in place, so passing it again takes the first
                // branch. For example, a 320 by 50 size gives "320x50". Add throws if
                // SET_LOAD_DURATION is already a key.
                extra.Add(ATBannerAdLoadingExtra.EXTRA_INFO, atSize.width + "x" + atSize.height);
                extra.Add(ATBannerAdLoadingExtra.SET_LOAD_DURATION, atSize.load_timeout_milsec);
                mBannerAdClient.loadBannerAd(placementId, JsonMapper.ToJson(extra));
            }
            else
            {
                // extra may be null here.
                mBannerAdClient.loadBannerAd(placementId, JsonMapper.ToJson(extra));
            }

        }

        // Check ad status.
        public string checkAdStatus(string placementId)
        {
            return mBannerAdClient.checkAdStatus(placementId);
        }

        // Get a valid ad cache for the given placementid.
        public string getValidAdCaches(string placementId)
        {
            return mBannerAdClient.getValidAdCaches(placementId);
        }

        // Show the banner AD.
        public void showBannerAd(string placementId)
        {
            mBannerAdClient.showBannerAd(placementId);
        }

        // Show banner in a specific position on the view.
        public void showBannerAd(string placementId, ATRect atRect)
        {
            mBannerAdClient.showBannerAd(placementId,atRect, "");
        }

        // Show banner in a specific position on the view.
        public void showBannerAd(string placementId,string s)
        {
            mBannerAdClient.showBannerAd(placementId, s,"");
        }

        // Show banner in a specific position on the view.
        public void showBannerAd(string placementId, ATRect atRect, Dictionary<string, string> dictionary)
        {
            mBannerAdClient.showBannerAd(placementId, atRect, JsonMapper.ToJson(dictionary));
        }

        // Show banner in a specific position on the view.
        public void showBannerAd(string placementId, string s, Dictionary<string, string> dictionary)
        {
            mBannerAdClient.showBannerAd(placementId, s, JsonMapper.ToJson(dictionary));
        }

        // Hide the banner AD.
        public void hideBannerAd(string placementId)
        {
            mBannerAdClient.hideBannerAd(placementId);
        }

        // Clean the banner AD.
        public void cleanBannerAd(string placementId)
        {
            mBannerAdClient.cleanBannerAd(placementId);
        }
    }
}
