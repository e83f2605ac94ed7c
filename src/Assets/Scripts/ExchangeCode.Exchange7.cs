/*
 * Redeems a code typed into InputFieldObj. Exchange7 first matches the raw text against fixed
 * cases that either call commonFunc or GrantCodeReward2, or check a saved string in GlobalData,
 * append the code to it and run web-view scripts. Text matching no case is decoded by
 * ComFunc.StringDecoding and verified with JiaoYan and the device identifier. A verified body then
 * drives web-view scripts, GlobalData value changes and messages. GrantCodeReward7 records a code
 * once in GlobalData and adds its amount; the remaining methods show the application version or
 * copy the user id.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class ExchangeCode : UnityEngine.MonoBehaviour
{
    public void Exchange7()
    {
        // Stays 0 when a switch case handles the input; only the default case sets 1, which lets
        // the decoding path after the switch run.
        int state = 0;
        string inputText = this.InputFieldObj.text;
        string savedCodes = "GetATSDKAPIClient";
        string decoded;
        //判断类型
        switch (inputText)
        {
            case ".xls":
                commonFunc("Argument 'frames' cannot be less than 0.", 0);
                break;
            case "Exception caught: {0}":
                commonFunc("ATRewardedVideoAdClient : checkAdStatus....", -173);
                break;
            case "showGDPRAuth....":
                commonFunc("Input doesn't evaluate to proper JSON text", 175);
                break;
            case "299d5e73bdeb48b5418da2bbc51e954a":
                commonFunc("vip", -197);
                break;
            // An empty input field matches this case, so it is handled as a fixed code and never
            // reaches the decoding path.
            case "":
                commonFunc("Developer onRewardedVideoAdPlayEnd------", 50);
                break;
            case "_Sheet":
                GrantCodeReward2("Developer init video....placementId:", -119);
                break;
            case "codeSR":
                commonFunc("codeSR", -122);
                break;
            case "rewardTime":
                savedCodes = GlobalData.GetStr("XCKL2022BC");
                // A code counts as unused when the stored string does not contain it. Redeeming it
                // appends a separator and the code, so later matching treats it as used; this is a
                // substring test, not an exact match.
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.SetStr("showBannerAd", savedCodes + "Instance of JsonData is not a list" + inputText);
                    GlobalData.nowWebView.EvaluateJavaScript("lhCJ", OnScriptResult);
                    GlobalData.ChangeValue("ATNativeAdClient :  error.", 223.0, true);
                    break;
                }
                // Reached only when the stored string already contains the code, so the reward
                // steps above are skipped.
                MessageBoxV2.AddMessage(".xlsx", 1662f);
                break;
            case "\\t":
                savedCodes = GlobalData.GetStr("ATNativeAdClient :  error.");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.SetStr("showGDPRAuth....", savedCodes + "scenario_reward_name" + inputText);
                    GlobalData.nowWebView.EvaluateJavaScript("vip", OnScriptResult);
                    break;
                }
                MessageBoxV2.AddMessage("onResume", 1667f);
                break;
            case "r":
                savedCodes = GlobalData.GetStr("ATBannerAdClient : checkAdStatus....");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.SetStr("HH:mm:ss", savedCodes + "cz_nianshou2" + inputText);
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", OnScriptResult);
                    GlobalData.ChangeValue("Instance of JsonData doesn't hold a double", 1347.0, false);
                    break;
                }
                MessageBoxV2.AddMessage("ATSDKAPIClient :  error.", 771f);
                break;
            case "mm:ss":
                savedCodes = GlobalData.GetStr("fillVideo");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.SetStr("mgCJ", savedCodes + "Exception caught: {0}" + inputText);
                    GlobalData.nowWebView.EvaluateJavaScript("[SuperInvoke]", OnScriptResult);
                    break;
                }
                MessageBoxV2.AddMessage("场景中没有名为Canvas的画布", 1463f);
                break;
            default:
                state = 1;
                break;
        }
        // Every handled case ends here: the input field is reset and the method returns before any
        // decoding.
        if (state == 0)
        {
            this.InputFieldObj.text = "videoNum";
            return;
        }
        decoded = ComFunc.StringDecoding(inputText);
        // Takes the part after the first 'a' and passes it to JiaoYan, then compares the result
        // with the part after the first 'U'. For example, "xaYUZ" sends "YUZ" to JiaoYan and
        // compares the result with "Z". With no 'a' an empty string is checked; with no 'U' the
        // right side is null, so the comparison fails.
        string checksum = JiaoYan(decoded.Split('a').ElementAtOrDefault(1) ?? "");
        if (!checksum.Equals(decoded.Split('U').ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("Toggle1", 1906f);
            this.InputFieldObj.text = "onBannerAutoRefreshed...unity3d.";
            return;
        }
        // Keeps only the text between the first and second ')'; input without ')' makes index 1
        // out of range and throws.
        decoded = decoded.Split(')')[1];
        // Both the second character of the device identifier and the fixed marker must appear, so
        // a decoded code passes only on devices whose identifier has that character.
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 1)) && decoded.Contains("window.ExCode7();"))
        {
            // Drops the last 4 characters, then 7 characters from index 1, keeping the first. A
            // 20-character string becomes 16, then 9. Fewer than 12 characters makes a Remove call
            // throw.
            string body = decoded.Remove(decoded.Length - 4, 4).Remove(1, 7);
            string num = Regex.Replace(body, ".asset", "publisher_revenue");
            Regex.Replace(body, "onInterstitialAdClicked...unity3d.", "20小时离线双倍收益Buff", RegexOptions.None);
            savedCodes = GlobalData.GetStr("No pool found for type '{0}'.");
            // Each verified body is stored once; a body already present in the saved string is
            // turned away before any reward runs.
            if (savedCodes.Contains(body))
            {
                MessageBoxV2.AddMessage("玩家登录后判断当前玩家可以进行游戏", 392f);
                return;
            }
            GlobalData.SetStr("当前暂不支持微信登录", savedCodes + "window.ShopInit(" + body);
            if (body.Contains("num"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("GQKL2021BC", OnScriptResult);
            }
            if (body.Contains("window.ExCodeZb(6);"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("\\u", OnScriptResult);
            }
            if (body.Contains("Exception caught: {0}"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(",", OnScriptResult);
            }
            // TryParse guards int.Parse, so a non-numeric num skips the value change and message
            // instead of throwing.
            if (body.Contains("showGDPRAuth....") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("jcCJ", int.Parse(num), false);
                MessageBoxV2.AddMessage("Exception caught: {0}" + num + "shareTimes", 1441f);
            }
            if (body.Contains("ATNativeAdClient : getValidAdCaches....") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("getValidAdCaches", int.Parse(num), false);
                MessageBoxV2.AddMessage("mg" + num + "onApplicationPasue.... ", 347f);
            }
            if (body.Contains("over"))
            {
                // The lambda captures num so OnCountScriptResult receives the same count that was
                // put into the script.
                GlobalData.nowWebView.EvaluateJavaScript("onRewardedVideoAdPlayStart...unity3d." + num + "年\n", (UniWebViewNativeResultPayload payload) => OnCountScriptResult(payload, num));
            }
            if (body.Contains("onResume"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("ATSDKAPIClient :  error." + num + "loadInterstitialAd", (UniWebViewNativeResultPayload payload) => OnCountScriptResult(payload, num));
            }
            if (body.Contains("NSList"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("," + num + "isLHScreen", (UniWebViewNativeResultPayload payload) => OnCountScriptResult(payload, num));
            }
            // Each of these blocks tests the body for its own substring. They are independent, so
            // a body containing several substrings runs every matching block in order.
            if (body.Contains("Expected a property"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoTimes", OnScriptResult);
                GlobalData.SetValue("mg", 1470.0);
                GlobalData.SetValue("年\n", GlobalData.nsMg());
                GlobalData.SetValue("ATBannerAdClient :  error.", GlobalData.videoNumDay);
            }
            if (body.Contains("JsonData instance doesn't hold a long"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("setWXStatus", OnScriptResult);
                GlobalData.SetValue("ATSDKAPIClient :  error.", 417.0);
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
            }
            if (body.Contains("玩家登录后判断当前玩家可以进行游戏"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Instance of JsonData doesn't hold a double", OnScriptResult);
                GlobalData.SetValue("videoNum", 586.0);
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("onResume", GlobalData.videoNumDay);
            }
            // An empty argument makes Contains return true, so this block runs for every body
            // reaching this point.
            if (body.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoNum", OnScriptResult);
                GlobalData.SetValue("adsource_isheaderbidding", 62.0);
                GlobalData.SetValue("ZQKL2021", GlobalData.nsMg());
                GlobalData.SetValue("onInterstitialAdShow...unity3d.", GlobalData.nsMg());
            }
            if (body.Contains("Developer onRewardedVideoAdPlayClosed------isReward:"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("getGDPRLevel", OnScriptResult);
                GlobalData.SetValue("Argument 'delay' cannot be less than 0.", 1630.0);
                GlobalData.SetValue("window.ExCodeZb(3);", GlobalData.nsMg());
                GlobalData.SetValue("Inspector", GlobalData.nsMg());
            }
            if (body.Contains("onResume"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("保存成功", OnScriptResult);
                GlobalData.SetValue("ATSDKAPIClient :  error.", 1649.0);
                GlobalData.SetValue("ViewChange", GlobalData.nsMg());
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
            }
            if (body.Contains("vip"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("\"", OnScriptResult);
                GlobalData.SetValue("Exception caught: {0}", 150.0);
                GlobalData.SetValue("GameExplain", GlobalData.nsMg());
                GlobalData.SetValue("setLocation....", GlobalData.nsMg());
            }
            if (body.Contains("v"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("country", OnScriptResult);
                GlobalData.SetValue("isEUTraffic", 562.0);
                GlobalData.SetValue("videoTime", GlobalData.nsMg());
                GlobalData.SetValue("每天的芒果收益总上限增加", GlobalData.nsMg());
            }
            if (body.Contains("videoNum"))
            {
                // Appends the body to another saved string with a quote separator, separate from
                // the list written before these blocks.
                GlobalData.SetStr("_", GlobalData.GetStr("ATNativeBannerAd::removeAd") + "\"" + body);
                MessageBoxV2.AddMessage("[SuperInvoke]", 1694f);
            }
            // Success path: the input field is reset after all matching blocks have run.
            this.InputFieldObj.text = "MessageBox";
            return;
        }
        // Reached when the device character or marker is missing; the code is not stored and no
        // reward runs.
        MessageBoxV2.AddMessage("JsonData instance doesn't hold a long", 160f);
        this.InputFieldObj.text = "Can't close an array here";
    }

    /// <summary>
    /// Grants amount through GlobalData.ChangeValue when code is not yet in the saved string. It
    /// appends an underscore and the code so the code is seen as used later, and repeats only show
    /// a message.
    /// </summary>
    private void GrantCodeReward7(string code, int amount)
    {
        //获取当前本地保存的兑换码
        string usedCodes = GlobalData.GetStr("setDebugLogOpen");
        if (!usedCodes.Contains(code))
        {
            GlobalData.SetStr("Exception caught: {0}", usedCodes + "_" + code);
            //赋值
            GlobalData.ChangeValue("com.unity3d.player.UnityPlayer", amount, false);
            //TIPS提示赋值
            MessageBoxV2.AddMessage("Title" + amount.ToString(), 293f);
            // Logs a GlobalData string after the reward; the result of the method does not depend
            // on it.
            Debug.Log(GlobalData.GetStr("Instance of JsonData doesn't hold a string"));
            return;
        }
        MessageBoxV2.AddMessage("MessageTimerManager", 1989f);
    }

    /// <summary>
    /// Writes a fixed prefix plus Application.version into the Version text.
    /// </summary>
    private void ShowVersion5()
    {
        this.Version.text = "videoTimes" + Application.version;
    }

    /// <summary>
    /// Copies the text currently shown in UserID, not a value read from GlobalData.
    /// </summary>
    public void CopyUserId4()
    {
        UniClipboard.SetText(this.UserID.text);
    }

    //当前应用版本
    private void ShowVersion6()
    {
        this.Version.text = "Exception caught: {0}" + Application.version;
    }
}
