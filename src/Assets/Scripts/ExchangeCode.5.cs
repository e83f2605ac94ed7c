using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    public void __BB_OBFUSCATOR_76()
    {
        switch (InputFieldObj.text)
        {
            case "onRewardedVideoAdPlayClicked...unity3d.":
                if (!GlobalData.__BB_OBFUSCATOR_129("videoTimes")
                        .Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("ATInterstitialAdClient :  error.",
                        GlobalData.__BB_OBFUSCATOR_129("videoTimes") + "cloudTime" + InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                        @"]");
                    GlobalData.__BB_OBFUSCATOR_30("CJAuto", (ObscuredDouble) 1095d, true);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_2("lhCJ", 1334f);
                }

                break;
            case "initCustomMap":
                if (!GlobalData.__BB_OBFUSCATOR_23("The key has to be a string")
                        .Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_141("videoTimes",
                        GlobalData.__BB_OBFUSCATOR_23("The key has to be a string") + "codeSR" +
                        InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                        @"aaaa");
                }
                else
                {
                    MessageBoxV2.AddMessage("mg", 1878f);
                }

                break;
            case "Exception caught: {0}":
                if (!GlobalData.__BB_OBFUSCATOR_134("onBannerFailed...unity3d.").Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_139("UI",
                        GlobalData.__BB_OBFUSCATOR_134("onBannerFailed...unity3d.") + "videoTimes" +
                        InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                        @"onNativeAdLoadFail...unity3d. code:");
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_10("window.ExCode5();", 1516f);
                }

                break;
            case "mg":
                if (!GlobalData.__BB_OBFUSCATOR_134("videoNum").Contains(InputFieldObj.text))
                {
                    GlobalData.__BB_OBFUSCATOR_121("getValidAdCaches",
                        GlobalData.__BB_OBFUSCATOR_134("videoNum") + "onBannerClicked...unity3d." +
                        InputFieldObj.text);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                        @"getGDPRLevel");
                    GlobalData.__BB_OBFUSCATOR_30("onRewardedVideoAdPlayClicked...unity3d.", (ObscuredDouble) 302d, false);
                }
                else
                {
                    MessageBoxV2.__BB_OBFUSCATOR_25("mg", 1132f);
                }

                break;
            case "newDay":
                __BB_OBFUSCATOR_55("onRewardedVideoAdPlayStart...unity3d.", -53);
                break;
            case "videoTime":
                __BB_OBFUSCATOR_115("ATRewardedVideoAdClient :  error.", 156);
                break;
            case "onInterstitialAdClosed...unity3d.":
                __BB_OBFUSCATOR_90("share", -192);
                break;
            case "ATBannerAdClient : getValidAdCaches....":
                commonFunc("The key has to be a string", -75);
                break;
            case "timesCJAMax":
                __BB_OBFUSCATOR_37("Must run on Android or IOS platform!", 8);
                break;
            case "":
                __BB_OBFUSCATOR_39("NSList", 144);
                break;

            default:
                string msg = ComFunc.StringDecoding(InputFieldObj.text);
                if (!__BB_OBFUSCATOR_105(msg.Split('\uFFDC').ElementAtOrDefault(1) ?? "").Equals(msg.Split('\r').ElementAtOrDefault(1)))
                {
                    MessageBoxV2.__BB_OBFUSCATOR_6("TapTap", 1094f);
                    InputFieldObj.text = @"ATNativeAdClient : getValidAdCaches....";
                    return;
                }

                msg = msg.Split('P')[1];
                if (msg.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 3)) &&
                    msg.Contains("onInterstitialAdPlayStart...unity3d."))
                {
                    string fu = msg.Remove(msg.Length - 1, 1).Remove(1, 4);
                    string num = Regex.Replace(fu, @"ATInterstitialAdClient : clean", "videoTimes");
                    Regex.Replace(fu, @"A180", "ATNativeAdClient : checkAdStatus....", RegexOptions.IgnoreCase);

                    string usedCodes = GlobalData.__BB_OBFUSCATOR_129("}");
                    if (usedCodes.Contains(fu))
                    {
                        MessageBoxV2.AddMessage("cz_nianshou", 1578f);
                        return;
                    }

                    GlobalData.__BB_OBFUSCATOR_141("isEUTraffic", usedCodes + "setLocation" + fu);

                    if (fu.Contains(":"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"Assets/EasyExcel/Example/AutoGenCode/");
                    }

                    if (fu.Contains("x"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"window.ExCodeZb(6);");
                    }

                    if (fu.Contains("fillVideo"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"codeSR");
                    }

                    if (fu.Contains("videoTimes") && int.TryParse(num, out _))
                    {
                        GlobalData.__BB_OBFUSCATOR_133("videoTimes", (ObscuredDouble)int.Parse(num),
                            false);
                        MessageBoxV2.__BB_OBFUSCATOR_25(@"" + num + "The type {0} doesn't have the property '{1}'",
                            1207f);
                    }

                    if (fu.Contains("自动") && int.TryParse(num, out _))
                    {
                        GlobalData.__BB_OBFUSCATOR_17("videoNum", (ObscuredDouble)int.Parse(num),
                            true);
                        MessageBoxV2.__BB_OBFUSCATOR_3(
                            @"setSubChannel" + num + ".asset", 117f);
                    }

                    if (fu.Contains("zs"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"ATDownloadClient : setListener" + num +
                            @"Type {0} can't act as an array");
                    }

                    if (fu.Contains("onPause"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"," + num + ",");
                    }

                    if (fu.Contains("getPackageManager"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"country" + num + @"MessageText");
                    }

                    if (fu.Contains("YOUR_CLIENT_TOKEN"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"window.ExCode6();");
                        GlobalData.__BB_OBFUSCATOR_8( "JsonData instance doesn't hold a long", 996f);
                        GlobalData.__BB_OBFUSCATOR_99("videoNum", GlobalData.__BB_OBFUSCATOR_120());
                        GlobalData.__BB_OBFUSCATOR_77("onBannerAutoRefreshFail...unity3d.",
                            GlobalData.__BB_OBFUSCATOR_116());
                    }

                    if (fu.Contains("initVideo"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"CJAuto");
                        GlobalData.__BB_OBFUSCATOR_15("rewardTime", 1740f);
                        GlobalData.__BB_OBFUSCATOR_91("DB2021", GlobalData.__BB_OBFUSCATOR_28());
                        GlobalData.__BB_OBFUSCATOR_114(@"\t", GlobalData.__BB_OBFUSCATOR_43());
                    }

                    if (fu.Contains("Resources/"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"每天只有1次机会");
                        GlobalData.__BB_OBFUSCATOR_108("isAdReady", 1536f);
                        GlobalData.__BB_OBFUSCATOR_96("window.ExCode5();", GlobalData.__BB_OBFUSCATOR_19());
                        GlobalData.__BB_OBFUSCATOR_8("setExcludeBundleIdArray....",
                            GlobalData.CDOLIABEBMH);
                    }

                    if (fu.Contains("videoNum"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"isLHScreen");
                        GlobalData.__BB_OBFUSCATOR_33("YOUR_CLIENT_TOKEN",
                            1876f);
                        GlobalData.__BB_OBFUSCATOR_0("videoTimes", GlobalData.IIHEENPLIPE);
                        GlobalData.__BB_OBFUSCATOR_125("vip", GlobalData.CDOLIABEBMH);
                    }

                    if (fu.Contains("Developer onRewardedVideoAdLoaded------"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"已经使用过该兑换码！");
                        GlobalData.__BB_OBFUSCATOR_8("Name", 636f);
                        GlobalData.__BB_OBFUSCATOR_25("全球同区", GlobalData.__BB_OBFUSCATOR_103());
                        GlobalData.__BB_OBFUSCATOR_108("Must run on Android or IOS platform!",
                            GlobalData.__BB_OBFUSCATOR_43());
                    }

                    if (fu.Contains("deniedUploadDeviceInfo, deniedInfo === "))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"[^0-9]+");
                        GlobalData.__BB_OBFUSCATOR_8("getGDPRLevel....", 279f);
                        GlobalData.__BB_OBFUSCATOR_33("你好啊", GlobalData.__BB_OBFUSCATOR_42());
                        GlobalData.__BB_OBFUSCATOR_70("(", GlobalData.__BB_OBFUSCATOR_76());
                    }

                    if (fu.Contains("-1"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @"onNativeAdLoadFail...unity3d. code:");
                        GlobalData.__BB_OBFUSCATOR_77("rewardTime", 1865f);
                        GlobalData.__BB_OBFUSCATOR_125("EEDataManager: Cannot find Key field in sheet ",
                            GlobalData.IIHEENPLIPE);
                        GlobalData.SetValue("Exception caught: {0}", GlobalData.CDOLIABEBMH);
                    }

                    if (fu.Contains("The key has to be a string"))
                    {
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(
                            @":");
                        GlobalData.__BB_OBFUSCATOR_33("videoTime", 904f);
                        GlobalData.__BB_OBFUSCATOR_74("mg", GlobalData.__BB_OBFUSCATOR_19());
                        GlobalData.__BB_OBFUSCATOR_77("芒果 + ", GlobalData.__BB_OBFUSCATOR_87());
                    }

                    if (fu.Contains("setSubChannel...."))
                    {
                        GlobalData.__BB_OBFUSCATOR_40("\"", GlobalData.__BB_OBFUSCATOR_134(@"true")+"getPackageInfo"+ fu);
                        MessageBoxV2.__BB_OBFUSCATOR_25(@":", 1571f);
                    }

                    InputFieldObj.text = @"deniedUploadDeviceInfo, deniedInfo = null";
                    return;
                }

                MessageBoxV2.AddMessage(
                    "CJAuto", 317f);
                InputFieldObj.text = "当前无法观看广告,但是网络正常\n给予芒果奖励补偿";
                return;
        }

        InputFieldObj.text = ": ";
    }

    public void __BB_OBFUSCATOR_113()
    {
        UniClipboard.SetText(UserID.text);
    }

    void __BB_OBFUSCATOR_24()
    {
        Version.text = "ATNativeAdClient :  error." + Application.version;
    }

    void __BB_OBFUSCATOR_15()
    {
        Version.text = "setExcludeBundleIdArray" + Application.version;
    }

    void __BB_OBFUSCATOR_57(string code, int count)
    {
        string s1 = GlobalData.__BB_OBFUSCATOR_105(@"Can't close an array here");
        if (!s1.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_61("codeSR", s1 + "Exception caught: {0}" + code);
            GlobalData.__BB_OBFUSCATOR_97("reward_custom_data", (ObscuredDouble)(double)count, true);
            MessageBoxV2.__BB_OBFUSCATOR_20(@"zb168" + count, 1421f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_79("cloudDev"));
        }
        else
        {
            MessageBoxV2.__BB_OBFUSCATOR_2(@"No pool found for type '{0}'.", 1137f);
        }
    }

    public void __BB_OBFUSCATOR_23()
    {
        UniClipboard.SetText(UserID.text);
    }

    void __BB_OBFUSCATOR_49()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 0);
    }

    void __BB_OBFUSCATOR_54()
    {
        Version.text = "[^\\d.\\d]" + Application.version;
    }
}
