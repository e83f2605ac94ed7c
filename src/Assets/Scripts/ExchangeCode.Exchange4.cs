using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// Same flow as Exchange3 with different separators and markers. Fixed codes are matched first.
    /// Other text is decoded, then checked by checksum, device prefix and the "cloudSave" marker.
    /// </summary>
    public void Exchange4()
    {
        // 0 means a case below handled the input; only default sets 1.
        int flag = 0;
        string str = InputFieldObj.text;
        string code = "ATSDKAPIClient :  error.";
        string deCode;
        switch (str)
        {
            case "showGDPRAuth":
                commonFunc("ATSDKAPIClient :  error.", 146);
                break;
            case "ATSDKAPIClient :  error.":
                commonFunc(");", -152);
                break;
            case "ATInterstitialAdClient :  error.":
                commonFunc("window.ExCode4();", -134);
                break;
            case "ATInterstitialAdClient : loadInterstitialAd ":
                commonFunc("@@CloseWebView@@", -138);
                break;
            // Empty input only shows a message; it counts as a handled fixed code and is never
            // decoded.
            case "":
                MessageBoxV2.AddMessage(
                    "3.Find XXXData list:\n    <color=#569CD6>EEDataManager.GetList<XXXData>();</color>", 105);
                break;
            case "mg":
                commonFunc("setExcludeAdSourceIdArrayForPlacementID....", -141);
                break;
            case "Developer onRewardedVideoAdPlayStart------":
                commonFunc("showBannerAd", -86);
                break;
            case "Assets/EasyExcel/Example/AutoGenCode/":
                code = GlobalData.GetStr("[^\\d.\\d]");
                // Substring containment: the code counts as redeemed if it appears anywhere in the
                // stored text.
                if (!code.Contains(str))
                {
                    GlobalData.SetStr("country", code + "channel" + str);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        "Resources/",
                        OnScriptResult);
                    GlobalData.ChangeValue("setExcludeAdSourceIdArrayForPlacementID....", 260, false);
                }
                else
                {
                    MessageBoxV2.AddMessage("c1o2d3e", 1400f);
                }

                break;
            case "ATNativeAdClient : getValidAdCaches....":
                code = GlobalData.GetStr("");
                if (!code.Contains(str))
                {
                    GlobalData.SetStr("GET_SIGNATURES", code + "exc4" + str);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        "com.anythink.unitybridge.banner.BannerHelper",
                        OnScriptResult);
                }
                else
                {
                    MessageBoxV2.AddMessage("", 200f);
                }

                break;
            case "Developer onReward------":
                code = GlobalData.GetStr("setDebugLogOpen");
                if (!code.Contains(str))
                {
                    GlobalData.SetStr("initCustomMap....", code + "op_Implicit" + str);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        "\"",
                        OnScriptResult);
                    GlobalData.ChangeValue("codeSR", 987, false);
                }
                else
                {
                    MessageBoxV2.AddMessage("network_type", 1734f);
                }

                break;
            case "videoTimes":
                code = GlobalData.GetStr("cz_nianshou");
                if (!code.Contains(str))
                {
                    GlobalData.SetStr("DB2021", code + "Item" + str);
                    GlobalData.nowWebView.EvaluateJavaScript(
                        "\"",
                        OnScriptResult);
                }
                else
                {
                    MessageBoxV2.AddMessage("onDownloadFinish...unity3d.", 1623f);
                }

                break;
            default:
                flag = 1;
                break;
        }

        if (flag == 0)
        {
            InputFieldObj.text = "ATInterstitialAdClient : showAd ";
            return;
        }

        deCode = ComFunc.StringDecoding(str);
        // The checksum of the text before the first ')' must equal the text after the first 'O'.
        // Without an 'O', the right side is null and Equals returns false, so the code is
        // rejected.
        if (JiaoYan(deCode.Split(')')[0]).Equals(deCode.Split('O').ElementAtOrDefault(1)) ==
            false)
        {
            MessageBoxV2.AddMessage("checkAdStatus", 1051f);
            InputFieldObj.text = " 芒果";
            return;
        }

        // Index 1 needs at least one '#'. Only the text between the first and second '#' is kept.
        deCode = deCode.Split('#')[1];
        // The code must contain the first 6 characters of this device's identifier.
        if (deCode.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) &&
            deCode.Contains("cloudSave"))
        {
            string num;
            // "cloudSave" guarantees at least 9 characters, so both Remove calls are in range. The
            // tail cut uses the original length and runs first. Example: "0123456789AB" (12) loses
            // "45" at 4, then "01" at 0, giving "236789AB".
            deCode = deCode.Remove(deCode.Length - 8, 2).Remove(0, 2);
            num = Regex.Replace(deCode, "ATRewardedVideoAdClient : no exit helper ,create helper ",
                "checkAdStatus");
            code = GlobalData.GetStr("Must run on Android or IOS platform!");
            // The check uses the trimmed body, which is exactly what the next step stores.
            if (code.Contains(deCode))
            {
                MessageBoxV2.AddMessage("Must run on Android or IOS platform!", 928f);
                return;
            }

            // Stored before any reward, so a failure in a later block still leaves the body
            // marked.
            GlobalData.SetStr("ATInterstitialAdClient :  error.",
                code + "ATSDKAPIClient :  error." + deCode);
            // Marker blocks are independent; every one whose substring matches runs, in order.
            if (deCode.Contains("window.ExCodeZb(3);"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("codeSR",
                    OnScriptResult);
            }

            if (deCode.Contains("CJAuto"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "场景中没有名为Canvas的画布",
                    OnScriptResult);
            }

            if (deCode.Contains("share"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "network_placement_id",
                    OnScriptResult);
            }

            // && short-circuits, so int.Parse only sees text that TryParse accepted.
            if (deCode.Contains("onPause") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("exc3", int.Parse(num), true);
                MessageBoxV2.AddMessage("^[+-]?\\d*[.]?\\d*$" + num + "checkAdStatus", 1936f);
            }

            if (deCode.Contains("20小时离线双倍收益Buff") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("ATSDKAPIClient :  error.", int.Parse(num), true);
                MessageBoxV2.AddMessage("vip" + num + "ATRewardedVideoAdClient :  error.", 1943f);
            }

            if (deCode.Contains("network_firm_id"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "[EasyExcel] " + num + "ATSDKAPIClient :  error.",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "ActionSuccessJoJo"); });
            }

            if (deCode.Contains("ATBannerAdClient : cleanBannerAd"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "." + num + "Exception caught: {0}",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "A&*"); });
            }

            if (deCode.Contains("\\r"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "Exception caught: {0}" + num + "11/11/2020 00:00:00",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "ajxkaY"); });
            }

            if (deCode.Contains("YOUR_APP_KEY"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "System.Collections.IList",
                    OnScriptResult);
                GlobalData.SetValue("share", 730);
                GlobalData.SetValue("YOUR_CLIENT_TOKEN", GlobalData.nsMg());
                GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
            }

            if (deCode.Contains("zbCJ"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "\\r",
                    OnScriptResult);
                GlobalData.SetValue("", 1436);
                GlobalData.SetValue("UI", GlobalData.nsMg());
                GlobalData.SetValue("_", GlobalData.nsMg());
            }

            if (deCode.Contains("mg"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "_",
                    OnScriptResult);
                GlobalData.SetValue("Must run on Android platform", 1051);
                GlobalData.SetValue("mg", GlobalData.nsMg());
                GlobalData.SetValue("com.anythink.unitybridge.interstitial.InterstitialHelper",
                    GlobalData.nsMg());
            }

            if (deCode.Contains("onRewardedVideoAdPlayFailed...unity3d."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("codeSR",
                    OnScriptResult);
                GlobalData.SetValue("videoNum", 524);
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("", GlobalData.nsMg());
            }

            if (deCode.Contains("JsonData instance doesn't hold a string"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("",
                    OnScriptResult);
                GlobalData.SetValue("HH:mm:ss", 1973);
                GlobalData.SetValue("onAdClicked...unity3d.", GlobalData.nsMg());
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
            }

            if (deCode.Contains("Must run on Android or IOS platform!"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "{",
                    OnScriptResult);
                GlobalData.SetValue("-1", 1512);
                GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
                GlobalData.SetValue("onApplicationPasue.... ", GlobalData.nsMg());
            }

            if (deCode.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "aajxk"); });
                GlobalData.SetValue("ZQKL2021BC", 302);
                GlobalData.SetValue(",", GlobalData.nsMg());
                GlobalData.SetValue("大\n", GlobalData.nsMg());
            }

            if (deCode.Contains("当前无法观看广告,网络不正常"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(
                    "exc5",
                    OnScriptResult);
                GlobalData.SetValue("isLHScreen", 1224);
                GlobalData.SetValue(" msg:", GlobalData.nsMg());
                GlobalData.SetValue("newDay", GlobalData.nsMg());
            }

            if (deCode.Contains("YQ001"))
            {
                GlobalData.SetStr("YOUR_APP_SECRET",
                    GlobalData.GetStr("兑换码不存在") + "currentActivity" + deCode);
                MessageBoxV2.AddMessage("onAdVideoStart...unity3d.", 658f);
            }

            // Runs after all marker blocks, including when the body was new but matched none.
            InputFieldObj.text = "GetMD5Hash() fail,error:";
        }
        else
        {
            MessageBoxV2.AddMessage("cleanAdView.... ", 1465f);
            InputFieldObj.text = "_Sheet";
        }
    }

    public void CopyUserId2()
    {
        UniClipboard.SetText(UserID.text);
    }

    /// <summary>
    /// Unity calls Start once before the first frame update. This line needs an identifier of at
    /// least 9 characters. Start3 then sets the version label.
    /// </summary>
    void Start()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 8);
        Start3();
    }
}
