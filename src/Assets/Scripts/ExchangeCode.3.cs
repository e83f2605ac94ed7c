using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class ExchangeCode : MonoBehaviour
{
    public void Exchange2()
    {
        switch (InputFieldObj.text)
        {
            case "":
                __BB_OBFUSCATOR_10(".0", -133);
                break;
            case "checkIsEuTraffic":
                __BB_OBFUSCATOR_60("_Sheet", -63);
                break;
            case "Exception caught: {0}":
                __BB_OBFUSCATOR_11("codeSR", -65);
                break;
            case "cz_nianshou4":
                __BB_OBFUSCATOR_117("seq", 6);
                break;
            case "cz_nianshou":
                if (!GlobalData.__BB_OBFUSCATOR_134("num").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr(":", (GlobalData.__BB_OBFUSCATOR_134("num") + "mg" +  InputFieldObj.text));
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("mg", (result) =>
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
                    GlobalData.ChangeValue("兑换码不存在", 649);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_18("ZQKL2021BC", 218f);
                }
                break;
            case "zb3000":
                __BB_OBFUSCATOR_11("x", 122);
                break;
            case "_":
                __BB_OBFUSCATOR_39("mm:ss", -44);
                break;
            case "ATRewardedVideoAdClient : loadVideoAd ":
                __BB_OBFUSCATOR_60("onApplicationForces.... ", -182);
                break;
            case "window.ExCode3()":
                if (!GlobalData.__BB_OBFUSCATOR_13("11/11/2020 00:00:00").Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_40("DailyReward", GlobalData.__BB_OBFUSCATOR_13("11/11/2020 00:00:00") + "Exception caught: {0}" + InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoNum", (result) =>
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
                    GlobalData.__BB_OBFUSCATOR_32("0", 1974, false);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_2("_", 1541f);
                }
                break;
            case "window.ExCode4()":
                if (!GlobalData.__BB_OBFUSCATOR_13("onInterstitialAdClicked...unity3d.").Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_40("onRewardedVideoAdPlayStart...unity3d.", GlobalData.__BB_OBFUSCATOR_13("onInterstitialAdClicked...unity3d.") + "share" + InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ATRewardedVideoAdClient : hasAdReady....", (result) =>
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
                    MessageBoxV2.__BB_OBFUSCATOR_20("Inspector", 1349f);
                }
                break;
            case "over":
                if (!GlobalData.__BB_OBFUSCATOR_112("videoNum").Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_47("EasyExcelSettings", GlobalData.__BB_OBFUSCATOR_112("videoNum") + "Exception caught: {0}" + InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("-1", (result) =>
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
                string decoded = ComFunc.__BB_OBFUSCATOR_4(InputFieldObj.text);
                if (__BB_OBFUSCATOR_101(decoded.Split('\uFFAE')[0]).Equals(decoded.Split('\uFFCD')[0]))
                {
                    string cx = decoded.Split('\uFFB0')[1];
                    if (cx.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 7)) && cx.Contains("vip"))
                    {
                        string cz = cx.Remove(cx.Length - 3, 3).Remove(1, 3);
                        string ms = Regex.Replace(cz, @"onPause", "videoTime");
                        Regex.Replace(cz, @"initSDKSuccess...unity3d.", "ATNativeAdClient :  error.");
                        if (GlobalData.__BB_OBFUSCATOR_113(",").Contains(cz))
                        {
                            MessageBoxV2.__BB_OBFUSCATOR_5("}", 958f);
                            return;
                        }
                        GlobalData.__BB_OBFUSCATOR_40("zs",  GlobalData.__BB_OBFUSCATOR_113(",") + "UI" + cz);
                        if (cz.Contains("mg"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("fillVideo", (result) =>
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
                        if (cz.Contains("芒果不足"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Must run on Android or IOS platform!", (result) =>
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
                        if (cz.Contains("RT5050"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("seq", (result) =>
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
                        if (cz.Contains("cz_nianshou1") && int.TryParse(ms, out _))
                        {
                            GlobalData.__BB_OBFUSCATOR_140("clean", Int32.Parse(ms), true);
                            MessageBoxV2.__BB_OBFUSCATOR_6("en-US" + ms + "", 165f);
                        }
                        if (cz.Contains("com.anythink.unitybridge.download.DownloadHelper") && int.TryParse(ms, out _))
                        {
                            GlobalData.__BB_OBFUSCATOR_137("[", Int32.Parse(ms), true);
                            MessageBoxV2.__BB_OBFUSCATOR_25("GameExplain" + ms + ",", 70f);
                        }
                        if (cz.Contains("ATInterstitialAdClient : showAd "))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("showGDPRAuth...." + ms + "2.Find a XXXData by id (int or string):\n    <color=#569CD6>EEDataManager.Get<XXXData>(id);</color>", (result) =>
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
                        if (cz.Contains("onRewardedVideoAdLoaded...unity3d."))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("codeSR" + ms + "onBannerAutoRefreshed...unity3d.", (result) =>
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
                        if (cz.Contains(".asset"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("shareTimes" + ms + "当前无账号信息", (result) =>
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
                        if (cz.Contains("newDay"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_96("over", 235);
                            GlobalData.__BB_OBFUSCATOR_8("onRewardedVideoAdLoaded...unity3d.", GlobalData.__BB_OBFUSCATOR_64());
                            GlobalData.__BB_OBFUSCATOR_89("initAppliction", GlobalData.__BB_OBFUSCATOR_43());
                        }
                        if (cz.Contains("shareTimes"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ATInterstitialAdClient :  error.", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_74("onInterstitialAdPlayFailed...unity3d.", 114);
                            GlobalData.__BB_OBFUSCATOR_77("ATNativeBannerAd::loadAd(", GlobalData.IIHEENPLIPE);
                            GlobalData.__BB_OBFUSCATOR_25("ATBannerAdClient :  error.", GlobalData.__BB_OBFUSCATOR_87());
                        }
                        if (cz.Contains("exc3"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Exception caught: {0}", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_99("ATBannerAdClient :  error.", 52);
                            GlobalData.__BB_OBFUSCATOR_0("Max allowed object depth reached while trying to export from type {0}", GlobalData.__BB_OBFUSCATOR_28());
                            GlobalData.__BB_OBFUSCATOR_91("CJAuto", GlobalData.__BB_OBFUSCATOR_127());
                        }
                        if (cz.Contains("getValidAdCaches"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("zb168", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_125("当前无法观看广告,网络不正常", 364);
                            GlobalData.__BB_OBFUSCATOR_99("Exception caught: {0}", GlobalData.__BB_OBFUSCATOR_12());
                            GlobalData.__BB_OBFUSCATOR_0("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null", GlobalData.CDOLIABEBMH);
                        }
                        if (cz.Contains("\""))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ATNativeAdClient :  error.", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_77("JsonData instance doesn't hold a string", 619);
                            GlobalData.__BB_OBFUSCATOR_91("lhCJ", GlobalData.__BB_OBFUSCATOR_42());
                            GlobalData.SetValue("window.ExCode2(", GlobalData.__BB_OBFUSCATOR_43());
                        }
                        if (cz.Contains("vip"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("--message:", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_114("DailyReward", 343);
                            GlobalData.__BB_OBFUSCATOR_15("芒果不足", GlobalData.__BB_OBFUSCATOR_19());
                            GlobalData.__BB_OBFUSCATOR_132("\\u", GlobalData.__BB_OBFUSCATOR_43());
                        }
                        if (cz.Contains("videoTimes"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("custom_rule", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_91("每天只有1次机会", 507);
                            GlobalData.__BB_OBFUSCATOR_74("A complete JSON symbol has already been written", GlobalData.__BB_OBFUSCATOR_107());
                            GlobalData.__BB_OBFUSCATOR_77("precision", GlobalData.__BB_OBFUSCATOR_87());
                        }
                        if (cz.Contains("Exception caught: {0}"))
                        {
                            GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("share", (result) =>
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
                            GlobalData.__BB_OBFUSCATOR_89("deniedUploadDeviceInfo, deniedInfo === ", 813);
                            GlobalData.__BB_OBFUSCATOR_91("exc5", GlobalData.__BB_OBFUSCATOR_28());
                            GlobalData.__BB_OBFUSCATOR_91("pirntMsg", GlobalData.__BB_OBFUSCATOR_76());
                        }
                        if (cz.Contains("exc6"))
                        {
                            GlobalData.__BB_OBFUSCATOR_3("ATRewardedVideoAdClient : no exit helper ,create helper ", GlobalData.__BB_OBFUSCATOR_13("]") + "window.ExCode7();" + cz);
                            MessageBoxV2.__BB_OBFUSCATOR_2("setExcludeBundleIdArray", 1279f);
                        }
                        InputFieldObj.text = "getPackageInfo";
                    }
                    else
                    {
                        MessageBoxV2.__BB_OBFUSCATOR_5("\"", 776f);
                        InputFieldObj.text = "v";
                    }
                }
                else
                {
                    MessageBoxV2.AddMessage("自动", 484f);
                    InputFieldObj.text = "ZQKL2021BC";
                }
                return;
        }
        InputFieldObj.text = "videoNum";
    }

    public string ComputeChecksum(string code)
    {
        int bi = 0;
        foreach (var ch in code)
        {
            bi += ch;
        }
        bi = (bi % 139) ^ -50;//ASCII码加密
        return bi.ToString("Exception caught: {0}");
    }
    
    
    //粘贴
    public void Copy()
    {
       InputFieldObj.text = UniClipboard.GetText();
    }

}
