using UnityEngine;
using System.Linq;
using System.Text.RegularExpressions;

public partial class ExchangeCode : MonoBehaviour
{
    public void OnExchange()
    {
        string code = InputFieldObj.text;
        string stored;
        bool matched = true;
        switch (code)
        {
            case "exc5":
                __BB_OBFUSCATOR_52("item", 68);
                break;
            case "ATInterstitialAdClient : clean":
                __BB_OBFUSCATOR_65("\n老板大气！", -59);
                break;
            case "deniedUploadDeviceInfo....":
                __BB_OBFUSCATOR_44("ATNativeAdClient :  error.", 17);
                break;
            case "Exception caught: {0}":
                __BB_OBFUSCATOR_89("吉", -70);
                break;
            case "loadInterstitialAd":
                __BB_OBFUSCATOR_37("videoNum", 140);
                break;
            case "http://192.168.8.103:8080":
                __BB_OBFUSCATOR_65("onAdCloseButtonClicked...unity3d", 177);
                break;
            case "x":
                __BB_OBFUSCATOR_60("videoNum", -159);
                break;
            case "item":
                stored = GlobalData.__BB_OBFUSCATOR_13("isAdReady");
                if (!stored.Contains(code))
                {
                    GlobalData.__BB_OBFUSCATOR_139("mg", stored + "DamageRanking" + code);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("setLogDebug....", ae.gs.hi);
                    GlobalData.__BB_OBFUSCATOR_30("当前无账号信息", 1994d, false);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_20("", 1386f);
                }
                break;
            case "shareTimes":
                stored = GlobalData.__BB_OBFUSCATOR_79("Name");
                if (!stored.Contains(code))
                {
                    GlobalData.__BB_OBFUSCATOR_141("cost", stored + "Developer onRewardedVideoAdLoadFail------:code" + code);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("showBannerAd", ae.gs.hj);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_25("【切换到登录界面，你可以重新进入游戏】", 1572f);
                }
                break;
            case "Argument 'frames' cannot be less than 0.":
                stored = GlobalData.__BB_OBFUSCATOR_112("ATBannerAdClient : showBannerAd ");
                if (!stored.Contains(code))
                {
                    GlobalData.__BB_OBFUSCATOR_3("window.ExCode5();", stored + "<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>" + code);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("", ae.gs.hk);
                    GlobalData.__BB_OBFUSCATOR_30("onBannerAutoRefreshed...unity3d.", 701d, false);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_3("", 965f);
                }
                break;
            case "观看简短的视频，获得 ":
                stored = GlobalData.GetStr("exc6");
                if (!stored.Contains(code))
                {
                    GlobalData.__BB_OBFUSCATOR_2("onInterstitialAdPlayStart...unity3d.", stored + "codeSR" + code);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("mg", ae.gs.hl);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_2("Must run on Android or IOS platform!", 862f);
                }
                break;
            default:
                matched = false;
                break;
        }
        if (matched) return;

        string decoded = ComFunc.__BB_OBFUSCATOR_4(code);
        if (!__BB_OBFUSCATOR_80(decoded.Split('~').ElementAtOrDefault(1) ?? "").Equals(decoded.Split('A')[0]))
        {
            MessageBoxV2.__BB_OBFUSCATOR_25("signatures", 1005f);
            InputFieldObj.text = ",";
            return;
        }
        decoded = decoded.Split('9')[1];
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 4)) && decoded.Contains("vip"))
        {
            ad reward = new ad();
            string payload = decoded.Remove(decoded.Length - 6, 6).Remove(0, 6);
            reward.num = Regex.Replace(payload, "getValidAdCaches", "");
            Regex.Replace(payload, "window.ExCodeZb(7);", "onAdCloseButtonClicked...unity3d", RegexOptions.IgnoreCase);
            stored = GlobalData.__BB_OBFUSCATOR_134("Type {0} can't act as an array");
            if (stored.Contains(payload))
            {
                MessageBoxV2.__BB_OBFUSCATOR_3("Exception caught: {0}", 1997f);
                return;
            }
            GlobalData.SetStr("cloudTime", stored + "shareTimes" + payload);
            if (payload.Contains("ATBannerAdClient : getValidAdCaches...."))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoTimes", ae.gs.hm);
            }
            if (payload.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("scenario_id", ae.gs.hn);
            }
            if (payload.Contains("Canvas(Clone)"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Developer onRewardedVideoAdPlayStart------", ae.gs.ho);
            }
            if (payload.Contains("\"") && int.TryParse(reward.num, out _))
            {
                GlobalData.__BB_OBFUSCATOR_30("getPackageName", int.Parse(reward.num), false);
                MessageBoxV2.__BB_OBFUSCATOR_11("over" + reward.num + "Can't add a value here", 1695f);
            }
            if (payload.Contains("shareTimes") && int.TryParse(reward.num, out _))
            {
                GlobalData.ChangeValue("Exception caught: {0}", int.Parse(reward.num), false);
                MessageBoxV2.__BB_OBFUSCATOR_2("ATBannerAdClient : checkAdStatus...." + reward.num + "showGDPRAuth", 567f);
            }
            if (payload.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("" + reward.num + ":", reward.gp);
            }
            if (payload.Contains("ATRewardedVideoAdClient :  error."))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ATBannerAdClient :  error." + reward.num + "showBannerAd", reward.gq);
            }
            if (payload.Contains(","))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("window.ExCode5();" + reward.num + "CJAuto", reward.gr);
            }
            if (payload.Contains("setExcludeBundleIdArray"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("onRewardedVideoAdPlayClicked...unity3d.", ae.gs.hp);
                GlobalData.__BB_OBFUSCATOR_91(" 芒果", 1709d);
                GlobalData.__BB_OBFUSCATOR_96("toByteArray", GlobalData.__BB_OBFUSCATOR_19());
                GlobalData.__BB_OBFUSCATOR_125("window.ExCode5();", GlobalData.__BB_OBFUSCATOR_76());
            }
            if (payload.Contains("onResume"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("JsonData instance doesn't hold a long", ae.gs.hq);
                GlobalData.__BB_OBFUSCATOR_108("Exception caught: {0}", 259d);
                GlobalData.__BB_OBFUSCATOR_99("\"", GlobalData.__BB_OBFUSCATOR_42());
                GlobalData.__BB_OBFUSCATOR_33("setDebugLogOpen", GlobalData.__BB_OBFUSCATOR_116());
            }
            if (payload.Contains("{0} tables loaded."))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("F2", ae.gs.hr);
                GlobalData.__BB_OBFUSCATOR_96("codeSR", 1022d);
                GlobalData.__BB_OBFUSCATOR_114("Exception caught: {0}", GlobalData.__BB_OBFUSCATOR_19());
                GlobalData.__BB_OBFUSCATOR_114("videoNum", GlobalData.__BB_OBFUSCATOR_43());
            }
            if (payload.Contains("Exception caught: {0}"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("", ae.gs.hs);
                GlobalData.__BB_OBFUSCATOR_33("onPause", 914d);
                GlobalData.__BB_OBFUSCATOR_91("Exception caught: {0}", GlobalData.__BB_OBFUSCATOR_120());
                GlobalData.__BB_OBFUSCATOR_89("ATNativeAdClient :  error.", GlobalData.CDOLIABEBMH);
            }
            if (payload.Contains("exc1"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("zb328", ae.gs.ht);
                GlobalData.__BB_OBFUSCATOR_15("Dialog/", 570d);
                GlobalData.__BB_OBFUSCATOR_99("Exception caught: {0}", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_114("ATRewardedVideoAdClient : hasAdReady....", GlobalData.__BB_OBFUSCATOR_127());
            }
            if (payload.Contains("scenario_id"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("\"", ae.gs.hv);
                GlobalData.__BB_OBFUSCATOR_125("initCustomMap....", 1475d);
                GlobalData.__BB_OBFUSCATOR_108("cz_nianshou", GlobalData.__BB_OBFUSCATOR_64());
                GlobalData.__BB_OBFUSCATOR_77("http://pay.example/pay2.html?userid=", GlobalData.__BB_OBFUSCATOR_43());
            }
            if (payload.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("vip", ae.gs.hw);
                GlobalData.__BB_OBFUSCATOR_33(".xlsm", 974d);
                GlobalData.__BB_OBFUSCATOR_114("mg", GlobalData.__BB_OBFUSCATOR_103());
                GlobalData.__BB_OBFUSCATOR_15("videoTimes", GlobalData.CDOLIABEBMH);
            }
            if (payload.Contains("\\f"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("A pool for type '{0}' already exists.", ae.gs.hx);
                GlobalData.__BB_OBFUSCATOR_33("Exception caught: {0}", 837d);
                GlobalData.__BB_OBFUSCATOR_89("", GlobalData.__BB_OBFUSCATOR_28());
                GlobalData.__BB_OBFUSCATOR_74("", GlobalData.__BB_OBFUSCATOR_127());
            }
            if (payload.Contains("System.Collections.IDictionary"))
            {
                GlobalData.__BB_OBFUSCATOR_61("", GlobalData.__BB_OBFUSCATOR_129("onRewardedVideoAdPlayStart...unity3d.") + "seq" + payload);
                MessageBoxV2.__BB_OBFUSCATOR_6("toByteArray", 1606f);
            }
            InputFieldObj.text = "Instance of JsonData is not a dictionary";
            return;
        }
        MessageBoxV2.__BB_OBFUSCATOR_25("zb298", 1896f);
        InputFieldObj.text = "jc";
    }

    private void ShowUserId2()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 0);
    }
}
