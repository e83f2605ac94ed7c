/*
 * Handles a redemption code typed into InputFieldObj. Exchange2 switches on the exact text. Some
 * fixed codes go to commonFunc. A few others are recorded in a GlobalData string, passed to the
 * web view and sometimes change a value. Any other text is decoded by ComFunc.StringDecoding,
 * checked with JiaoYan, tied to this device, guarded against reuse, then matched against many
 * independent markers. Each marker triggers web view calls and GlobalData writes. ComputeChecksum
 * folds a string's character codes into a number, and Copy fills the field from the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// Runs once per redeem attempt, on whatever text InputFieldObj holds. Matching is on the exact
    /// text, so case and surrounding spaces count. The fixed-text cases end with break and reach
    /// the assignment after the switch. The default branch sets the field itself and returns, so
    /// that assignment is never reached from it. The field is replaced on every path except a
    /// reused decoded code.
    /// </summary>
    public void Exchange2()
    {
        switch (InputFieldObj.text)
        {
            // Empty text is matched here, so the default branch never decodes an empty string.
            case "":
                // Each plain fixed code passes commonFunc a string and a signed int. Nothing in
                // these cases checks whether the code was used before.
                commonFunc(".0", -133);
                break;
            case "checkIsEuTraffic":
                commonFunc("_Sheet", -63);
                break;
            case "Exception caught: {0}":
                commonFunc("codeSR", -65);
                break;
            case "cz_nianshou4":
                commonFunc("seq", 6);
                break;
            case "cz_nianshou":
                // One-time guard: the code is accepted only while the stored string lacks it.
                // Contains is a substring test, so a code that already appears inside longer
                // stored text is also refused.
                if (!GlobalData.GetStr("num").Contains(InputFieldObj.text))
                {
                    // Appends a separator and the code to the text read from "num" and saves the
                    // result under another key.
                    GlobalData.SetStr(":", (GlobalData.GetStr("num") + "mg" +  InputFieldObj.text));
                    // The callback only logs the outcome, with result code "0" taken as the
                    // failure case. Nothing after this call depends on the script's result.
                    GlobalData.nowWebView.EvaluateJavaScript("mg", (result) =>
                    {
                        if (result.resultCode == "0")
                        {
                            Debug.Log("error");
                        }
                        else
                        {
                            Debug.Log("code : " + result.resultCode);
                            Debug.Log("data : " + result.data);
                        }
                    });
                    // Runs whatever the script result is, because the callback above only logs.
                    GlobalData.ChangeValue("兑换码不存在", 649);
                }
                else
                {
                    // Already recorded: only a message is shown, and the field is still replaced
                    // after the break.
                    MessageBoxV2.AddMessage("ZQKL2021BC", 218f);
                }
                break;
            case "zb3000":
                commonFunc("x", 122);
                break;
            case "_":
                commonFunc("mm:ss", -44);
                break;
            case "ATRewardedVideoAdClient : loadVideoAd ":
                commonFunc("onApplicationForces.... ", -182);
                break;
            // Same record-then-call pattern as the case above, but ChangeValue gets false as its
            // third argument here.
            case "window.ExCode3()":
                if (!GlobalData.GetStr("11/11/2020 00:00:00").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("DailyReward", GlobalData.GetStr("11/11/2020 00:00:00") + "Exception caught: {0}" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("videoNum", (result) =>
                    {
                        if (result.resultCode == "0")
                        {
                            Debug.Log("error");
                        }
                        else
                        {
                            Debug.Log("code : " + result.resultCode);
                            Debug.Log("data : " + result.data);
                        }
                    });
                    GlobalData.ChangeValue("0", 1974, false);
                }
                else
                {
                    MessageBoxV2.AddMessage("_", 1541f);
                }
                break;
            // This case and the next one record the code and run a script but change no value in
            // this method.
            case "window.ExCode4()":
                if (!GlobalData.GetStr("onInterstitialAdClicked...unity3d.").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("onRewardedVideoAdPlayStart...unity3d.", GlobalData.GetStr("onInterstitialAdClicked...unity3d.") + "share" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("ATRewardedVideoAdClient : hasAdReady....", (result) =>
                    {
                        if (result.resultCode == "0")
                        {
                            Debug.Log("error");
                        }
                        else
                        {
                            Debug.Log("code : " + result.resultCode);
                            Debug.Log("data : " + result.data);
                        }
                    });
                }
                else
                {
                    MessageBoxV2.AddMessage("Inspector", 1349f);
                }
                break;
            case "over":
                if (!GlobalData.GetStr("videoNum").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("EasyExcelSettings", GlobalData.GetStr("videoNum") + "Exception caught: {0}" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("-1", (result) =>
                    {
                        if (result.resultCode == "0")
                        {
                            Debug.Log("error");
                        }
                        else
                        {
                            Debug.Log("code : " + result.resultCode);
                            Debug.Log("data : " + result.data);
                        }
                    });
                }
                else
                {
                    MessageBoxV2.AddMessage(",", 895f);
                }
                break;
            default:
                // Any other text is treated as an encoded code. Split on a separator that is
                // absent returns the whole string as element 0. So if the decoded text lacks one
                // of the two separators, the check uses the whole text on that side.
                string decoded = ComFunc.StringDecoding(InputFieldObj.text);
                if (JiaoYan(decoded.Split('\uFFAE')[0]).Equals(decoded.Split('\uFFCD')[0]))
                {
                    string body = decoded.Split('\uFFB0')[1];
                    // Binds the code to this device. The body must contain characters 1 through 7
                    // of the device identifier, which needs an identifier of at least 8
                    // characters, and it must also contain "vip".
                    if (body.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 7)) && body.Contains("vip"))
                    {
                        // Drops the last 3 characters, then the 3 after the first one. For body
                        // "AvipXYZ123" this gives "AvipXYZ" and then "AXYZ". The body holds a
                        // 7-character identifier slice, so its length is at least 7 and both
                        // removals stay in range.
                        string codeBody = body.Remove(body.Length - 3, 3).Remove(1, 3);
                        // ms is the amount used by later branches. The branches that add it to a
                        // value require it to parse as an int.
                        string ms = Regex.Replace(codeBody, @"onPause", "videoTime");
                        Regex.Replace(codeBody, @"initSDKSuccess...unity3d.", "ATNativeAdClient :  error.");
                        // Reuse guard on the trimmed body, again a substring test. Returning here
                        // skips replacing the input field's text.
                        if (GlobalData.GetStr(",").Contains(codeBody))
                        {
                            MessageBoxV2.AddMessage("}", 958f);
                            return;
                        }
                        // Records the body before any marker branch runs, so an exception thrown
                        // further down still leaves it in the stored string.
                        GlobalData.SetStr("zs",  GlobalData.GetStr(",") + "UI" + codeBody);
                        // The marker checks from here on are independent ifs, not else-ifs, so one
                        // body can trigger several branches, in this order.
                        if (codeBody.Contains("mg"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("fillVideo", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        if (codeBody.Contains("芒果不足"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("Must run on Android or IOS platform!", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        if (codeBody.Contains("RT5050"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("seq", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        // TryParse guards the Parse that follows. A non-numeric ms skips the value
                        // change and its message instead of throwing.
                        if (codeBody.Contains("cz_nianshou1") && int.TryParse(ms, out _))
                        {
                            GlobalData.ChangeValue("clean", Int32.Parse(ms), true);
                            MessageBoxV2.AddMessage("en-US" + ms + "", 165f);
                        }
                        if (codeBody.Contains("com.anythink.unitybridge.download.DownloadHelper") && int.TryParse(ms, out _))
                        {
                            GlobalData.ChangeValue("[", Int32.Parse(ms), true);
                            MessageBoxV2.AddMessage("GameExplain" + ms + ",", 70f);
                        }
                        if (codeBody.Contains("ATInterstitialAdClient : showAd "))
                        {
                            // ms is spliced into the script text, so the script receives whatever
                            // characters it holds.
                            GlobalData.nowWebView.EvaluateJavaScript("showGDPRAuth...." + ms + "2.Find a XXXData by id (int or string):\n    <color=#569CD6>EEDataManager.Get<XXXData>(id);</color>", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        if (codeBody.Contains("onRewardedVideoAdLoaded...unity3d."))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("codeSR" + ms + "onBannerAutoRefreshed...unity3d.", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        if (codeBody.Contains(".asset"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("shareTimes" + ms + "当前无账号信息", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                        }
                        if (codeBody.Contains("newDay"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            // These writes run right after the script call is made, not inside its
                            // callback, so they happen whatever the script returns.
                            GlobalData.SetValue("over", 235);
                            GlobalData.SetValue("onRewardedVideoAdLoaded...unity3d.", GlobalData.nsMg());
                            GlobalData.SetValue("initAppliction", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("shareTimes"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("ATInterstitialAdClient :  error.", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            // Mixes a fixed number with values read from GlobalData at this
                            // moment.
                            GlobalData.SetValue("onInterstitialAdPlayFailed...unity3d.", 114);
                            GlobalData.SetValue("ATNativeBannerAd::loadAd(", GlobalData.videoTimesMax);
                            GlobalData.SetValue("ATBannerAdClient :  error.", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("exc3"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("ATBannerAdClient :  error.", 52);
                            GlobalData.SetValue("Max allowed object depth reached while trying to export from type {0}", GlobalData.nsMg());
                            GlobalData.SetValue("CJAuto", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("getValidAdCaches"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("zb168", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("当前无法观看广告,网络不正常", 364);
                            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
                            GlobalData.SetValue("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null", GlobalData.videoNumDay);
                        }
                        if (codeBody.Contains("\""))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("ATNativeAdClient :  error.", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("JsonData instance doesn't hold a string", 619);
                            GlobalData.SetValue("lhCJ", GlobalData.nsMg());
                            GlobalData.SetValue("window.ExCode2(", GlobalData.nsMg());
                        }
                        // The body was required to contain "vip", but the trim may cut through it,
                        // so this branch is not guaranteed to run.
                        if (codeBody.Contains("vip"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("--message:", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("DailyReward", 343);
                            GlobalData.SetValue("芒果不足", GlobalData.nsMg());
                            GlobalData.SetValue("\\u", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("videoTimes"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("custom_rule", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("每天只有1次机会", 507);
                            GlobalData.SetValue("A complete JSON symbol has already been written", GlobalData.nsMg());
                            GlobalData.SetValue("precision", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("Exception caught: {0}"))
                        {
                            GlobalData.nowWebView.EvaluateJavaScript("share", (result) =>
                            {
                                if (result.resultCode == "0")
                                {
                                    Debug.Log("error");
                                }
                                else
                                {
                                    Debug.Log("code : " + result.resultCode);
                                    Debug.Log("data : " + result.data);
                                }
                            });
                            GlobalData.SetValue("deniedUploadDeviceInfo, deniedInfo === ", 813);
                            GlobalData.SetValue("exc5", GlobalData.nsMg());
                            GlobalData.SetValue("pirntMsg", GlobalData.nsMg());
                        }
                        if (codeBody.Contains("exc6"))
                        {
                            // Appends the body to the text read from "]" and stores it under
                            // another key, then shows a message. No script runs for this marker.
                            GlobalData.SetStr("ATRewardedVideoAdClient : no exit helper ,create helper ", GlobalData.GetStr("]") + "window.ExCode7();" + codeBody);
                            MessageBoxV2.AddMessage("setExcludeBundleIdArray", 1279f);
                        }
                        // Reached after every accepted body, whichever markers matched.
                        InputFieldObj.text = "getPackageInfo";
                    }
                    else
                    {
                        // Device slice or "vip" missing: only a message is shown, then the field
                        // text is replaced.
                        MessageBoxV2.AddMessage("\"", 776f);
                        InputFieldObj.text = "v";
                    }
                }
                else
                {
                    // Checksum mismatch: nothing is recorded, and only a message and a field reset
                    // follow.
                    MessageBoxV2.AddMessage("自动", 484f);
                    InputFieldObj.text = "ZQKL2021BC";
                }
                // Returns so the assignment after the switch is skipped for decoded input.
                return;
        }
        // Reached only through a break from the fixed-text cases.
        InputFieldObj.text = "videoNum";
    }

    /// <summary>
    /// Adds the UTF-16 code of every character, reduces the sum modulo 139, then XORs with -50.
    /// Since -50 is ~49, x ^ -50 equals -(x ^ 49) - 1, which is negative for any remainder from 0
    /// to 138. Example: "AB" sums to 65 + 66 = 131, 131 ^ 49 = 178, giving -179. An empty string
    /// gives -50.
    /// </summary>
    public string ComputeChecksum(string code)
    {
        int sum = 0;
        foreach (var ch in code)
        {
            sum += ch;
        }
        sum = (sum % 139) ^ -50;//ASCII码加密
        return sum.ToString("Exception caught: {0}");
    }
    
    
    //粘贴
    public void Copy()
    {
       // Overwrites the field with the clipboard text, replacing anything typed. The pasted text
       // is only checked when Exchange2 is called.
       InputFieldObj.text = UniClipboard.GetText();
    }

}
