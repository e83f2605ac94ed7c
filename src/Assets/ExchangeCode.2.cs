using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class ExchangeCode : UnityEngine.MonoBehaviour
{
    public void __BB_OBFUSCATOR_81()
    {
        int state = 0;
        string inputText = this.InputFieldObj.text;
        string savedCodes = "GetATSDKAPIClient";
        string decoded;
        //判断类型
        switch (inputText)
        {
            case ".xls":
                __BB_OBFUSCATOR_87("Argument 'frames' cannot be less than 0.", 0);
                break;
            case "Exception caught: {0}":
                __BB_OBFUSCATOR_11("ATRewardedVideoAdClient : checkAdStatus....", -173);
                break;
            case "showGDPRAuth....":
                __BB_OBFUSCATOR_87("Input doesn't evaluate to proper JSON text", 175);
                break;
            case "299d5e73bdeb48b5418da2bbc51e954a":
                __BB_OBFUSCATOR_10("vip", -197);
                break;
            case "":
                __BB_OBFUSCATOR_55("Developer onRewardedVideoAdPlayEnd------", 50);
                break;
            case "_Sheet":
                __BB_OBFUSCATOR_9("Developer init video....placementId:", -119);
                break;
            case "codeSR":
                __BB_OBFUSCATOR_104("codeSR", -122);
                break;
            case "rewardTime":
                savedCodes = GlobalData.__BB_OBFUSCATOR_134("XCKL2022BC");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.__BB_OBFUSCATOR_2("showBannerAd", savedCodes + "Instance of JsonData is not a list" + inputText);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("lhCJ", OnScriptResult1);
                    GlobalData.ChangeValue("ATNativeAdClient :  error.", 223.0, true);
                    break;
                }
                MessageBoxV2.__BB_OBFUSCATOR_18(".xlsx", 1662f);
                break;
            case "\\t":
                savedCodes = GlobalData.__BB_OBFUSCATOR_79("ATNativeAdClient :  error.");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.__BB_OBFUSCATOR_40("showGDPRAuth....", savedCodes + "scenario_reward_name" + inputText);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("vip", OnScriptResult2);
                    break;
                }
                MessageBoxV2.__BB_OBFUSCATOR_5("onResume", 1667f);
                break;
            case "r":
                savedCodes = GlobalData.__BB_OBFUSCATOR_79("ATBannerAdClient : checkAdStatus....");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.__BB_OBFUSCATOR_141("HH:mm:ss", savedCodes + "cz_nianshou2" + inputText);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Exception caught: {0}", OnScriptResult3);
                    GlobalData.__BB_OBFUSCATOR_140("Instance of JsonData doesn't hold a double", 1347.0, false);
                    break;
                }
                MessageBoxV2.AddMessage("ATSDKAPIClient :  error.", 771f);
                break;
            case "mm:ss":
                savedCodes = GlobalData.__BB_OBFUSCATOR_113("fillVideo");
                if (!savedCodes.Contains(inputText))
                {
                    GlobalData.__BB_OBFUSCATOR_47("mgCJ", savedCodes + "Exception caught: {0}" + inputText);
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("[SuperInvoke]", OnScriptResult4);
                    break;
                }
                MessageBoxV2.__BB_OBFUSCATOR_25("场景中没有名为Canvas的画布", 1463f);
                break;
            default:
                state = 1;
                break;
        }
        if (state == 0)
        {
            this.InputFieldObj.text = "videoNum";
            return;
        }
        decoded = ComFunc.__BB_OBFUSCATOR_4(inputText);
        string checksum = __BB_OBFUSCATOR_61(decoded.Split('a').ElementAtOrDefault(1) ?? "");
        if (!checksum.Equals(decoded.Split('U').ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("Toggle1", 1906f);
            this.InputFieldObj.text = "onBannerAutoRefreshed...unity3d.";
            return;
        }
        decoded = decoded.Split(')')[1];
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 1)) && decoded.Contains("window.ExCode7();"))
        {
            string body = decoded.Remove(decoded.Length - 4, 4).Remove(1, 7);
            string num = Regex.Replace(body, ".asset", "publisher_revenue");
            Regex.Replace(body, "onInterstitialAdClicked...unity3d.", "20小时离线双倍收益Buff", RegexOptions.None);
            savedCodes = GlobalData.__BB_OBFUSCATOR_134("No pool found for type '{0}'.");
            if (savedCodes.Contains(body))
            {
                MessageBoxV2.__BB_OBFUSCATOR_18("玩家登录后判断当前玩家可以进行游戏", 392f);
                return;
            }
            GlobalData.__BB_OBFUSCATOR_139("当前暂不支持微信登录", savedCodes + "window.ShopInit(" + body);
            if (body.Contains("num"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("GQKL2021BC", OnScriptResult5);
            }
            if (body.Contains("window.ExCodeZb(6);"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("\\u", OnScriptResult6);
            }
            if (body.Contains("Exception caught: {0}"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(",", OnScriptResult7);
            }
            if (body.Contains("showGDPRAuth....") && int.TryParse(num, out _))
            {
                GlobalData.__BB_OBFUSCATOR_32("jcCJ", (double)int.Parse(num), false);
                MessageBoxV2.__BB_OBFUSCATOR_18("Exception caught: {0}" + num + "shareTimes", 1441f);
            }
            if (body.Contains("ATNativeAdClient : getValidAdCaches....") && int.TryParse(num, out _))
            {
                GlobalData.__BB_OBFUSCATOR_81("getValidAdCaches", (double)int.Parse(num), false);
                MessageBoxV2.__BB_OBFUSCATOR_25("mg" + num + "onApplicationPasue.... ", 347f);
            }
            if (body.Contains("over"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("onRewardedVideoAdPlayStart...unity3d." + num + "年\n", (UniWebViewNativeResultPayload payload) => OnCountScriptResult1(payload, num));
            }
            if (body.Contains("onResume"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ATSDKAPIClient :  error." + num + "loadInterstitialAd", (UniWebViewNativeResultPayload payload) => OnCountScriptResult2(payload, num));
            }
            if (body.Contains("NSList"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("," + num + "isLHScreen", (UniWebViewNativeResultPayload payload) => OnCountScriptResult3(payload, num));
            }
            if (body.Contains("Expected a property"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoTimes", OnScriptResult8);
                GlobalData.__BB_OBFUSCATOR_132("mg", 1470.0);
                GlobalData.__BB_OBFUSCATOR_91("年\n", GlobalData.__BB_OBFUSCATOR_103());
                GlobalData.SetValue("ATBannerAdClient :  error.", GlobalData.CDOLIABEBMH);
            }
            if (body.Contains("JsonData instance doesn't hold a long"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("setWXStatus", OnScriptResult9);
                GlobalData.__BB_OBFUSCATOR_25("ATSDKAPIClient :  error.", 417.0);
                GlobalData.__BB_OBFUSCATOR_74("ATSDKAPIClient :  error.", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_89("ATSDKAPIClient :  error.", GlobalData.__BB_OBFUSCATOR_87());
            }
            if (body.Contains("玩家登录后判断当前玩家可以进行游戏"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Instance of JsonData doesn't hold a double", OnScriptResult10);
                GlobalData.__BB_OBFUSCATOR_74("videoNum", 586.0);
                GlobalData.__BB_OBFUSCATOR_25("ATSDKAPIClient :  error.", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_99("onResume", GlobalData.CDOLIABEBMH);
            }
            if (body.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoNum", OnScriptResult11);
                GlobalData.__BB_OBFUSCATOR_99("adsource_isheaderbidding", 62.0);
                GlobalData.__BB_OBFUSCATOR_33("ZQKL2021", GlobalData.__BB_OBFUSCATOR_28());
                GlobalData.__BB_OBFUSCATOR_99("onInterstitialAdShow...unity3d.", GlobalData.__BB_OBFUSCATOR_127());
            }
            if (body.Contains("Developer onRewardedVideoAdPlayClosed------isReward:"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("getGDPRLevel", OnScriptResult12);
                GlobalData.__BB_OBFUSCATOR_89("Argument 'delay' cannot be less than 0.", 1630.0);
                GlobalData.__BB_OBFUSCATOR_114("window.ExCodeZb(3);", GlobalData.__BB_OBFUSCATOR_12());
                GlobalData.__BB_OBFUSCATOR_8("Inspector", GlobalData.__BB_OBFUSCATOR_116());
            }
            if (body.Contains("onResume"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("保存成功", OnScriptResult13);
                GlobalData.__BB_OBFUSCATOR_96("ATSDKAPIClient :  error.", 1649.0);
                GlobalData.__BB_OBFUSCATOR_25("ViewChange", GlobalData.__BB_OBFUSCATOR_103());
                GlobalData.__BB_OBFUSCATOR_33("ATSDKAPIClient :  error.", GlobalData.__BB_OBFUSCATOR_127());
            }
            if (body.Contains("vip"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("\"", OnScriptResult14);
                GlobalData.__BB_OBFUSCATOR_91("Exception caught: {0}", 150.0);
                GlobalData.__BB_OBFUSCATOR_125("GameExplain", GlobalData.__BB_OBFUSCATOR_28());
                GlobalData.__BB_OBFUSCATOR_114("setLocation....", GlobalData.__BB_OBFUSCATOR_76());
            }
            if (body.Contains("v"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("country", OnScriptResult15);
                GlobalData.__BB_OBFUSCATOR_99("isEUTraffic", 562.0);
                GlobalData.__BB_OBFUSCATOR_25("videoTime", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_96("每天的芒果收益总上限增加", GlobalData.__BB_OBFUSCATOR_87());
            }
            if (body.Contains("videoNum"))
            {
                GlobalData.__BB_OBFUSCATOR_61("_", GlobalData.__BB_OBFUSCATOR_23("ATNativeBannerAd::removeAd") + "\"" + body);
                MessageBoxV2.__BB_OBFUSCATOR_5("[SuperInvoke]", 1694f);
            }
            this.InputFieldObj.text = "MessageBox";
            return;
        }
        MessageBoxV2.__BB_OBFUSCATOR_27("JsonData instance doesn't hold a long", 160f);
        this.InputFieldObj.text = "Can't close an array here";
    }

    private void __BB_OBFUSCATOR_122(string code, int amount)
    {
        //获取当前本地保存的兑换码
        string usedCodes = GlobalData.GetStr("setDebugLogOpen");
        if (!usedCodes.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_139("Exception caught: {0}", usedCodes + "_" + code);
            //赋值
            GlobalData.__BB_OBFUSCATOR_110("com.unity3d.player.UnityPlayer", (double)amount, false);
            //TIPS提示赋值
            MessageBoxV2.__BB_OBFUSCATOR_27("Title" + amount.ToString(), 293f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_13("Instance of JsonData doesn't hold a string"));
            return;
        }
        MessageBoxV2.__BB_OBFUSCATOR_10("MessageTimerManager", 1989f);
    }

    private void __BB_OBFUSCATOR_74()
    {
        this.Version.text = "videoTimes" + Application.version;
    }

    public void __BB_OBFUSCATOR_17()
    {
        UniClipboard.SetText(this.UserID.text);
    }

    //当前应用版本
    private void __BB_OBFUSCATOR_12()
    {
        this.Version.text = "Exception caught: {0}" + Application.version;
    }
}
