/*
 * Redeems codes typed or pasted into an input field and applies their rewards through GlobalData
 * and the shared web view. Exchange first checks the text against a fixed set of literal codes.
 * Anything else is decoded, checked against a checksum and against the device identifier, and then
 * scanned for markers that trigger rewards. Each redemption appends the code to a string kept
 * through GlobalData, and later attempts are refused when that string already contains the code.
 * The static sum helpers reduce a string's character codes to a short check value.
 */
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
        // Cleared only by the default branch, so a literal match returns after the switch and
        // never reaches the decoding path.
        bool matched = true;
        switch (code)
        {
            case "onNativeAdLoadFail...unity3d. code:":
                // These cases hand a fixed argument and amount to commonFunc. That method decides
                // itself whether the code was already used.
                commonFunc("window.ExCodeZb(2);", 190);
                break;
            case "videoTime":
                commonFunc("Resources/", -32);
                break;
            case "loadNativeAd....jsonmap:":
                // RedeemMangoCode does its own used-code check, then applies the negative amount
                // and shows a message.
                RedeemMangoCode("Can't close an object here", -141);
                break;
            case "cz_nianshou":
                commonFunc("getArea....", 162);
                break;
            case "loadNative":
                commonFunc("shareTimes", 125);
                break;
            case "com.anythink.unitybridge.videoad.VideoHelper":
                commonFunc("channel", -67);
                break;
            case "x2":
                commonFunc("onRewardedVideoAdPlayClicked...unity3d.", 176);
                break;
            case "window.ExCode6();":
                // The stored value is one string of earlier codes joined by separators. A Contains
                // test on it counts a code as used if it appears anywhere in that string.
                mb = GlobalData.GetStr("年\n");
                if (!mb.Contains(code))
                {
                    // Appending before the reward runs records the code even if the script or
                    // value change that follows fails.
                    GlobalData.SetStr("renderAdToScene....showconfig >>>:", mb + "\"" + code);
                    GlobalData.nowWebView.EvaluateJavaScript("EasyExcelGenerated", payload => { });
                    GlobalData.ChangeValue("adunit_id", 186d, true);
                    break;
                }
                MessageBoxV2.AddMessage("videoNum", 1531f);
                break;
            case "Exception caught: {0}":
                mb = GlobalData.GetStr("adsource_id");
                if (!mb.Contains(code))
                {
                    GlobalData.SetStr("videoNum", mb + "pirntMsg" + code);
                    GlobalData.nowWebView.EvaluateJavaScript(" \n今天剩余: ", payload => { });
                    break;
                }
                MessageBoxV2.AddMessage("@@CloseWebView@@", 1634f);
                break;
            case "onInterstitialAdLoaded...unity3d.":
                mb = GlobalData.GetStr("ATSDKAPIClient :  error.");
                if (!mb.Contains(code))
                {
                    GlobalData.SetStr("zb5888", mb + "," + code);
                    GlobalData.nowWebView.EvaluateJavaScript("ATSDKAPIClient :  error.", payload => { });
                    GlobalData.ChangeValue("window.ExCodeZb(3);", 565d, true);
                    break;
                }
                MessageBoxV2.AddMessage("ATNativeAdClient :  error.", 1930f);
                break;
            case "{0} tables loaded.":
                mb = GlobalData.GetStr("ATSDKAPIClient :  error.");
                if (!mb.Contains(code))
                {
                    GlobalData.SetStr("videoTimes", mb + "已经使用过该兑换码！" + code);
                    GlobalData.nowWebView.EvaluateJavaScript("getPackageName", payload => { });
                    break;
                }
                MessageBoxV2.AddMessage(")", 814f);
                break;
            default:
                matched = false;
                break;
        }
        // Literal codes are finished here. Unmatched text continues as an encoded code.
        if (matched) return;
        string decoded = ComFunc.StringDecoding(code);
        string checksum = CodeChecksum(decoded.Split(new char[] { '\uFFF3' })[0]);
        string text = decoded;
        char[] separator = new char[2];
        separator[1] = 'O';
        // The separator array also holds '\0', so the text splits on either '\0' or 'O'.
        // ElementAtOrDefault gives null when there is no second part, and that counts as a
        // mismatch.
        if (!checksum.Equals(text.Split(separator).ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("Exception caught: {0}", 615f);
            InputFieldObj.text = "@@CloseWebView@@";
            return;
        }
        char[] bodySeparator = new char[2];
        bodySeparator[1] = '\u0019';
        decoded = decoded.Split(bodySeparator)[1];
        // Ties the code to a device: the body must include the first six characters of
        // deviceUniqueIdentifier, so that identifier must be at least six long.
        if (!decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) || !decoded.Contains(""))
        {
            MessageBoxV2.AddMessage("getPackageInfo", 1674f);
            InputFieldObj.text = "";
            return;
        }
        // Removes three characters from each end, so "abcXYZdef" becomes "XYZ". Bodies shorter
        // than six characters make Remove throw.
        string text2 = decoded.Remove(decoded.Length - 3, 3).Remove(0, 3);
        // num is used only where int.TryParse accepts it, so a body whose remaining text is not
        // numeric grants no numeric reward.
        string num = Regex.Replace(text2, "ATBannerAdClient : showBannerAd ", "\\f");
        mb = GlobalData.GetStr("onRewardedVideoAdPlayClicked...unity3d.");
        // A repeat of the same body is refused before anything is recorded or granted.
        if (mb.Contains(text2))
        {
            MessageBoxV2.AddMessage("EasyExcel_", 1095f);
            return;
        }
        GlobalData.SetStr("<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>", mb + "codeSR" + text2);
        // The marker checks are independent ifs, so one body can trigger several rewards in order.
        if (text2.Contains("signatures"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("onBannerAutoRefreshed...unity3d.", payload => { });
        }
        if (text2.Contains("mg"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Developer init video....placementId:", payload => { });
        }
        if (text2.Contains("show"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("onAdVideoEnd...unity3d.", payload => { });
        }
        if (text2.Contains("onAdVideoProgress...progress[") && int.TryParse(num, out _))
        {
            // This Parse cannot fail, because TryParse on the same string succeeded just before
            // it. For example, a num of "50" adds 50 through ChangeValue.
            GlobalData.ChangeValue("onApplicationPasue.... ", int.Parse(num), false);
            MessageBoxV2.AddMessage("实名过程中点击了关闭实名窗" + num + ".xlsm", 1950f);
        }
        if (text2.Contains("videoTimes") && int.TryParse(num, out _))
        {
            // Shares the "videoTimes" marker with the block at 207, so a numeric body with that
            // marker also gets that second record and message.
            GlobalData.ChangeValue("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】", int.Parse(num), true);
            MessageBoxV2.AddMessage("当前账号已退出，请重新登录" + num + "cost", 1409f);
        }
        if (text2.Contains("\""))
        {
            GlobalData.nowWebView.EvaluateJavaScript("ATInterstitialAdClient :  error." + num + "r", payload => { });
        }
        if (text2.Contains("setExcludeAdSourceIdArrayForPlacementID...."))
        {
            GlobalData.nowWebView.EvaluateJavaScript("onInterstitialAdLoaded...unity3d." + num + "Assets/EasyExcel/Example/AutoGenCode/", payload => { });
        }
        if (text2.Contains("Argument 'delay' cannot be less than 0."))
        {
            GlobalData.nowWebView.EvaluateJavaScript("ATSDKAPIClient :  error." + num + "a61af41d3435da", payload => { });
        }
        if (text2.Contains("undefined"))
        {
            // Each block of this kind runs a script, sets one key to a fixed number, then stores
            // the current GlobalData.nsMg() result under two more keys.
            GlobalData.nowWebView.EvaluateJavaScript("\n加倍效果不显示在这里", payload => { });
            GlobalData.SetValue(")", 1861d);
            GlobalData.SetValue("A180", GlobalData.nsMg());
            GlobalData.SetValue("cz_nianshou", GlobalData.nsMg());
        }
        if (text2.Contains("setSubChannel"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("_", payload => { });
            GlobalData.SetValue("保存成功", 1003d);
            GlobalData.SetValue(":", GlobalData.nsMg());
            GlobalData.SetValue("ecpm_level", GlobalData.nsMg());
        }
        if (text2.Contains("/JsonPath/JsonCloudTemp.json"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Can't close an object here", payload => { });
            GlobalData.SetValue("ATBannerAdClient : checkAdStatus....", 1588d);
            GlobalData.SetValue("mpCJ", GlobalData.nsMg());
            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
        }
        if (text2.Contains("ATInterstitialAdClient : loadInterstitialAd "))
        {
            GlobalData.nowWebView.EvaluateJavaScript("cloudTime", payload => { });
            GlobalData.SetValue("Exception caught: {0}", 40d);
            GlobalData.SetValue("自动", GlobalData.nsMg());
            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
        }
        if (text2.Contains("GetATSDKAPIClient"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Instance of JsonData is not a dictionary", payload => { });
            GlobalData.SetValue("CJAuto", 602d);
            GlobalData.SetValue("11/11/2020 00:00:00", GlobalData.nsMg());
            GlobalData.SetValue("c1o2d3e", GlobalData.nsMg());
        }
        if (text2.Contains("Item"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Must run on Android or IOS platform!", payload => { });
            GlobalData.SetValue("x", 1519d);
            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
            GlobalData.SetValue("Item", GlobalData.nsMg());
        }
        if (text2.Contains("rewardTime"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("cz_nianshou2", payload => { });
            GlobalData.SetValue("每天的芒果收益总上限增加30", 1365d);
            GlobalData.SetValue("null", GlobalData.nsMg());
            GlobalData.SetValue("ATBannerAdClient : getValidAdCaches....", GlobalData.nsMg());
        }
        if (text2.Contains("com.anythink.unitybridge.interstitial.InterstitialHelper"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("ATRewardedVideoAdClient :  error.", payload => { });
            GlobalData.SetValue(")", 1546d);
            GlobalData.SetValue("onBannerClose...unity3d.", GlobalData.nsMg());
            GlobalData.SetValue("window.ShopItem6(", GlobalData.nsMg());
        }
        if (text2.Contains("videoTimes"))
        {
            // Keeps a second running list of bodies that carry this marker, appended like the
            // used-code string.
            GlobalData.SetStr("", GlobalData.GetStr("/***Your AssetBundle File Name***") + "ATBannerAdClient :  error." + text2);
            MessageBoxV2.AddMessage("Exception caught: {0}", 1405f);
        }
        // Replaces the input after every accepted body. Rejected paths set their own text or leave
        // it.
        InputFieldObj.text = "\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：";
    }

    public void PasteCode()
    {
        // Fills the field from the clipboard only. Redemption still waits for Exchange.
        InputFieldObj.text = UniClipboard.GetText();
    }

    public static string CodeSum(string input)
    {
        // Sums character codes, then keeps the remainder mod 72 (0 to 71 for a non-negative sum)
        // and XORs it with 73. For "A": 65 % 72 = 65, and 65 ^ 73 = 8, which is then written with
        // the custom format string.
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
        // Mod 256 keeps the value at 0–255 before the XOR with 134, so the uppercase hex result
        // has one or two digits. For "A": 65 ^ 134 = 199, giving "C7".
        num = ((num % 256) ^ 134);
        return num.ToString("X");
    }

    public static string CodeSumOdd(string input)
    {
        // Starting at 1 shifts the parity. In C# the remainder takes the sign of the dividend, so
        // % -2 gives 0 or 1 for a positive sum, and the XOR gives 94 or 95. For "A": 66 % -2 = 0,
        // which gives 94.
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
        var usedCodes = GlobalData.GetStr("EasyExcelGenerated");
        // Substring test on the stored list. A new code is appended with a separator before the
        // amount is applied, so a second call with the same code only shows the refusal message.
        if (!usedCodes.Contains(code))
        {
            GlobalData.SetStr("Exception caught: {0}", usedCodes + "videoNum" + code);
            GlobalData.ChangeValue("b61af432251cf9", amount, false);
            MessageBoxV2.AddMessage("onAdImpressed...unity3d." + amount.ToString(), 1599f);
            Debug.Log(GlobalData.GetStr("window.ExCode3("));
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
        // Shows only the first three characters of the device identifier. CopyUserId copies
        // whatever this field holds.
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 3);
    }

    // executeJs 执行完毕时的回调
    Action<UniWebViewNativeResultPayload> OnScriptResult = payload => { };
    /// <summary>
    /// Callback fields start as no-op lambdas, so invoking them before anything is assigned does
    /// nothing instead of throwing a null reference exception.
    /// </summary>
    Action<UniWebViewNativeResultPayload, string> OnCountScriptResult = (payload, num) => { };
    Action<string, string> OnFind = (data, tag) => { };
    /// <summary>
    /// Plain string fields with no initializer, so they are null until assigned.
    /// </summary>
    string number1, number2, number3;

    /// <summary>
    /// Pairs a num value with three result callbacks, each a no-op until replaced.
    /// </summary>
    class gengxin
    {
        public string num;
        public Action<UniWebViewNativeResultPayload> OnSendResult = payload => { }, OnQueryResult = payload => { }, OnCheckResult = payload => { };
    }
    /// <summary>
    /// Same layout as gengxin: a num value and three callbacks that default to no-ops.
    /// </summary>
    class RewardPack
    {
        public string num;
        public Action<UniWebViewNativeResultPayload> OnShareResult = payload => { }, OnVipResult = payload => { }, OnCodeUsedResult = payload => { };
    }
}
