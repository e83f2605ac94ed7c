using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    public void Exchange4()
    {
        int flag = 0;
        string str = InputFieldObj.text;
        string code = "ATSDKAPIClient :  error.";
        string deCode;
        switch (str)
        {
            case "showGDPRAuth":
                ExecuteCode("ATSDKAPIClient :  error.", 146);
                break;
            case "ATSDKAPIClient :  error.":
                EvaluateCode(");", -152);
                break;
            case "ATInterstitialAdClient :  error.":
                EvaluateCode("window.ExCode4();", -134);
                break;
            case "ATInterstitialAdClient : loadInterstitialAd ":
                EvaluateCode("@@CloseWebView@@", -138);
                break;
            case "":
                ShowCodeInfo(
                    "3.Find XXXData list:\n    <color=#569CD6>EEDataManager.GetList<XXXData>();</color>", 105);
                break;
            case "mg":
                commonFunc("setExcludeAdSourceIdArrayForPlacementID....", -141);
                break;
            case "Developer onRewardedVideoAdPlayStart------":
                CallCode("showBannerAd", -86);
                break;
            case "Assets/EasyExcel/Example/AutoGenCode/":
                code = GlobalData.GetStr("[^\\d.\\d]");
                if (!code.Contains(str))
                {
                    GlobalData.SaveStr("country", code + "channel" + str);
                    GlobalData.WebView.EvaluateJavaScript(
                        "Resources/",
                        GetGAID);
                    GlobalData.AddNumber("setExcludeAdSourceIdArrayForPlacementID....", 260, false);
                }
                else
                {
                    MessageBoxV2.ShowMsg("c1o2d3e", 1400f);
                }

                break;
            case "ATNativeAdClient : getValidAdCaches....":
                code = GlobalData.GetStrValue("");
                if (!code.Contains(str))
                {
                    GlobalData.SetStr("GET_SIGNATURES", code + "exc4" + str);
                    GlobalData.WebView.EvaluateJavaScript(
                        "com.anythink.unitybridge.banner.BannerHelper",
                        OnBannerHelperResult);
                }
                else
                {
                    MessageBoxV2.ShowTip("", 200f);
                }

                break;
            case "Developer onReward------":
                code = GlobalData.LoadStr("setDebugLogOpen");
                if (!code.Contains(str))
                {
                    GlobalData.WriteStr("initCustomMap....", code + "op_Implicit" + str);
                    GlobalData.WebView.EvaluateJavaScript(
                        "\"",
                        GetPackageName);
                    GlobalData.AddAmount("codeSR", 987, false);
                }
                else
                {
                    MessageBoxV2.ShowNotice("network_type", 1734f);
                }

                break;
            case "videoTimes":
                code = GlobalData.ReadStr("cz_nianshou");
                if (!code.Contains(str))
                {
                    GlobalData.StoreStr("DB2021", code + "Item" + str);
                    GlobalData.WebView.EvaluateJavaScript(
                        "\"",
                        UnZipFinsih);
                }
                else
                {
                    MessageBoxV2.ShowNotice("onDownloadFinish...unity3d.", 1623f);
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
        if (GetChecksum(deCode.Split(')')[0]).Equals(deCode.Split('O').ElementAtOrDefault(1)) ==
            false)
        {
            MessageBoxV2.ShowWarning("checkAdStatus", 1051f);
            InputFieldObj.text = " 芒果";
            return;
        }

        deCode = deCode.Split('#')[1];
        if (deCode.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) &&
            deCode.Contains("cloudSave"))
        {
            string num;
            deCode = deCode.Remove(deCode.Length - 8, 2).Remove(0, 2);
            num = Regex.Replace(deCode, "ATRewardedVideoAdClient : no exit helper ,create helper ",
                "checkAdStatus");
            code = GlobalData.GetSavedStr("Must run on Android or IOS platform!");
            if (code.Contains(deCode))
            {
                MessageBoxV2.ShowError("Must run on Android or IOS platform!", 928f);
                return;
            }

            GlobalData.WriteStr("ATInterstitialAdClient :  error.",
                code + "ATSDKAPIClient :  error." + deCode);
            if (deCode.Contains("window.ExCodeZb(3);"))
            {
                GlobalData.WebView.EvaluateJavaScript("codeSR",
                    OnZbResult);
            }

            if (deCode.Contains("CJAuto"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "场景中没有名为Canvas的画布",
                    OnAutoResult);
            }

            if (deCode.Contains("share"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "network_placement_id",
                    OnShareResult);
            }

            if (deCode.Contains("onPause") && int.TryParse(num, out _))
            {
                GlobalData.SetNumber("exc3", int.Parse(num), true);
                MessageBoxV2.ShowResult("^[+-]?\\d*[.]?\\d*$" + num + "checkAdStatus", 1936f);
            }

            if (deCode.Contains("20小时离线双倍收益Buff") && int.TryParse(num, out _))
            {
                GlobalData.SetNumber("ATSDKAPIClient :  error.", int.Parse(num), true);
                MessageBoxV2.ShowReward("vip" + num + "ATRewardedVideoAdClient :  error.", 1943f);
            }

            if (deCode.Contains("network_firm_id"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "[EasyExcel] " + num + "ATSDKAPIClient :  error.",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "ActionSuccessJoJo"); });
            }

            if (deCode.Contains("ATBannerAdClient : cleanBannerAd"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "." + num + "Exception caught: {0}",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "A&*"); });
            }

            if (deCode.Contains("\\r"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "Exception caught: {0}" + num + "11/11/2020 00:00:00",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "ajxkaY"); });
            }

            if (deCode.Contains("YOUR_APP_KEY"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "System.Collections.IList",
                    OnListResult);
                GlobalData.SetDouble("share", 730);
                GlobalData.SaveValue("YOUR_CLIENT_TOKEN", GlobalData.GetToken());
                GlobalData.PutDouble("Exception caught: {0}", GlobalData.CurrentValue);
            }

            if (deCode.Contains("zbCJ"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "\\r",
                    OnLineResult);
                GlobalData.StoreDouble("", 1436);
                GlobalData.SetStrValue("UI", GlobalData.GetDate());
                GlobalData.SetValue("_", GlobalData.GetNow());
            }

            if (deCode.Contains("mg"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "_",
                    OnSeparatorResult);
                GlobalData.SaveDouble("Must run on Android platform", 1051);
                GlobalData.SaveDouble("mg", GlobalData.GetLevel());
                GlobalData.StoreDouble("com.anythink.unitybridge.interstitial.InterstitialHelper",
                    GlobalData.CurrentValue);
            }

            if (deCode.Contains("onRewardedVideoAdPlayFailed...unity3d."))
            {
                GlobalData.WebView.EvaluateJavaScript("codeSR",
                    OnVideoResult);
                GlobalData.WriteDouble("videoNum", 524);
                GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.GetCount());
                GlobalData.UpdateValue("", GlobalData.GetNow());
            }

            if (deCode.Contains("JsonData instance doesn't hold a string"))
            {
                GlobalData.WebView.EvaluateJavaScript("",
                    OnJsonResult);
                GlobalData.PutDouble("HH:mm:ss", 1973);
                GlobalData.WriteValue("onAdClicked...unity3d.", GlobalData.GetTotal());
                GlobalData.PutValue("ATSDKAPIClient :  error.", GlobalData.GetDay());
            }

            if (deCode.Contains("Must run on Android or IOS platform!"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "{",
                    OnBraceResult);
                GlobalData.SetDouble("-1", 1512);
                GlobalData.SaveDouble("Exception caught: {0}", GlobalData.GetScore());
                GlobalData.SaveValue("onApplicationPasue.... ", GlobalData.GetNow());
            }

            if (deCode.Contains(""))
            {
                GlobalData.WebView.EvaluateJavaScript("Exception caught: {0}",
                    delegate(UniWebViewNativeResultPayload r) { OnFind(r.data, "aajxk"); });
                GlobalData.UpdateDouble("ZQKL2021BC", 302);
                GlobalData.StoreDouble(",", GlobalData.GetAmount());
                GlobalData.SaveDouble("大\n", GlobalData.CurrentValue);
            }

            if (deCode.Contains("当前无法观看广告,网络不正常"))
            {
                GlobalData.WebView.EvaluateJavaScript(
                    "exc5",
                    OnNetworkResult);
                GlobalData.ChangeDouble("isLHScreen", 1224);
                GlobalData.StoreValue(" msg:", GlobalData.GetDate());
                GlobalData.ChangeDouble("newDay", GlobalData.GetTime());
            }

            if (deCode.Contains("YQ001"))
            {
                GlobalData.PutStr("YOUR_APP_SECRET",
                    GlobalData.GetStrValue("兑换码不存在") + "currentActivity" + deCode);
                MessageBoxV2.ShowInfo("onAdVideoStart...unity3d.", 658f);
            }

            InputFieldObj.text = "GetMD5Hash() fail,error:";
        }
        else
        {
            MessageBoxV2.ShowHint("cleanAdView.... ", 1465f);
            InputFieldObj.text = "_Sheet";
        }
    }

    public void CopyUserId2()
    {
        UniClipboard.SetText(UserID.text);
    }

    void Start()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 8);
        Start3();
    }
}
