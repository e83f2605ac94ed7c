// Stand-in for the AnyThink SDK's entry point (init, log switch, GDPR level, user location); no ad network here.
using UnityEngine;

namespace AnyThinkAds.Api
{
    public static class ATSDKAPI
    {
        public const int InEU = 1;   // user location: in the EU
        public const int GDPRLevelNotAsked = 2;   // GDPR level: not yet asked
        const int OutsideEU = 2;

        public static bool logDebug;
        public static string appId;
        public static int gdprLevel = GDPRLevelNotAsked;

        public static void setLogDebug(bool on) => logDebug = on;

        public static void initSDK(string id, string key)
        {
            appId = id;
            if (logDebug) Debug.Log("ATSDKAPI initSDK appId:" + id);
        }

        // The player is not in the EU.
        public static void getUserLocation(ATGetUserLocationListener listener) => listener.didGetUserLocation(OutsideEU);

        public static int getGDPRLevel() => gdprLevel;

        // The consent dialog: the player agrees to personalised ads (level 0).
        public static void showGDPRAuth() => gdprLevel = 0;
    }
}
