/*
 * Initializes a rewarded-video ad SDK and, on Android, may preload a video, reporting playback
 * results through flags on GlobalData. InitAds turns on debug logging, asks for the user's
 * location, initializes the SDK and registers a single rewarded-video listener. The listener's
 * only effects beyond logging are setting GlobalData.videoClosed and GlobalData.videoReward.
 */
using System.Collections.Generic;
using UnityEngine;

using AnyThinkAds.Api;

public class Ad {

#region SDK回调
	private class GetLocationListener : ATGetUserLocationListener {
		public void didGetUserLocation(int location) {
			Debug.Log("Developer callback didGetUserLocation(): " + location);
			// The consent prompt shows only for a user located in the EU whose GDPR level is still
			// not asked; any other location or level does nothing.
			if (location == ATSDKAPI.InEU && ATSDKAPI.getGDPRLevel() == ATSDKAPI.GDPRLevelNotAsked) {
				ATSDKAPI.showGDPRAuth ();
			}
		}
    }

	private class ATCallbackListener : ATRewardedVideoListener {

        public void onRewardedVideoAdLoaded(string placementID) {
			Debug.Log("Developer onRewardedVideoAdLoaded------");
		}

		public void onRewardedVideoAdLoadFail(string placementID, string code, string message) {
			Debug.Log("Developer onRewardedVideoAdLoadFail------:code" + code + "--message:" + message);
		}

		public void onRewardedVideoAdPlayStart(string placementID, ATCallbackInfo callbackInfo) {
			Debug.Log("Developer onRewardedVideoAdPlayStart------");
		}

		public void onRewardedVideoAdPlayEnd(string placementID, ATCallbackInfo callbackInfo) {
			Debug.Log("Developer onRewardedVideoAdPlayEnd------");
		}

		public void onRewardedVideoAdPlayFail(string placementID, string code, string message) {
			Debug.Log("Developer onRewardedVideoAdPlayFail------code:" + code + "---message:" + message);
		}
		
		public void onRewardedVideoAdPlayClosed(string placementID, bool isReward, ATCallbackInfo callbackInfo) {
			Debug.Log ("Developer onRewardedVideoAdPlayClosed------isReward:" + isReward);
			// Closing is reported apart from rewarding: this flag is set whatever isReward holds,
			// while videoReward is set only by onReward.
			GlobalData.videoClosed = true;
		}

		public void onRewardedVideoAdPlayClicked(string placementID, ATCallbackInfo callbackInfo) {
			Debug.Log("Developer onRewardVideoAdPlayClicked------");
		}

		public void onReward(string placementID, ATCallbackInfo callbackInfo) {
			Debug.Log ("Developer onReward------");
			GlobalData.videoReward = true;
		}
	}
#endregion

	public static string placementId = "YOUR_PLACEMENT_ID";
	static ATCallbackListener videoListener;

	public static void InitAds()
	{
        ATSDKAPI.setLogDebug(true);
		ATSDKAPI.getUserLocation (new GetLocationListener());
		ATSDKAPI.initSDK ("YOUR_APP_ID", "YOUR_APP_KEY");

		// The null check keeps repeated InitAds calls to one registered listener, though SDK init
		// and the location lookup run again each time.
		if (videoListener == null) {
			videoListener = new ATCallbackListener ();
			Debug.Log ("Developer init video....placementId:" + placementId);
			ATRewardedVideo.Instance.setListener (videoListener);
		}
        if (UnityEngine.Application.platform == RuntimePlatform.Android) {
            // Preloads only for non-VIP users with videoNum above zero or share equal to one; for
            // example vip 0, videoNum 0 and share 1 still loads.
            if (GlobalData.GetValue("vip") == 0 && (GlobalData.GetValue("videoNum") > 0 || GlobalData.GetValue("share") == 1))
            {
                loadVideo();
            }
        }
    }

	public static void loadVideo()
	{
		// An empty map passes no extra load parameters.
		Dictionary<string,string> localMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd (placementId, localMap);
	}
}
