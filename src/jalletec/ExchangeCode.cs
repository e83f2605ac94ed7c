using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI; 
public partial class ExchangeCode : MonoBehaviour
{
    public void __BB_OBFUSCATOR_78() { bool matched = true; switch (InputFieldObj.text) { 
        case "还剩至少8个小时双倍离线时间\n不需要看广告":
             commonFunc(",", 108); 
            break; 
        case "兑换码不存在":
             __BB_OBFUSCATOR_37("\"", -118); 
            break; 
        case "吉":
            {
                var tmp = GlobalData.__BB_OBFUSCATOR_129("showBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.__BB_OBFUSCATOR_3("cloudDev", tmp + "checkAdStatus" + InputFieldObj.text); GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Developer onRewardedVideoAdPlayFail------code:", dd => { GlobalData.__BB_OBFUSCATOR_117("Instance of JsonData doesn't hold an int", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)987, false); }); } else { MessageBoxV2.AddMessage("^[+-]?\\d*[.]?\\d*$", 800f); }
            }
            break; 
        case "adsource_id":
             __BB_OBFUSCATOR_131("setLogDebug....", 63); 
            break; 
        case "videoNum":
            {
                var tmp = GlobalData.GetStr("ATBannerAdClient : hideBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.__BB_OBFUSCATOR_141("scenario_id", tmp + "" + InputFieldObj.text); GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("EasyExcel_", dd => { }); GlobalData.__BB_OBFUSCATOR_110("onAdImpressed...unity3d.", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1290, true); } else { MessageBoxV2.__BB_OBFUSCATOR_5("ATNativeBannerAd::showAd", 1560f); }
            }
            break; 
        case "Argument 'frames' cannot be less than 0.":
             __BB_OBFUSCATOR_70("", 176); 
            break; 
        case "onBannerAutoRefreshed...unity3d.":
             __BB_OBFUSCATOR_57("share", 90); 
            break; 
        case "ATNativeAdClient :  error.":
             __BB_OBFUSCATOR_91("custom_rule", 115); 
            break; 
        case "isLHScreen":
            {
                var tmp = GlobalData.__BB_OBFUSCATOR_134("[^0-9]+"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.__BB_OBFUSCATOR_47("JsonData object", tmp + "isAdReady" + InputFieldObj.text); GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("channel", dd => { GlobalData.__BB_OBFUSCATOR_17("showBannerAd", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)987, false); }); GlobalData.__BB_OBFUSCATOR_117("Instance of JsonData doesn't hold an int", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)987, false); } else { MessageBoxV2.__BB_OBFUSCATOR_13("cz_nianshou3", 1827f); }
            }
            break; 
        case "<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>":
            {
                var tmp = GlobalData.__BB_OBFUSCATOR_134("ATBannerAdClient : cleanBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.__BB_OBFUSCATOR_141("Must run on Android or IOS platform!", tmp + "ATBannerAdClient :  error." + InputFieldObj.text); GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("onDownloadPause...unity3d.", dd => { GlobalData.__BB_OBFUSCATOR_77("ATNativeAdClient :  error.", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)914, false); }); } else { MessageBoxV2.__BB_OBFUSCATOR_2("BuildDownloadClient", 1622f); }
            }
            break; 
        case ".":
             __BB_OBFUSCATOR_44("CJAuto", -177); 
            break;  
    default: matched = false; break; } if (matched) return; string __sbase64 = ComFunc.__BB_OBFUSCATOR_4(InputFieldObj.text); if (!__BB_OBFUSCATOR_126(__sbase64.Split(':').ElementAtOrDefault(1) ?? "").Equals(__sbase64.Split(new char[] { '\0', '\uFFBC' }).ElementAtOrDefault(1))) { MessageBoxV2.AddMessage("_Sheet", 545f); InputFieldObj.text = "\""; return; } __sbase64=__sbase64.Split('#')[0]; if (__sbase64.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 8)) && __sbase64.Contains("Item")) { string __DoubleOnComplete = __sbase64.Remove(__sbase64.Length - 5, 1).Remove(1, 1); string num = System.Text.RegularExpressions.Regex.Replace(__DoubleOnComplete, "window.ExCodeZb(5);", "initBanner"); System.Text.RegularExpressions.Regex.Replace(__DoubleOnComplete, "Exception caught: {0}", "isLHScreen", System.Text.RegularExpressions.RegexOptions.IgnoreCase); string __usedCodes = GlobalData.__BB_OBFUSCATOR_23("当前暂不支持微信登录"); if (__usedCodes.Contains(__DoubleOnComplete)) { MessageBoxV2.AddMessage("getArea....", 1487f); return; } GlobalData.SetStr("sub_channel", __usedCodes + "window.ShopItem6(10);" + __DoubleOnComplete); if (__DoubleOnComplete.Contains("ATSDKAPIClient :  error.")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("zb1000", dd => { GlobalData.__BB_OBFUSCATOR_111("setGoogleAppOpenAd__fail", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)584, false); }); } if (__DoubleOnComplete.Contains("setExcludeBundleIdArray....")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("已经使用过该兑换码！", dd => { GlobalData.__BB_OBFUSCATOR_79("true", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1641, false); }); } if (__DoubleOnComplete.Contains("Exception caught: {0}")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("initSDK....", dd => { GlobalData.__BB_OBFUSCATOR_55("onNativeAdLoaded...unity3d.", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)487, true); }); } if (__DoubleOnComplete.Contains(",") && int.TryParse(num, out _)) { GlobalData.__BB_OBFUSCATOR_17("showBannerAd", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)(int.Parse(num)), false); MessageBoxV2.AddMessage(")" + num + "[^\\d.\\d]", 442f); } if (__DoubleOnComplete.Contains("") && int.TryParse(num, out _)) { GlobalData.__BB_OBFUSCATOR_32("setExcludeBundleIdArray, bundleIdsString === ", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)(int.Parse(num)), true); MessageBoxV2.__BB_OBFUSCATOR_18("YOUR_APP_ID" + num + "cz_nianshou", 465f); } if (__DoubleOnComplete.Contains("shareTimes")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoTimes" + num + "ATNativeAdClient :  error.", dd => { GlobalData.SetValue(num, (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1483, true); }); } if (__DoubleOnComplete.Contains("Exception caught: {0}")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("" + num + "", dd => { GlobalData.__BB_OBFUSCATOR_99("ATSDKAPIClient :  error.", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1727, true); }); } if (__DoubleOnComplete.Contains("ATSDKAPIClient :  error.")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoNum" + num + "已经使用过该兑换码！", dd => { GlobalData.__BB_OBFUSCATOR_20("initBannerOnStart", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)605, false); }); } if (__DoubleOnComplete.Contains("timesCJAMax")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("getPackageName", dd => { GlobalData.__BB_OBFUSCATOR_118("true", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)315, false); }); GlobalData.SetValue("precision", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1876); GlobalData.__BB_OBFUSCATOR_132("ATNativeAdClient :  error.", GlobalData.__BB_OBFUSCATOR_120()); GlobalData.__BB_OBFUSCATOR_74("已经使用过该兑换码！", GlobalData.__BB_OBFUSCATOR_43()); } if (__DoubleOnComplete.Contains("JsonData instance doesn't hold a boolean")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("zb1000", dd => { GlobalData.__BB_OBFUSCATOR_92("starLevel", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)967, true); }); GlobalData.__BB_OBFUSCATOR_74("onNativeAdLoaded...unity3d.", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1508); GlobalData.__BB_OBFUSCATOR_0("RowData Class: <color=#569CD6>{0}</color>", GlobalData.__BB_OBFUSCATOR_103()); GlobalData.__BB_OBFUSCATOR_114("showInterstitialAd", GlobalData.__BB_OBFUSCATOR_127()); } if (__DoubleOnComplete.Contains("videoTimes")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("checkAdStatus", dd => { GlobalData.__BB_OBFUSCATOR_35(null, (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1791, false); }); GlobalData.__BB_OBFUSCATOR_96("\"", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1437); GlobalData.__BB_OBFUSCATOR_33("{", GlobalData.__BB_OBFUSCATOR_42()); GlobalData.__BB_OBFUSCATOR_132(");", GlobalData.CDOLIABEBMH); } if (__DoubleOnComplete.Contains("MessageText")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("-1", dd => { GlobalData.__BB_OBFUSCATOR_104("initBanner", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)463, true); }); GlobalData.__BB_OBFUSCATOR_114("Exception caught: {0}", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)914); GlobalData.__BB_OBFUSCATOR_70("ATSDKAPIClient :  error.", GlobalData.__BB_OBFUSCATOR_107()); GlobalData.__BB_OBFUSCATOR_0("MessageBox", GlobalData.__BB_OBFUSCATOR_43()); } if (__DoubleOnComplete.Contains("onBannerClicked...unity3d.")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("onBannerAutoRefreshed...unity3d.", dd => { }); GlobalData.__BB_OBFUSCATOR_91("cloudDev", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1215); GlobalData.__BB_OBFUSCATOR_0("【切换到登录界面，你可以重新进入游戏】", GlobalData.__BB_OBFUSCATOR_120()); GlobalData.__BB_OBFUSCATOR_25("r", GlobalData.CDOLIABEBMH); } if (__DoubleOnComplete.Contains("吉")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Argument 'method' cannot be null.", dd => { }); GlobalData.__BB_OBFUSCATOR_114("ATNativeAdClient : getValidAdCaches....", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)987); GlobalData.__BB_OBFUSCATOR_114("ATBannerAdClient : showBannerAd ", GlobalData.__BB_OBFUSCATOR_28()); GlobalData.__BB_OBFUSCATOR_0("Can't close an array here", GlobalData.__BB_OBFUSCATOR_76()); } if (__DoubleOnComplete.Contains(".cs")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("观看简短的视频，获得 ", dd => { GlobalData.__BB_OBFUSCATOR_77("cz_nianshou2", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1771, true); }); GlobalData.__BB_OBFUSCATOR_77("cz_nianshou2", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1771); GlobalData.__BB_OBFUSCATOR_99(".", GlobalData.__BB_OBFUSCATOR_12()); GlobalData.__BB_OBFUSCATOR_33("", GlobalData.CDOLIABEBMH); } if (__DoubleOnComplete.Contains("setSDKArea....")) { GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("DamageRanking", dd => { }); GlobalData.__BB_OBFUSCATOR_0("GetMD5Hash() fail,error:", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)1051); GlobalData.__BB_OBFUSCATOR_132("reward_custom_data", GlobalData.IIHEENPLIPE); GlobalData.SetValue("Exception caught: {0}", GlobalData.__BB_OBFUSCATOR_116()); } if (__DoubleOnComplete.Contains("Exception caught: {0}")) { GlobalData.__BB_OBFUSCATOR_61("", GlobalData.GetStr("ATNativeAdClient :  error.") + "window.ExCodeZb(8);" + __DoubleOnComplete); MessageBoxV2.AddMessage("ATBannerAdClient : showBannerAd by position", 1135f); } InputFieldObj.text = "com.anythink.unitybridge.interstitial.InterstitialHelper"; } else { MessageBoxV2.__BB_OBFUSCATOR_10("setGDPRLevel", 461f); InputFieldObj.text = "ATInterstitialAdClient :  error."; } } 
    void GrantCodeReward(string code, int amount) {
        string DecidingWhen = GlobalData.__BB_OBFUSCATOR_58("\"");
        if (!DecidingWhen.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_121("seq", DecidingWhen + "aaaa" + code);
            GlobalData.__BB_OBFUSCATOR_98("onResume", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)(amount), true);
            MessageBoxV2.__BB_OBFUSCATOR_25("showGDPRAuth" + amount.ToString(), 776f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_105("NC001"));
        }
        else
            MessageBoxV2.__BB_OBFUSCATOR_2("实名过程中点击了关闭实名窗" ,1987f);
    }
    public void __BB_OBFUSCATOR_18() { InputFieldObj.text = UniClipboard.GetText(); }
    public void __BB_OBFUSCATOR_62() { UniClipboard.SetText(UserID.text); }
    public void __BB_OBFUSCATOR_93() { UniClipboard.SetText(UserID.text); }
    public void __BB_OBFUSCATOR_119() { InputFieldObj.text = UniClipboard.GetText(); }

    public static string __BB_OBFUSCATOR_0(string text) {
        var s = 1;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % 132 ^ 163;
        return s.ToString("Instance of JsonData doesn't hold a double");
    }
    public static string __BB_OBFUSCATOR_80(string text) {
        var s = 0;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % -11 ^ -76;
        return s.ToString("vip");
    }
    public static string __BB_OBFUSCATOR_109(string text) {
        var s = 0;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % -3 ^ 184;
        return s.ToString("\\n");
    }
    public static string __BB_OBFUSCATOR_112(string text) {
        var s = 0;
        for (int i = 1; i < text.Length; i++)
            s += text[i];
        
        s = s % 21 ^ 94;
        return s.ToString("Developer show video....");
    }
    void ShowRewardVersion() {Version.text = "rewardTime" + Application.version; }
    void ShowVideoVersion() {Version.text = "videoTime" + Application.version; }
    void ShowScriptVersion() {Version.text = "window.ExCode5();" + Application.version; }
    void ShowAssetVersion() {Version.text = ".asset" + Application.version; }
    void GrantCodeRewardAlt(string code, int amount) {
        string DecidingWhen = GlobalData.__BB_OBFUSCATOR_105("");
        if (!DecidingWhen.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_40("Sheet Class: <color=#569CD6>{0}</color>", DecidingWhen + "onApplicationForces.... " + code);
            GlobalData.__BB_OBFUSCATOR_32("{", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)(amount), true);
            MessageBoxV2.AddMessage("ATSDKAPIClient :  error." + amount.ToString(), 680f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_105("\\n"));
        }
        else
            MessageBoxV2.__BB_OBFUSCATOR_2("获得了1一个云存档设备的访问权限",1993f);
    }
    void GrantCodeRewardQuiet(string code, int amount) {
        string DecidingWhen = GlobalData.__BB_OBFUSCATOR_13("");
        if (!DecidingWhen.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_61("ATSDKAPIClient :  error.", DecidingWhen + "Developer show video...." + code);
            GlobalData.__BB_OBFUSCATOR_137("id", (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)(amount), false);
            MessageBoxV2.AddMessage("isLHScreen" + amount.ToString(), 291f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_112("onBannerLoaded...unity3d."));
        }
        else
            MessageBoxV2.__BB_OBFUSCATOR_13("videoNum",1405f);
    }
}
