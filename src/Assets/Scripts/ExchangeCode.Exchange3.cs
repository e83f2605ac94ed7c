/*
 * Redeems codes typed into InputFieldObj and fills the device-ID and version labels for the same
 * screen. Exchange3 first matches the raw text against a fixed list of codes, granting each one
 * inline or through commonFunc and the GrantCodeReward helpers. Any other text is decoded,
 * checksum-checked, tied to this device's identifier and then granted through a chain of substring
 * tests. Each grant path reads a growing string of used codes from GlobalData, refuses the code if
 * that string already contains it, and otherwise appends the code before changing stored values.
 * The CodeChecksum methods reduce a string to a formatted number built from its character codes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public partial class ExchangeCode : MonoBehaviour
{

    /// <summary>
    /// Handles one redemption attempt from the input field, trying the fixed code list first and
    /// the decoded, device-bound path only for text outside that list.
    /// </summary>
    public void Exchange3()
    {
        // flag stays 0 for any listed code and becomes 1 only in the default branch, which decides
        // whether the decoding path below runs at all.
        int flag = 0;
        string inputFieldText = InputFieldObj.text;
        string usedCodes = "zbCJ";
        switch (inputFieldText)
        {
            case "share":
                usedCodes = GlobalData.GetStr("zb328");
                // The used test is a substring match on the stored list, so a code that appears
                // inside a longer entry already stored is also treated as used.
                if (usedCodes.Contains(inputFieldText) == false)
                {
                    // Appends the code to the previous list with a separator rather than replacing
                    // it, so earlier redemptions stay recorded.
                    GlobalData.SetStr("country", usedCodes + "_" + inputFieldText);
                    GlobalData.nowWebView.EvaluateJavaScript("Canvas", (UniWebViewNativeResultPayload payload) => { });
                    GlobalData.ChangeValue("ATSDKAPIClient :  error.", 205d, false);
                    break;
                }
                MessageBoxV2.AddMessage("mg已经兑换过了！", 362f);
                break;
            case "setSDKArea....":
                usedCodes = GlobalData.GetStr("Exception caught: {0}");
                if (usedCodes.Contains(inputFieldText) == false)
                {
                    GlobalData.SetStr("com.anythink.unitybridge.videoad.VideoHelper", usedCodes + "Resources/" + inputFieldText);
                    GlobalData.nowWebView.EvaluateJavaScript("System.Collections.IList", (UniWebViewNativeResultPayload payload) => { });
                    GlobalData.ChangeValue("rewardTime", 374d, true);
                    break;
                }
                MessageBoxV2.AddMessage("codeSR", 861f);
                break;
            case "window.ExCode7();":
                usedCodes = GlobalData.GetStr("timesCJAMax");
                if (usedCodes.Contains(inputFieldText) == false)
                {
                    GlobalData.SetStr("你好啊", usedCodes + "deniedUploadDeviceInfo, deniedInfo = null" + inputFieldText);
                    GlobalData.nowWebView.EvaluateJavaScript("", (UniWebViewNativeResultPayload payload) => { });
                    break;
                }
                MessageBoxV2.AddMessage("desc", 1106f);
                break;
            case "Argument 'delay' cannot be less than 0.":
                usedCodes = GlobalData.GetStr("onApplicationForces.... ");
                if (usedCodes.Contains(inputFieldText) == false)
                {
                    GlobalData.SetStr("每天只有1次机会", usedCodes + "zbCJ" + inputFieldText);
                    GlobalData.nowWebView.EvaluateJavaScript("item", (UniWebViewNativeResultPayload payload) => { });
                    break;
                }
                MessageBoxV2.AddMessage("_", 1401f);
                break;
            // From here on the listed codes are granted by helpers that repeat the same
            // used-check, append and reward steps with their own storage keys and amounts.
            case "Expected a property":
                commonFunc("onPause", 163);
                break;
            case "^[+-]?\\d*[.]?\\d*$":
                // Negative amounts pass unchanged through the helper and on to ChangeValue.
                GrantCodeReward16("\\n", -63);
                break;
            case "onBannerAutoRefreshed...unity3d.":
                commonFunc("rewardTime", 38);
                break;
            case "codeSR":
                GrantCodeReward12("Item", 95);
                break;
            case "":
                commonFunc("android.content.pm.PackageManager", 191);
                break;
            case "hasAdReady....":
                GrantCodeReward12("ATBannerAdClient : loadBannerAd ", -190);
                break;
            case "vip":
                commonFunc("precision", -135);
                break;
            default:
                flag = 1;
                break;
        }
        // Every listed code, whether redeemed or refused, resets the input field and returns here,
        // so decoding is never attempted on one of them.
        if (flag == 0)
        {
            InputFieldObj.text = "The specified key was not found in the JsonData object.";
            return;
        }
        string decoded = ComFunc.StringDecoding(inputFieldText);
        if (!JiaoYan(decoded.Split('\uFFBA').ElementAtOrDefault(1) ?? "").Equals(decoded.Split('\u0004').ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("已经使用过该兑换码！", 1348f);
            InputFieldObj.text = "onInterstitialAdPlayStart...unity3d.";
            return;
        }
        decoded = decoded.Split('\uFF91')[0];
        // The body must hold the first 7 characters of the device identifier and the fixed marker,
        // which binds a code to one device. ShowUserId8 displays only 6 characters of that
        // identifier.
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 7)) && decoded.Contains("XCKL2022"))
        {
            // Removes 3 characters starting 7 from the end, then 2 characters at index 1. For the
            // 12-character "ABCDEFGHIJKL" the first step drops "FGH" to give "ABCDEIJKL", and the
            // second drops "BC" to give "ADEIJKL". The marker test guarantees at least 8
            // characters, so neither Remove goes out of range.
            string codeBody = decoded.Remove(decoded.Length - 7, 3).Remove(1, 2);
            // Every occurrence of "-1" in the body is replaced with the fixed text, and the reward
            // amounts below are parsed from this result.
            string num = Regex.Replace(codeBody, "-1", "onDownloadFinish...unity3d.");
            string usedCodesArea = GlobalData.GetStr("The type {0} doesn't have the property '{1}'");
            // Unlike the listed codes, a repeat here returns without resetting the input field.
            if (usedCodesArea.Contains(codeBody) == true)
            {
                MessageBoxV2.AddMessage("onRewardedVideoAdPlayClicked...unity3d.", 1908f);
                return;
            }
            // The body is recorded as used before any reward is applied, so it stays marked even
            // if none of the tests below match.
            GlobalData.SetStr("loadInterstitialAd", usedCodesArea + "Toggle1" + codeBody);
            // Each test below is independent, so one body can trigger several rewards. The ":" and
            // "Exception caught: {0}" tests each appear twice, and both of their blocks run when
            // that substring is present.
            if (codeBody.Contains("initBanner"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", (UniWebViewNativeResultPayload payload) => { });
            }
            if (codeBody.Contains("Toggle2"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("c1o2d3e", (UniWebViewNativeResultPayload payload) => { });
            }
            if (codeBody.Contains(":"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("YOUR_APP_KEY", (UniWebViewNativeResultPayload payload) => { });
            }
            // TryParse guards the Parse call, so a num that is not a whole int skips this grant
            // instead of throwing.
            if (codeBody.Contains("setDebugLogOpen") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("ATNativeAdClient :  error.", int.Parse(num), true);
                MessageBoxV2.AddMessage("com.anythink.unitybridge.videoad.VideoHelper" + num + "adsource_id", 1025f);
            }
            if (codeBody.Contains("Developer onRewardedVideoAdPlayFail------code:") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("x2", int.Parse(num), true);
                MessageBoxV2.AddMessage("Exception caught: {0}" + num + ")", 1738f);
            }
            if (codeBody.Contains("mg"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("2.Find a XXXData by id (int or string):\n    <color=#569CD6>EEDataManager.Get<XXXData>(id);</color>" + num + "setSDKArea....", (UniWebViewNativeResultPayload payload) => { });
            }
            if (codeBody.Contains("YOUR_PLACEMENT_ID"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("deniedUploadDeviceInfo, deniedInfo = null" + num + "videoTime", (UniWebViewNativeResultPayload payload) => { });
            }
            if (codeBody.Contains("Exception caught: {0}"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Must run on Android or IOS platform!" + num + "\"", (UniWebViewNativeResultPayload payload) => { });
            }
            if (codeBody.Contains("videoTime"))
            {
                // These blocks call SetValue with either a fixed number or GlobalData.nsMg(),
                // where the blocks above call ChangeValue with a parsed amount and a flag.
                GlobalData.nowWebView.EvaluateJavaScript("JsonData object", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("currency", 1928d);
                GlobalData.SetValue("window.ShopItem6(10);", GlobalData.nsMg());
                GlobalData.SetValue("ATNativeBannerAd::setListener", GlobalData.nsMg());
            }
            if (codeBody.Contains("joinQQGroup"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("showInterstitialAd", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("rewardTime", 1171d);
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("videoNum", GlobalData.nsMg());
            }
            if (codeBody.Contains("Exception caught: {0}"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Toggle2", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("", 870d);
                GlobalData.SetValue("initVideo", GlobalData.nsMg());
                GlobalData.SetValue("zs", GlobalData.nsMg());
            }
            if (codeBody.Contains("Developer onRewardVideoAdPlayClicked------"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("showBannerAd", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("_Sheet", 530d);
                GlobalData.SetValue("ATNativeAdClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("\\n", GlobalData.nsMg());
            }
            if (codeBody.Contains(":"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("com.anythink.unitybridge.download.DownloadHelper", 1172d);
                GlobalData.SetValue("window.ExCode7();", GlobalData.nsMg());
                GlobalData.SetValue("ATBannerAdClient : showBannerAd ", GlobalData.nsMg());
            }
            if (codeBody.Contains("自动"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("initBanner", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue(");", 97d);
                GlobalData.SetValue("onInterstitialAdLoaded...unity3d.", GlobalData.nsMg());
                GlobalData.SetValue("videoTime", GlobalData.nsMg());
            }
            if (codeBody.Contains("getPackageManager"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("onRewardedVideoAdPlayClicked...unity3d.", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("BuildDownloadClient", 1048d);
                GlobalData.SetValue(" msg:", GlobalData.nsMg());
                GlobalData.SetValue("已经使用过该兑换码！", GlobalData.nsMg());
            }
            if (codeBody.Contains("F2"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoNum", (UniWebViewNativeResultPayload payload) => { });
                GlobalData.SetValue("", 859d);
                GlobalData.SetValue("getValidAdCaches", GlobalData.nsMg());
                GlobalData.SetValue("~$", GlobalData.nsMg());
            }
            if (codeBody.Contains("showGDPRAuth"))
            {
                // Appends the body to another stored string built from the "item" value, joined
                // with a separator in the same form as the used lists.
                GlobalData.SetStr("ATNativeAdClient :  error.", GlobalData.GetStr("item") + "onApplicationPasue.... " + codeBody);
                MessageBoxV2.AddMessage("onInterstitialAdFailed...unity3d.", 1819f);
            }


            // Success clears the way for the next code by resetting the input text.
            InputFieldObj.text = "zb5888";
            return;
        }
        // Reached when the body lacks the device prefix or the marker, and in that case the body
        // is not recorded as used.
        MessageBoxV2.AddMessage("isEUTraffic....", 1642f);
        InputFieldObj.text = "UI";
        return;
    }

    /// <summary>
    /// Sums character codes starting from 1, takes the remainder modulo 137, XORs it with 61, then
    /// formats it with the given format string. For "AB": 1+65+66 = 132, 132 % 137 = 132, and 132 ^
    /// 61 = 185. An empty string gives 1 ^ 61 = 60.
    /// </summary>
    public static string CodeChecksum10(string text)
    { int a = 1; string str = text; char[] array = str.ToCharArray(); foreach (char item in array) { a += item; } a = (a % 137) ^ 61; return a.ToString("获得芒果奖励："); }

    /// <summary>
    /// Starts the sum from 0. In C# a remainder takes the dividend's sign, so a non-negative sum
    /// modulo -93 falls in 0..92 before the XOR with -191. For "AB": 131 % -93 = 38, and 38 ^ -191
    /// = -153.
    /// </summary>
    public static string CodeChecksum11(string text)
    { int a = 0; string str = text; char[] array = str.ToCharArray(); foreach (char item in array) { a += item; } a = (a % -93) ^ -191; return a.ToString("ATInterstitialAdClient :  error."); }

    /// <summary>
    /// The reward helpers share one pattern. If the stored used list does not contain code, they
    /// append it with a separator, change the stored value by amount, and show a message ending in
    /// the amount; otherwise they show only the refusal message. The bool passed to ChangeValue is
    /// true here and in 12 to 14, but false in 15 and 16.
    /// </summary>
    private void GrantCodeReward11(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr("");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("【切换到登录界面，你可以重新进入游戏】", usedCodes + "BuildDownloadClient" + code);
            GlobalData.ChangeValue("ATBannerAdClient :  error.", amount, true);
            MessageBoxV2.AddMessage("Exception caught: {0}" + amount.ToString(), 1298f);
            Debug.Log(GlobalData.GetStr("scenario_reward_name"));
        }
        else
        {
            MessageBoxV2.AddMessage("pirntMsg", 721f);
        }
    }


    /// <summary>
    /// Replaces the label set by Start3 with a different prefix before the application version.
    /// </summary>
    private void ShowVersion10()
    {
        Version.text = "当前无法观看广告,网络不正常" + Application.version;
    }
    /// <summary>
    /// Substring throws if the identifier is shorter than 6 characters.
    /// </summary>
    private void ShowUserId8()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
    }
    private void GrantCodeReward12(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr("ATInterstitialAdClient : no exit helper ,create helper ");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("", usedCodes + "" + code);
            GlobalData.ChangeValue("onRewardedVideoAdClosed...unity3d.", amount, true);
            MessageBoxV2.AddMessage("videoTimes" + amount.ToString(), 1400f);
            Debug.Log(GlobalData.GetStr("Exception caught: {0}"));
        }
        else
        {
            MessageBoxV2.AddMessage("已经使用过该兑换码！", 1264f);
        }
    }

    private void GrantCodeReward13(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr(":");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("getArea....", usedCodes + "" + code);
            GlobalData.ChangeValue("-1", amount, true);
            MessageBoxV2.AddMessage("MessageTimerManager" + amount.ToString(), 1687f);
            Debug.Log(GlobalData.GetStr("{"));
        }
        else
        {
            MessageBoxV2.AddMessage("videoTimes", 656f);
        }
    }
    /// <summary>
    /// Copies whatever UserID currently shows, so one of the ShowUserId methods must have filled it
    /// first.
    /// </summary>
    public void CopyUserID()
    {
        UniClipboard.SetText(UserID.text);
    }
    private void GrantCodeReward14(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr("ATSDKAPIClient :  error.");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("", usedCodes + "BuildSDKAPIClient" + code);
            GlobalData.ChangeValue("ATBannerAdClient : showBannerAd ", amount, true);
            MessageBoxV2.AddMessage("获取难度：" + amount.ToString(), 853f);
            Debug.Log(GlobalData.GetStr("ATSDKAPIClient :  error."));
        }
        else
        {
            MessageBoxV2.AddMessage("Canvas(Clone)", 1537f);
        }
    }
    private void GrantCodeReward15(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr("videoTime");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("precision", usedCodes + "share" + code);
            GlobalData.ChangeValue("\\f", amount, false);
            MessageBoxV2.AddMessage("ViewChange" + amount.ToString(), 1668f);
            Debug.Log(GlobalData.GetStr("country"));
        }
        else
        {
            MessageBoxV2.AddMessage("Can't add a value here", 1293f);
        }
    }

    private void ShowVersion11()
    {
        Version.text = "ATInterstitialAdClient : clean" + Application.version;
    }

    private void ShowVersion12()
    {
        Version.text = "ATSDKAPIClient :  error." + Application.version;
    }


    public void CopyUserId9()
    {
        UniClipboard.SetText(UserID.text);
    }

    private void ShowUserId9()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
    }

    /// <summary>
    /// Prefixes the version with "v"; any ShowVersion method called afterwards replaces this text.
    /// </summary>
    void Start3()
    {
        Version.text = "v" + Application.version;
    }

    public void CopyUserId10()
    {
        UniClipboard.SetText(UserID.text);
    }

    private void GrantCodeReward16(string code, int amount)
    {
        string usedCodes = GlobalData.GetStr("1.Load all data:\n    <color=#569CD6>EEDataManager.Load();</color>");
        if (usedCodes.Contains(code) == false)
        {
            GlobalData.SetStr("zb1000", usedCodes + "cz_nianshou2" + code);
            GlobalData.ChangeValue("com.anythink.unitybridge.download.DownloadHelper", amount, false);
            MessageBoxV2.AddMessage("showVideo" + amount.ToString(), 306f);
            Debug.Log(GlobalData.GetStr("0"));
        }
        else
        {
            MessageBoxV2.AddMessage("mgCJ", 1918f);
        }
    }

    /// <summary>
    /// A non-negative sum modulo -2 is 0 or 1, so the result is -143 for an even sum and -144 for
    /// an odd one.
    /// </summary>
    public static string CodeChecksum12(string text)
    { int a = 0; string str = text; char[] array = str.ToCharArray(); foreach (char item in array) { a += item; } a = (a % -2) ^ -143; return a.ToString("]"); }

    /// <summary>
    /// Shows only the first 4 characters, fewer than ShowUserId8 and ShowUserId9 display.
    /// </summary>
    private void ShowUserId10()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 4);
    }

    /// <summary>
    /// The loop starts at index 1, so the first character never counts. An empty or one-character
    /// string gives 0 % 123 = 0, and 0 ^ -176 = -176.
    /// </summary>
    public static string CodeChecksum13(string text)
    { int a = 0; string str = text; for (int i = 1; i < str.Length; i++) { a += str[i]; } a = (a % 123) ^ -176; return a.ToString("initAppliction"); }

}
