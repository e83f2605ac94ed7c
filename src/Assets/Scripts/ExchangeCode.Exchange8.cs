/*
 * Redeems codes typed into InputFieldObj. Exchange8 matches the text against fixed codes, and
 * treats any other text as an encoded, device-bound code that it decodes and checks. Each
 * redemption first checks whether a stored string of earlier codes, read through GlobalData,
 * contains the code; if not, it appends the code, then runs JavaScript in GlobalData.nowWebView,
 * changes or sets GlobalData values and shows a MessageBoxV2 message. The smaller methods copy the
 * user ID to the clipboard and fill the version and user-ID labels.
 */
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    public void Exchange8()
    {
        // The match is exact and case-sensitive, so text with extra spaces or other casing falls
        // through to the decoding path in the default branch.
        switch (InputFieldObj.text)
        {
            case "onRewardedVideoAdPlayClicked...unity3d.":
                // The check uses Contains on the joined string, not a per-code lookup, so input
                // that is a substring of any stored text also counts as already used.
                if (!GlobalData.GetStr("videoTimes")
                        .Contains(InputFieldObj.text))
                {
                    // The value written is the old stored string, a separator and the input, so
                    // the record of redeemed codes only ever grows.
                    GlobalData.SetStr("ATInterstitialAdClient :  error.",
                        GlobalData.GetStr("videoTimes") + "cloudTime" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        @"]");
                    GlobalData.ChangeValue("CJAuto", 1095d, true);
                }
                else
                {
                    // The second argument to AddMessage is passed the same way in every call in
                    // this file; its meaning is set by MessageBoxV2.
                    MessageBoxV2.AddMessage("lhCJ", 1334f);
                }

                break;
            case "initCustomMap":
                if (!GlobalData.GetStr("The key has to be a string")
                        .Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("videoTimes",
                        GlobalData.GetStr("The key has to be a string") + "codeSR" +
                        InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        @"aaaa");
                }
                else
                {
                    MessageBoxV2.AddMessage("mg", 1878f);
                }

                break;
            case "Exception caught: {0}":
                if (!GlobalData.GetStr("onBannerFailed...unity3d.").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("UI",
                        GlobalData.GetStr("onBannerFailed...unity3d.") + "videoTimes" +
                        InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        @"onNativeAdLoadFail...unity3d. code:");
                }
                else
                {
                    MessageBoxV2.AddMessage("window.ExCode5();", 1516f);
                }

                break;
            case "mg":
                if (!GlobalData.GetStr("videoNum").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("getValidAdCaches",
                        GlobalData.GetStr("videoNum") + "onBannerClicked...unity3d." +
                        InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        @"getGDPRLevel");
                    GlobalData.ChangeValue("onRewardedVideoAdPlayClicked...unity3d.", 302d, false);
                }
                else
                {
                    MessageBoxV2.AddMessage("mg", 1132f);
                }

                break;
            case "newDay":
                // These cases hand a key and a signed amount to commonFunc, which holds the
                // used-code check and the reward for them.
                commonFunc("onRewardedVideoAdPlayStart...unity3d.", -53);
                break;
            case "videoTime":
                commonFunc("ATRewardedVideoAdClient :  error.", 156);
                break;
            case "onInterstitialAdClosed...unity3d.":
                commonFunc("share", -192);
                break;
            case "ATBannerAdClient : getValidAdCaches....":
                commonFunc("The key has to be a string", -75);
                break;
            case "timesCJAMax":
                GrantCodeReward5("Must run on Android or IOS platform!", 8);
                break;
            // Empty input matches this case and goes to commonFunc, so an empty field never
            // reaches the decoding in the default branch.
            case "":
                commonFunc("NSList", 144);
                break;

            default:
                // Any text that is not a fixed code is decoded before it is checked.
                string msg = ComFunc.StringDecoding(InputFieldObj.text);
                if (!JiaoYan(msg.Split('\uFFDC').ElementAtOrDefault(1) ?? "").Equals(msg.Split('\r').ElementAtOrDefault(1)))
                {
                    MessageBoxV2.AddMessage("TapTap", 1094f);
                    // Every path in this branch returns, so the reset after the switch is skipped
                    // and each path sets the field text itself.
                    InputFieldObj.text = @"ATNativeAdClient : getValidAdCaches....";
                    return;
                }

                // Only the segment between the first and second 'P' of the decoded text is used
                // from here on.
                msg = msg.Split('P')[1];
                // The code is bound to a device: it must contain the first three characters of
                // SystemInfo.deviceUniqueIdentifier and a fixed marker string.
                if (msg.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 3)) &&
                    msg.Contains("onInterstitialAdPlayStart...unity3d."))
                {
                    // This drops the last character and then four characters starting at index 1.
                    // Example: "aBCDEfgZ" becomes "aBCDEfg", then "afg".
                    string codeBody = msg.Remove(msg.Length - 1, 1).Remove(1, 4);
                    // num is the body after a regex replacement. It is only parsed as an integer
                    // where int.TryParse succeeds; elsewhere it goes into scripts as text.
                    string num = Regex.Replace(codeBody, @"ATInterstitialAdClient : clean", "videoTimes");
                    Regex.Replace(codeBody, @"A180", "ATNativeAdClient : checkAdStatus....", RegexOptions.IgnoreCase);

                    string usedCodes = GlobalData.GetStr("}");
                    // A code whose body is already in the stored string is refused before anything
                    // is granted or recorded.
                    if (usedCodes.Contains(codeBody))
                    {
                        MessageBoxV2.AddMessage("cz_nianshou", 1578f);
                        return;
                    }

                    // The body is recorded before any reward is applied, so it counts as used even
                    // if none of the checks below match.
                    GlobalData.SetStr("isEUTraffic", usedCodes + "setLocation" + codeBody);

                    // The checks below are independent ifs, not else-ifs: one body can contain
                    // several markers and trigger each matching reward in this order.
                    if (codeBody.Contains(":"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"Assets/EasyExcel/Example/AutoGenCode/");
                    }

                    if (codeBody.Contains("x"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"window.ExCodeZb(6);");
                    }

                    if (codeBody.Contains("fillVideo"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"codeSR");
                    }

                    // int.TryParse runs first so that the int.Parse inside cannot throw on a num
                    // that is not numeric.
                    if (codeBody.Contains("videoTimes") && int.TryParse(num, out _))
                    {
                        GlobalData.ChangeValue("videoTimes", int.Parse(num),
                            false);
                        MessageBoxV2.AddMessage(@"" + num + "The type {0} doesn't have the property '{1}'",
                            1207f);
                    }

                    // This uses the same num as the check above, but ChangeValue gets a different
                    // key and a true third argument.
                    if (codeBody.Contains("自动") && int.TryParse(num, out _))
                    {
                        GlobalData.ChangeValue("videoNum", int.Parse(num),
                            true);
                        MessageBoxV2.AddMessage(
                            @"setSubChannel" + num + ".asset", 117f);
                    }

                    // num is joined into the script text as it is, so whatever the regex left in
                    // the body becomes part of the JavaScript.
                    if (codeBody.Contains("zs"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"ATDownloadClient : setListener" + num +
                            @"Type {0} can't act as an array");
                    }

                    if (codeBody.Contains("onPause"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"," + num + ",");
                    }

                    if (codeBody.Contains("getPackageManager"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"country" + num + @"MessageText");
                    }

                    // Each of these blocks runs one script and then sets three GlobalData values:
                    // a fixed float, and values taken from nsMg, videoNumDay or videoTimesMax.
                    if (codeBody.Contains("YOUR_CLIENT_TOKEN"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"window.ExCode6();");
                        GlobalData.SetValue( "JsonData instance doesn't hold a long", 996f);
                        GlobalData.SetValue("videoNum", GlobalData.nsMg());
                        GlobalData.SetValue("onBannerAutoRefreshFail...unity3d.",
                            GlobalData.nsMg());
                    }

                    if (codeBody.Contains("initVideo"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"CJAuto");
                        GlobalData.SetValue("rewardTime", 1740f);
                        GlobalData.SetValue("DB2021", GlobalData.nsMg());
                        GlobalData.SetValue(@"\t", GlobalData.nsMg());
                    }

                    if (codeBody.Contains("Resources/"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"每天只有1次机会");
                        GlobalData.SetValue("isAdReady", 1536f);
                        GlobalData.SetValue("window.ExCode5();", GlobalData.nsMg());
                        GlobalData.SetValue("setExcludeBundleIdArray....",
                            GlobalData.videoNumDay);
                    }

                    if (codeBody.Contains("videoNum"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"isLHScreen");
                        GlobalData.SetValue("YOUR_CLIENT_TOKEN",
                            1876f);
                        GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                        GlobalData.SetValue("vip", GlobalData.videoNumDay);
                    }

                    if (codeBody.Contains("Developer onRewardedVideoAdLoaded------"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"已经使用过该兑换码！");
                        GlobalData.SetValue("Name", 636f);
                        GlobalData.SetValue("全球同区", GlobalData.nsMg());
                        GlobalData.SetValue("Must run on Android or IOS platform!",
                            GlobalData.nsMg());
                    }

                    if (codeBody.Contains("deniedUploadDeviceInfo, deniedInfo === "))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"[^0-9]+");
                        GlobalData.SetValue("getGDPRLevel....", 279f);
                        GlobalData.SetValue("你好啊", GlobalData.nsMg());
                        GlobalData.SetValue("(", GlobalData.nsMg());
                    }

                    if (codeBody.Contains("-1"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @"onNativeAdLoadFail...unity3d. code:");
                        GlobalData.SetValue("rewardTime", 1865f);
                        GlobalData.SetValue("EEDataManager: Cannot find Key field in sheet ",
                            GlobalData.videoTimesMax);
                        GlobalData.SetValue("Exception caught: {0}", GlobalData.videoNumDay);
                    }

                    if (codeBody.Contains("The key has to be a string"))
                    {
                        GlobalData.nowWebView.EvaluateJavaScript(
                            @":");
                        GlobalData.SetValue("videoTime", 904f);
                        GlobalData.SetValue("mg", GlobalData.nsMg());
                        GlobalData.SetValue("芒果 + ", GlobalData.nsMg());
                    }

                    // This block appends the whole body to another stored string read from a
                    // different key, so that string also grows with each matching code.
                    if (codeBody.Contains("setSubChannel...."))
                    {
                        GlobalData.SetStr("\"", GlobalData.GetStr(@"true")+"getPackageInfo"+ codeBody);
                        MessageBoxV2.AddMessage(@":", 1571f);
                    }

                    // After a redemption the field is replaced with fixed text, and the method
                    // returns before the reset at the end.
                    InputFieldObj.text = @"deniedUploadDeviceInfo, deniedInfo = null";
                    return;
                }

                // This runs when the decoded code fails the device-prefix or marker check.
                MessageBoxV2.AddMessage(
                    "CJAuto", 317f);
                InputFieldObj.text = "当前无法观看广告,但是网络正常\n给予芒果奖励补偿";
                return;
        }

        // Only the fixed-code cases reach this line, so the field is reset after each of them,
        // whether it granted a reward or reported the code as used.
        InputFieldObj.text = ": ";
    }

    public void CopyUserId5()
    {
        // The clipboard gets whatever UserID currently shows, such as the shortened device ID that
        // ShowUserId7 writes.
        UniClipboard.SetText(UserID.text);
    }

    void ShowVersion7()
    {
        // The label is a fixed prefix followed by Application.version; ShowVersion8 and
        // ShowVersion9 differ only in the prefix.
        Version.text = "ATNativeAdClient :  error." + Application.version;
    }

    void ShowVersion8()
    {
        Version.text = "setExcludeBundleIdArray" + Application.version;
    }

    /// <summary>
    /// Grants count once for code. It appends the code to a stored string, changes a GlobalData
    /// value by count and reports the amount; if the stored string already contains the code, it
    /// only shows a message.
    /// </summary>
    void GrantCodeReward8(string code, int count)
    {
        string s1 = GlobalData.GetStr(@"Can't close an array here");
        if (!s1.Contains(code))
        {
            GlobalData.SetStr("codeSR", s1 + "Exception caught: {0}" + code);
            GlobalData.ChangeValue("reward_custom_data", count, true);
            MessageBoxV2.AddMessage(@"zb168" + count, 1421f);
            // This only logs a stored string and does not change the result of the redemption.
            Debug.Log(GlobalData.GetStr("cloudDev"));
        }
        else
        {
            MessageBoxV2.AddMessage(@"No pool found for type '{0}'.", 1137f);
        }
    }

    public void CopyUserId6()
    {
        UniClipboard.SetText(UserID.text);
    }

    void ShowUserId7()
    {
        // Only the first six characters of the device's unique identifier are shown, so the label
        // is shorter than the full ID.
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
    }

    void ShowVersion9()
    {
        Version.text = "[^\\d.\\d]" + Application.version;
    }
}
