/*
 * Redeems codes typed into InputFieldObj and grants rewards through GlobalData. Exchange6 first
 * compares the text against a fixed set of literal codes. Most of those go to reward helpers and a
 * few are handled inline. Any other text is decoded, checked against a checksum and the device
 * identifier, and then scanned for substrings that each trigger their own grants. Redeemed codes
 * are recorded by appending them to strings kept in GlobalData, and a code already found there is
 * refused. The remaining members paste or copy through the clipboard, compute short checksum
 * strings from character sums, and write version labels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI; 
public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// matched starts true and is cleared only by the default branch, so every literal case returns
    /// right after the switch and only unrecognised text reaches the decoding path.
    /// </summary>
    public void Exchange6() { bool matched = true; switch (InputFieldObj.text) { 
        // Literal cases like this pass a fixed string and amount to a helper; negative amounts
        // such as -118 and -177 are passed through unchanged.
        case "还剩至少8个小时双倍离线时间\n不需要看广告":
             commonFunc(",", 108); 
            break; 
        case "兑换码不存在":
             GrantCodeReward5("\"", -118); 
            break; 
        case "吉":
            {
                // Inline redemption: if the stored list does not yet contain the entered text, the
                // text is appended and the reward is applied inside the EvaluateJavaScript
                // callback, so the grant happens only when that callback runs; otherwise a message
                // is shown.
                var tmp = GlobalData.GetStr("showBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.SetStr("cloudDev", tmp + "checkAdStatus" + InputFieldObj.text); GlobalData.nowWebView.EvaluateJavaScript("Developer onRewardedVideoAdPlayFail------code:", dd => { GlobalData.ChangeValue("Instance of JsonData doesn't hold an int", 987, false); }); } else { MessageBoxV2.AddMessage("^[+-]?\\d*[.]?\\d*$", 800f); }
            }
            break; 
        case "adsource_id":
             GrantCodeReward3("setLogDebug....", 63); 
            break; 
        case "videoNum":
            {
                // Unlike the case above, ChangeValue is called directly after EvaluateJavaScript
                // with an empty callback, so this grant does not wait for the script.
                var tmp = GlobalData.GetStr("ATBannerAdClient : hideBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.SetStr("scenario_id", tmp + "" + InputFieldObj.text); GlobalData.nowWebView.EvaluateJavaScript("EasyExcel_", dd => { }); GlobalData.ChangeValue("onAdImpressed...unity3d.", 1290, true); } else { MessageBoxV2.AddMessage("ATNativeBannerAd::showAd", 1560f); }
            }
            break; 
        case "Argument 'frames' cannot be less than 0.":
             GrantCodeReward6("", 176); 
            break; 
        case "onBannerAutoRefreshed...unity3d.":
             GrantCodeReward8("share", 90); 
            break; 
        case "ATNativeAdClient :  error.":
             commonFunc("custom_rule", 115); 
            break; 
        case "isLHScreen":
            {
                // ChangeValue runs twice here, once inside the callback and once immediately, each
                // with a different key but both with 987 and false.
                var tmp = GlobalData.GetStr("[^0-9]+"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.SetStr("JsonData object", tmp + "isAdReady" + InputFieldObj.text); GlobalData.nowWebView.EvaluateJavaScript("channel", dd => { GlobalData.ChangeValue("showBannerAd", 987, false); }); GlobalData.ChangeValue("Instance of JsonData doesn't hold an int", 987, false); } else { MessageBoxV2.AddMessage("cz_nianshou3", 1827f); }
            }
            break; 
        case "<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>":
            {
                var tmp = GlobalData.GetStr("ATBannerAdClient : cleanBannerAd"); if (!tmp.Contains(InputFieldObj.text)) { GlobalData.SetStr("Must run on Android or IOS platform!", tmp + "ATBannerAdClient :  error." + InputFieldObj.text); GlobalData.nowWebView.EvaluateJavaScript("onDownloadPause...unity3d.", dd => { GlobalData.ChangeValue("ATNativeAdClient :  error.", 914, false); }); } else { MessageBoxV2.AddMessage("BuildDownloadClient", 1622f); }
            }
            break; 
        case ".":
             commonFunc("CJAuto", -177); 
            break;  
    default: matched = false; break; } if (matched) return; string decoded = ComFunc.StringDecoding(InputFieldObj.text); if (!JiaoYan(decoded.Split(':').ElementAtOrDefault(1) ?? "").Equals(decoded.Split(new char[] { '\0', '\uFFBC' }).ElementAtOrDefault(1))) { MessageBoxV2.AddMessage("_Sheet", 545f); InputFieldObj.text = "\""; return; } decoded=decoded.Split('#')[0]; if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 8)) && decoded.Contains("Item")) { string codeBody = decoded.Remove(decoded.Length - 5, 1).Remove(1, 1); string num = System.Text.RegularExpressions.Regex.Replace(codeBody, "window.ExCodeZb(5);", "initBanner"); System.Text.RegularExpressions.Regex.Replace(codeBody, "Exception caught: {0}", "isLHScreen", System.Text.RegularExpressions.RegexOptions.IgnoreCase); string usedCodes = GlobalData.GetStr("当前暂不支持微信登录"); if (usedCodes.Contains(codeBody)) { MessageBoxV2.AddMessage("getArea....", 1487f); return; } GlobalData.SetStr("sub_channel", usedCodes + "window.ShopItem6(10);" + codeBody); if (codeBody.Contains("ATSDKAPIClient :  error.")) { GlobalData.nowWebView.EvaluateJavaScript("zb1000", dd => { GlobalData.ChangeValue("setGoogleAppOpenAd__fail", 584, false); }); } if (codeBody.Contains("setExcludeBundleIdArray....")) { GlobalData.nowWebView.EvaluateJavaScript("已经使用过该兑换码！", dd => { GlobalData.ChangeValue("true", 1641, false); }); } if (codeBody.Contains("Exception caught: {0}")) { GlobalData.nowWebView.EvaluateJavaScript("initSDK....", dd => { GlobalData.ChangeValue("onNativeAdLoaded...unity3d.", 487, true); }); } if (codeBody.Contains(",") && int.TryParse(num, out _)) { GlobalData.ChangeValue("showBannerAd", int.Parse(num), false); MessageBoxV2.AddMessage(")" + num + "[^\\d.\\d]", 442f); } if (codeBody.Contains("") && int.TryParse(num, out _)) { GlobalData.ChangeValue("setExcludeBundleIdArray, bundleIdsString === ", int.Parse(num), true); MessageBoxV2.AddMessage("YOUR_APP_ID" + num + "cz_nianshou", 465f); } if (codeBody.Contains("shareTimes")) { GlobalData.nowWebView.EvaluateJavaScript("videoTimes" + num + "ATNativeAdClient :  error.", dd => { GlobalData.ChangeValue(num, 1483, true); }); } if (codeBody.Contains("Exception caught: {0}")) { GlobalData.nowWebView.EvaluateJavaScript("" + num + "", dd => { GlobalData.ChangeValue("ATSDKAPIClient :  error.", 1727, true); }); } if (codeBody.Contains("ATSDKAPIClient :  error.")) { GlobalData.nowWebView.EvaluateJavaScript("videoNum" + num + "已经使用过该兑换码！", dd => { GlobalData.ChangeValue("initBannerOnStart", 605, false); }); } if (codeBody.Contains("timesCJAMax")) { GlobalData.nowWebView.EvaluateJavaScript("getPackageName", dd => { GlobalData.ChangeValue("true", 315, false); }); GlobalData.SetValue("precision", 1876); GlobalData.SetValue("ATNativeAdClient :  error.", GlobalData.nsMg()); GlobalData.SetValue("已经使用过该兑换码！", GlobalData.nsMg()); } if (codeBody.Contains("JsonData instance doesn't hold a boolean")) { GlobalData.nowWebView.EvaluateJavaScript("zb1000", dd => { GlobalData.ChangeValue("starLevel", 967, true); }); GlobalData.SetValue("onNativeAdLoaded...unity3d.", 1508); GlobalData.SetValue("RowData Class: <color=#569CD6>{0}</color>", GlobalData.nsMg()); GlobalData.SetValue("showInterstitialAd", GlobalData.nsMg()); } if (codeBody.Contains("videoTimes")) { GlobalData.nowWebView.EvaluateJavaScript("checkAdStatus", dd => { GlobalData.ChangeValue(null, 1791, false); }); GlobalData.SetValue("\"", 1437); GlobalData.SetValue("{", GlobalData.nsMg()); GlobalData.SetValue(");", GlobalData.videoNumDay); } if (codeBody.Contains("MessageText")) { GlobalData.nowWebView.EvaluateJavaScript("-1", dd => { GlobalData.ChangeValue("initBanner", 463, true); }); GlobalData.SetValue("Exception caught: {0}", 914); GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg()); GlobalData.SetValue("MessageBox", GlobalData.nsMg()); } if (codeBody.Contains("onBannerClicked...unity3d.")) { GlobalData.nowWebView.EvaluateJavaScript("onBannerAutoRefreshed...unity3d.", dd => { }); GlobalData.SetValue("cloudDev", 1215); GlobalData.SetValue("【切换到登录界面，你可以重新进入游戏】", GlobalData.nsMg()); GlobalData.SetValue("r", GlobalData.videoNumDay); } if (codeBody.Contains("吉")) { GlobalData.nowWebView.EvaluateJavaScript("Argument 'method' cannot be null.", dd => { }); GlobalData.SetValue("ATNativeAdClient : getValidAdCaches....", 987); GlobalData.SetValue("ATBannerAdClient : showBannerAd ", GlobalData.nsMg()); GlobalData.SetValue("Can't close an array here", GlobalData.nsMg()); } if (codeBody.Contains(".cs")) { GlobalData.nowWebView.EvaluateJavaScript("观看简短的视频，获得 ", dd => { GlobalData.ChangeValue("cz_nianshou2", 1771, true); }); GlobalData.SetValue("cz_nianshou2", 1771); GlobalData.SetValue(".", GlobalData.nsMg()); GlobalData.SetValue("", GlobalData.videoNumDay); } if (codeBody.Contains("setSDKArea....")) { GlobalData.nowWebView.EvaluateJavaScript("DamageRanking", dd => { }); GlobalData.SetValue("GetMD5Hash() fail,error:", 1051); GlobalData.SetValue("reward_custom_data", GlobalData.videoTimesMax); GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg()); } if (codeBody.Contains("Exception caught: {0}")) { GlobalData.SetStr("", GlobalData.GetStr("ATNativeAdClient :  error.") + "window.ExCodeZb(8);" + codeBody); MessageBoxV2.AddMessage("ATBannerAdClient : showBannerAd by position", 1135f); } InputFieldObj.text = "com.anythink.unitybridge.interstitial.InterstitialHelper"; } else { MessageBoxV2.AddMessage("setGDPRLevel", 461f); InputFieldObj.text = "ATInterstitialAdClient :  error."; } } 
    /// <summary>
    /// Grants amount once per code: the code is appended with a separator to a stored list,
    /// ChangeValue receives amount with true, and a message shows the amount; if the code is
    /// already listed, only a refusal message appears.
    /// </summary>
    void GrantCodeReward(string code, int amount) {
        string usedCodes = GlobalData.GetStr("\"");
        // This is a substring test, so a code that occurs anywhere inside earlier recorded text
        // counts as used, and an empty code always counts as used.
        if (!usedCodes.Contains(code))
        {
            GlobalData.SetStr("seq", usedCodes + "aaaa" + code);
            GlobalData.ChangeValue("onResume", amount, true);
            MessageBoxV2.AddMessage("showGDPRAuth" + amount.ToString(), 776f);
            Debug.Log(GlobalData.GetStr("NC001"));
        }
        else
            MessageBoxV2.AddMessage("实名过程中点击了关闭实名窗" ,1987f);
    }
    /// <summary>
    /// The paste methods replace the whole input text with the clipboard text, and the copy methods
    /// put the displayed user ID on the clipboard.
    /// </summary>
    public void PasteCode9() { InputFieldObj.text = UniClipboard.GetText(); }
    public void CopyUserId7() { UniClipboard.SetText(UserID.text); }
    public void CopyUserId8() { UniClipboard.SetText(UserID.text); }
    public void PasteCode10() { InputFieldObj.text = UniClipboard.GetText(); }

    /// <summary>
    /// Sums the UTF-16 code units of text onto a start of 1, then computes (s % 132) ^ 163, since %
    /// binds tighter than ^. For "A" (65): s = 66, 66 % 132 = 66, and 66 ^ 163 = 225, which is then
    /// formatted with a custom numeric format string.
    /// </summary>
    public static string CodeChecksum6(string text) {
        var s = 1;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % 132 ^ 163;
        return s.ToString("Instance of JsonData doesn't hold a double");
    }
    /// <summary>
    /// Starts at 0. The C# remainder takes the sign of the dividend, so % -11 behaves like % 11 for
    /// a non-negative sum. For "A": 65 % -11 = 10, and 10 ^ -76 = -66, so the value is negative
    /// before formatting.
    /// </summary>
    public static string CodeChecksum7(string text) {
        var s = 0;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % -11 ^ -76;
        return s.ToString("vip");
    }
    /// <summary>
    /// For a non-negative sum, s % -3 is 0, 1 or 2, so only 184, 185 or 186 can be formatted; "A"
    /// gives 65 % -3 = 2 and 2 ^ 184 = 186.
    /// </summary>
    public static string CodeChecksum8(string text) {
        var s = 0;
        
        foreach (var c in text) {
            s += c;
        }
        s = s % -3 ^ 184;
        return s.ToString("\\n");
    }
    /// <summary>
    /// The loop starts at index 1, so the first character never counts. For "AB" only 'B' (66) is
    /// summed: 66 % 21 = 3, and 3 ^ 94 = 93. Empty or one-character text gives 0 ^ 94 = 94.
    /// </summary>
    public static string CodeChecksum9(string text) {
        var s = 0;
        for (int i = 1; i < text.Length; i++)
            s += text[i];
        
        s = s % 21 ^ 94;
        return s.ToString("Developer show video....");
    }
    /// <summary>
    /// Each of these writes a fixed prefix followed by Application.version into the Version label,
    /// replacing its previous text.
    /// </summary>
    void ShowRewardVersion() {Version.text = "rewardTime" + Application.version; }
    void ShowVideoVersion() {Version.text = "videoTime" + Application.version; }
    void ShowScriptVersion() {Version.text = "window.ExCode5();" + Application.version; }
    void ShowAssetVersion() {Version.text = ".asset" + Application.version; }
    /// <summary>
    /// Follows the same flow as GrantCodeReward, but with its own keys, separator and messages.
    /// </summary>
    void GrantCodeRewardAlt(string code, int amount) {
        string usedCodes = GlobalData.GetStr("");
        if (!usedCodes.Contains(code))
        {
            GlobalData.SetStr("Sheet Class: <color=#569CD6>{0}</color>", usedCodes + "onApplicationForces.... " + code);
            GlobalData.ChangeValue("{", amount, true);
            MessageBoxV2.AddMessage("ATSDKAPIClient :  error." + amount.ToString(), 680f);
            Debug.Log(GlobalData.GetStr("\\n"));
        }
        else
            MessageBoxV2.AddMessage("获得了1一个云存档设备的访问权限",1993f);
    }
    /// <summary>
    /// Follows the same flow again with different keys; the other difference is that ChangeValue
    /// receives false instead of true.
    /// </summary>
    void GrantCodeRewardQuiet(string code, int amount) {
        string usedCodes = GlobalData.GetStr("");
        if (!usedCodes.Contains(code))
        {
            GlobalData.SetStr("ATSDKAPIClient :  error.", usedCodes + "Developer show video...." + code);
            GlobalData.ChangeValue("id", amount, false);
            MessageBoxV2.AddMessage("isLHScreen" + amount.ToString(), 291f);
            Debug.Log(GlobalData.GetStr("onBannerLoaded...unity3d."));
        }
        else
            MessageBoxV2.AddMessage("videoNum",1405f);
    }
}
