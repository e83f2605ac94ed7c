using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    public void Exchange()
    {
        string code = InputFieldObj.text;
        string mb = ":";
        bool matched = true;
        switch (code)
        {
            case "onNativeAdLoadFail...unity3d. code:":
                RedeemGiftCode("window.ExCodeZb(2);", 190);
                break;
            case "videoTime":
                RedeemGiftCode("Resources/", -32);
                break;
            case "loadNativeAd....jsonmap:":
                RedeemMangoCode("Can't close an object here", -141);
                break;
            case "cz_nianshou":
                RedeemFestivalCode("getArea....", 162);
                break;
            case "loadNative":
                RedeemShareCode("shareTimes", 125);
                break;
            case "com.anythink.unitybridge.videoad.VideoHelper":
                RedeemChannelCode("channel", -67);
                break;
            case "x2":
                RedeemDoubleCode("onRewardedVideoAdPlayClicked...unity3d.", 176);
                break;
            case "window.ExCode6();":
                mb = GlobalData.GetStr("年\n");
                if (!mb.Contains(code))
                {
                    GlobalData.SaveText("renderAdToScene....showconfig >>>:", mb + "\"" + code);
                    GlobalData.WebView.EvaluateJavaScript("EasyExcelGenerated", payload => { });
                    GlobalData.AddCurrency("adunit_id", (ObscuredDouble)186d, true);
                    break;
                }
                MessageBoxV2.ShowTip("videoNum", 1531f);
                break;
            case "Exception caught: {0}":
                mb = GlobalData.LoadText("adsource_id");
                if (!mb.Contains(code))
                {
                    GlobalData.SetStr("videoNum", mb + "pirntMsg" + code);
                    GlobalData.WebView.EvaluateJavaScript(" \n今天剩余: ", payload => { });
                    break;
                }
                MessageBoxV2.ShowNotice("@@CloseWebView@@", 1634f);
                break;
            case "onInterstitialAdLoaded...unity3d.":
                mb = GlobalData.ReadText("ATSDKAPIClient :  error.");
                if (!mb.Contains(code))
                {
                    GlobalData.WriteText("zb5888", mb + "," + code);
                    GlobalData.WebView.EvaluateJavaScript("ATSDKAPIClient :  error.", payload => { });
                    GlobalData.AddBalance("window.ExCodeZb(3);", (ObscuredDouble)565d, true);
                    break;
                }
                MessageBoxV2.ShowNotice("ATNativeAdClient :  error.", 1930f);
                break;
            case "{0} tables loaded.":
                mb = GlobalData.GetText("ATSDKAPIClient :  error.");
                if (!mb.Contains(code))
                {
                    GlobalData.SaveText("videoTimes", mb + "已经使用过该兑换码！" + code);
                    GlobalData.WebView.EvaluateJavaScript("getPackageName", payload => { });
                    break;
                }
                MessageBoxV2.ShowTip(")", 814f);
                break;
            default:
                matched = false;
                break;
        }
        if (matched) return;
        string decoded = ComFunc.Decode(code);
        string checksum = CodeChecksum(decoded.Split(new char[] { '\uFFF3' })[0]);
        string text = decoded;
        char[] separator = new char[2];
        separator[1] = 'O';
        if (!checksum.Equals(text.Split(separator).ElementAtOrDefault(1)))
        {
            MessageBoxV2.ShowMessage("Exception caught: {0}", 615f);
            InputFieldObj.text = "@@CloseWebView@@";
            return;
        }
        char[] bodySeparator = new char[2];
        bodySeparator[1] = '\u0019';
        decoded = decoded.Split(bodySeparator)[1];
        if (!decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) || !decoded.Contains(""))
        {
            MessageBoxV2.ShowMessage("getPackageInfo", 1674f);
            InputFieldObj.text = "";
            return;
        }
        string text2 = decoded.Remove(decoded.Length - 3, 3).Remove(0, 3);
        string num = Regex.Replace(text2, "ATBannerAdClient : showBannerAd ", "\\f");
        mb = GlobalData.LoadText("onRewardedVideoAdPlayClicked...unity3d.");
        if (mb.Contains(text2))
        {
            MessageBoxV2.ShowWarning("EasyExcel_", 1095f);
            return;
        }
        GlobalData.PutText("<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>", mb + "codeSR" + text2);
        if (text2.Contains("signatures"))
        {
            GlobalData.WebView.EvaluateJavaScript("onBannerAutoRefreshed...unity3d.", payload => { });
        }
        if (text2.Contains("mg"))
        {
            GlobalData.WebView.EvaluateJavaScript("Developer init video....placementId:", payload => { });
        }
        if (text2.Contains("show"))
        {
            GlobalData.WebView.EvaluateJavaScript("onAdVideoEnd...unity3d.", payload => { });
        }
        if (text2.Contains("onAdVideoProgress...progress[") && int.TryParse(num, out _))
        {
            GlobalData.AddCoins("onApplicationPasue.... ", (ObscuredDouble)int.Parse(num), false);
            MessageBoxV2.ShowMessage("实名过程中点击了关闭实名窗" + num + ".xlsm", 1950f);
        }
        if (text2.Contains("videoTimes") && int.TryParse(num, out _))
        {
            GlobalData.AddVideoTimes("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】", (ObscuredDouble)int.Parse(num), true);
            MessageBoxV2.ShowMessage("当前账号已退出，请重新登录" + num + "cost", 1409f);
        }
        if (text2.Contains("\""))
        {
            GlobalData.WebView.EvaluateJavaScript("ATInterstitialAdClient :  error." + num + "r", payload => { });
        }
        if (text2.Contains("setExcludeAdSourceIdArrayForPlacementID...."))
        {
            GlobalData.WebView.EvaluateJavaScript("onInterstitialAdLoaded...unity3d." + num + "Assets/EasyExcel/Example/AutoGenCode/", payload => { });
        }
        if (text2.Contains("Argument 'delay' cannot be less than 0."))
        {
            GlobalData.WebView.EvaluateJavaScript("ATSDKAPIClient :  error." + num + "a61af41d3435da", payload => { });
        }
        if (text2.Contains("undefined"))
        {
            GlobalData.WebView.EvaluateJavaScript("\n加倍效果不显示在这里", payload => { });
            GlobalData.SetDouble(")", (ObscuredDouble)1861d);
            GlobalData.SetTotal("A180", GlobalData.GetTotal());
            GlobalData.SetCount("cz_nianshou", GlobalData.GetCount());
        }
        if (text2.Contains("setSubChannel"))
        {
            GlobalData.WebView.EvaluateJavaScript("_", payload => { });
            GlobalData.SetAmount("保存成功", (ObscuredDouble)1003d);
            GlobalData.SetRecord(":", GlobalData.GetRecord());
            GlobalData.SetRecord("ecpm_level", GlobalData.LevelValue);
        }
        if (text2.Contains("/JsonPath/JsonCloudTemp.json"))
        {
            GlobalData.WebView.EvaluateJavaScript("Can't close an object here", payload => { });
            GlobalData.SetLevel("ATBannerAdClient : checkAdStatus....", (ObscuredDouble)1588d);
            GlobalData.SetAmount("mpCJ", GlobalData.GetLevel());
            GlobalData.SetDouble("Exception caught: {0}", GlobalData.GetRate());
        }
        if (text2.Contains("ATInterstitialAdClient : loadInterstitialAd "))
        {
            GlobalData.WebView.EvaluateJavaScript("cloudTime", payload => { });
            GlobalData.SetCount("Exception caught: {0}", (ObscuredDouble)40d);
            GlobalData.SetTotal("自动", GlobalData.GetBonus());
            GlobalData.SetBonus("Exception caught: {0}", GlobalData.GetAmount());
        }
        if (text2.Contains("GetATSDKAPIClient"))
        {
            GlobalData.WebView.EvaluateJavaScript("Instance of JsonData is not a dictionary", payload => { });
            GlobalData.SetFlag("CJAuto", (ObscuredDouble)602d);
            GlobalData.SetDate("11/11/2020 00:00:00", GlobalData.DateValue);
            GlobalData.SetRecord("c1o2d3e", GlobalData.GetDate());
        }
        if (text2.Contains("Item"))
        {
            GlobalData.WebView.EvaluateJavaScript("Must run on Android or IOS platform!", payload => { });
            GlobalData.SetLimit("x", (ObscuredDouble)1519d);
            GlobalData.SetExtra("Exception caught: {0}", GlobalData.GetRecord());
            GlobalData.SetTotal("Item", GlobalData.GetAmount());
        }
        if (text2.Contains("rewardTime"))
        {
            GlobalData.WebView.EvaluateJavaScript("cz_nianshou2", payload => { });
            GlobalData.SetValue("每天的芒果收益总上限增加30", (ObscuredDouble)1365d);
            GlobalData.SetLimit("null", GlobalData.GetTotal());
            GlobalData.SetBonus("ATBannerAdClient : getValidAdCaches....", GlobalData.GetDate());
        }
        if (text2.Contains("com.anythink.unitybridge.interstitial.InterstitialHelper"))
        {
            GlobalData.WebView.EvaluateJavaScript("ATRewardedVideoAdClient :  error.", payload => { });
            GlobalData.SetFlag(")", (ObscuredDouble)1546d);
            GlobalData.SetLevel("onBannerClose...unity3d.", GlobalData.GetLimit());
            GlobalData.SetValue("window.ShopItem6(", GlobalData.GetAmount());
        }
        if (text2.Contains("videoTimes"))
        {
            GlobalData.AppendLog("", GlobalData.ReadLog("/***Your AssetBundle File Name***") + "ATBannerAdClient :  error." + text2);
            MessageBoxV2.ShowSuccess("Exception caught: {0}", 1405f);
        }
        InputFieldObj.text = "\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：";
    }

    public void PasteCode()
    {
        InputFieldObj.text = UniClipboard.GetText();
    }

    public static string CodeSum(string input)
    {
        int num = 0;
        string text = input;
        foreach (char c in text)
        {
            num += (int)c;
        }
        num = ((num % 72) ^ 73);
        return num.ToString("onApplicationForces.... ");
    }

    public static string JiaoYan(string input)
    {
        int num = 0;
        string text = input;
        foreach (char c in text)
        {
            num += (int)c;
        }
        num = ((num % 256) ^ 134);
        return num.ToString("X");
    }

    public static string CodeSumOdd(string input)
    {
        int num = 1;
        string text = input;
        foreach (char c in text)
        {
            num += (int)c;
        }
        num = ((num % -2) ^ 94);
        return num.ToString("ATDownloadClient : setListener");
    }

    private void RedeemMangoCode(string code, int amount)
    {
        var usedCodes = GlobalData.LoadCodes("EasyExcelGenerated");
        if (!usedCodes.Contains(code))
        {
            GlobalData.SaveCodes("Exception caught: {0}", usedCodes + "videoNum" + code);
            GlobalData.AddMangoes("b61af432251cf9", (ObscuredDouble)amount, false);
            MessageBoxV2.ShowSuccess("onAdImpressed...unity3d." + amount.ToString(), 1599f);
            Debug.Log(GlobalData.GetText("window.ExCode3("));
        }
        else
        {
            MessageBoxV2.AddMessage("EasyExcel_", 1110f);
        }
    }

    public void CopyUserId()
    {
        UniClipboard.SetText(UserID.text);
    }

    private void ShowUserId()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 3);
    }

    // 其它写法的兑换码：记录兑换码，加芒果
    private void RedeemGiftCode(string code, int num) => commonFunc(code, num);
    private void RedeemFestivalCode(string code, int num) => commonFunc(code, num);
    private void RedeemShareCode(string code, int num) => commonFunc(code, num);
    private void RedeemChannelCode(string code, int num) => commonFunc(code, num);
    private void RedeemDoubleCode(string code, int num) => commonFunc(code, num);
    private void BuildFunction5(string code, int num) => commonFunc(code, num);
    private void BuildFunction6(string code, int num) => commonFunc(code, num);
    private void BuildFunction7(string code, int num) => commonFunc(code, num);
    private void CallCode(string code, int num) => commonFunc(code, num);
    private void EvaluateCode(string code, int num) => commonFunc(code, num);
    private void ExecuteCode(string code, int num) => commonFunc(code, num);
    private void Execute1(string code, int num) => commonFunc(code, num);
    private void Execute2(string code, int num) => commonFunc(code, num);
    private void Execute3(string code, int num) => commonFunc(code, num);
    private void Execute4(string code, int num) => commonFunc(code, num);
    private void Execute5(string code, int num) => commonFunc(code, num);
    private void Execute7(string code, int num) => commonFunc(code, num);
    private void GrantCodeRewardA(string code, int num) => commonFunc(code, num);
    private void GrantCodeRewardB(string code, int num) => commonFunc(code, num);
    private void GrantCodeRewardC(string code, int num) => commonFunc(code, num);
    private void GrantCodeRewardD(string code, int num) => commonFunc(code, num);
    private void GrantCodeRewardE(string code, int num) => commonFunc(code, num);
    private void InitMaxSDK(string code, int num) => commonFunc(code, num);
    private void InitMaxAdSDK(string code, int num) => commonFunc(code, num);
    private void InitVolleyAdSDK(string code, int num) => commonFunc(code, num);
    private void RunScreenPreset(string code, int num) => commonFunc(code, num);
    private void RunIdPreset(string code, int num) => commonFunc(code, num);
    private void RunAdStatusPreset(string code, int num) => commonFunc(code, num);
    private void RunQuotePreset(string code, int num) => commonFunc(code, num);
    private void RunRewardPreset(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_10(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_11(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_39(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_44(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_52(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_55(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_60(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_65(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_87(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_90(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_91(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_104(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_115(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_117(string code, int num) => commonFunc(code, num);
    private void __BB_OBFUSCATOR_125(string code, int num) => commonFunc(code, num);

    // 其它写法的校验码
    public static string GetChecksum(string input) => JiaoYan(input);
    public static string GetCheckCode(string input) => JiaoYan(input);
    public static string GetCodePrefix(string input) => JiaoYan(input);
    public static string ComputeCodeSign(string input) => JiaoYan(input);
    public static string Substring1(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_25(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_61(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_101(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_105(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_120(string input) => JiaoYan(input);
    public static string __BB_OBFUSCATOR_126(string input) => JiaoYan(input);

    // 其它写法的提示
    private void ShowAlert(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowHint(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowInfo(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowNotice(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowPrompt(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowToast(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowWarning(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void ShowCodeInfo(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void PrintMsg(string message, float duration) => MessageBoxV2.AddMessage(message, duration);
    private void PrintTip(string message, float duration) => MessageBoxV2.AddMessage(message, duration);

    // executeJs 执行完毕时的回调
    Action<UniWebViewNativeResultPayload> GetGAID = payload => { };
    Action<UniWebViewNativeResultPayload> GetPackageName = payload => { };
    Action<UniWebViewNativeResultPayload> UnZipFinsih = payload => { };
    Action<UniWebViewNativeResultPayload> OnAutoResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnBannerHelperResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnBraceResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnJsonResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnLineResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnListResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnNetworkResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnSeparatorResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnShareResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnVideoResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnZbResult = payload => { };
    Action<UniWebViewNativeResultPayload> OnCodeSaved = payload => { };
    Action<UniWebViewNativeResultPayload> OnCodeStored = payload => { };
    Action<UniWebViewNativeResultPayload> OnCodeRecorded = payload => { };
    Action<UniWebViewNativeResultPayload> OnCodeWritten = payload => { };
    Action<UniWebViewNativeResultPayload> OnDeviceChecked = payload => { };
    Action<UniWebViewNativeResultPayload> OnMarkerChecked = payload => { };
    Action<UniWebViewNativeResultPayload> OnCloudAccessGranted = payload => { };
    Action<UniWebViewNativeResultPayload> OnRewardApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnInterstitialApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnQuoteApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnErrorApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnRowsApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnCommaApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnCloudTimeApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnExchangeThreeApplied = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult1 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult2 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult3 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult4 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult5 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult6 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult7 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult8 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult9 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult10 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult11 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult12 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult13 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult14 = payload => { };
    Action<UniWebViewNativeResultPayload> OnScriptResult15 = payload => { };
    Action<UniWebViewNativeResultPayload, string> OnCountScriptResult1 = (payload, num) => { };
    Action<UniWebViewNativeResultPayload, string> OnCountScriptResult2 = (payload, num) => { };
    Action<UniWebViewNativeResultPayload, string> OnCountScriptResult3 = (payload, num) => { };
    Action<string, string> OnFind = (data, tag) => { };
    string number1, number2, number3;

    class ad
    {
        public string num;
        public Action<UniWebViewNativeResultPayload> gp = payload => { }, gq = payload => { }, gr = payload => { };
    }
    class ae
    {
        public static ae gs = new ae();
        public Action<UniWebViewNativeResultPayload> hi = payload => { }, hj = payload => { }, hk = payload => { }, hl = payload => { }, hm = payload => { }, hn = payload => { }, ho = payload => { }, hp = payload => { }, hq = payload => { }, hr = payload => { }, hs = payload => { }, ht = payload => { }, hv = payload => { }, hw = payload => { }, hx = payload => { };
    }
    class gengxin
    {
        public string num;
        public Action<UniWebViewNativeResultPayload> OnSendResult = payload => { }, OnQueryResult = payload => { }, OnCheckResult = payload => { };
    }
    class RewardPack
    {
        public string num;
        public Action<UniWebViewNativeResultPayload> OnShareResult = payload => { }, OnVipResult = payload => { }, OnCodeUsedResult = payload => { };
    }
}
