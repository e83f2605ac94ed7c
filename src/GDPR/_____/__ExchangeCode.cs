using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Text.RegularExpressions;

public partial class ExchangeCode : MonoBehaviour
{
    public void OnClickSend()
    {
        int frag = 1;
        string context = InputFieldObj.text;
        string first = "initCustomMap....";
        switch (context)
        {
            case "Developer onRewardedVideoAdPlayFail------code:":
                Execute1("Reborn", 133);
                break;
            case "cloudTime":
                Execute2("", 162);
                break;
            case "":
                Execute3("getGDPRLevel", 178);
                break;
            case "芒果不足":
                Execute4("setGDPRLevel", -94);
                break;
            case "/JsonPath":
                Execute5("onRewardedVideoAdClosed...unity3d.", -56);
                break;
            case "cz_nianshou4":
                Execute4("onRewardedVideoAdPlayClicked...unity3d.", 9);
                break;
            case "ATSDKAPIClient :  error.":
                Execute7("codeSR", -77);
                break;
            case "mg":
                first = GlobalData.Key("JsonData instance doesn't hold a long");
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("window.ExCodeZb(7);", 1529);
                }
                else
                {
                    GlobalData.KeyString("setLocation", first + "The key has to be a string" + context);
                    GlobalData.mWebView.EvaluateJavaScript("zb298", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                    GlobalData.appleAppID("@@OnMessageReceived@@", 1810, true);
                }
                break;
            case "ATBannerAdClient : checkAdStatus....":
                first = GlobalData.Key(")");
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("zbCJ", 1598);
                }
                else
                {
                    GlobalData.KeyString("vip", first + ":" + context);
                    GlobalData.mWebView.EvaluateJavaScript("Desc", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                    GlobalData.appleID("吉", 865, true);
                }
                break;
            case "@@OnMessageReceived@@":
                first = GlobalData.Key("mg");
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("Argument 'delay' cannot be less than 0.", 688);
                }
                else
                {
                    GlobalData.KeyString("Exception caught: {0}", first + "onApplicationPasue.... " + context);
                    GlobalData.mWebView.EvaluateJavaScript("ATNativeAdClient :  error.", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                }
                break;
            default:
                frag = 0;
                break;
        }
        if (frag == 1)
        {
            InputFieldObj.text = "onNativeAdLoadFail...unity3d. code:";
            return;
        }
        string text = ComFunc.JiaMiString(context);
        string[] array = text.Split(new char[]
        {
            '<'
        });
        if (!ComputeCodeSign(array[0]).Equals(text.Split(new char[]
        {
            '>'
        }).ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("MessageText", 1618);
            InputFieldObj.text = "x2";
            return;
        }
        text = text.Split(new char[]
        {
            '='
        })[1];
        if (!text.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 5)) || !text.Contains("setGDPRLevel...."))
        {
            MessageBoxV2.AddMessage("com.anythink.unitybridge.videoad.VideoHelper", 621);
            InputFieldObj.text = "joinQQGroup";
            return;
        }
        ExchangeCode.gengxin gx = new ExchangeCode.gengxin();
        string text2 = text.Remove(text.Length - 8, 7).Remove(0, 0);
        gx.num = Regex.Replace(text2, "Exception caught: {0}", "\"");
        Regex.Replace(text2, "Exception caught: {0}", "cleanAdView.... ", RegexOptions.None);
        first = GlobalData.Key("videoNum");
        if (first.Contains(text2))
        {
            MessageBoxV2.AddMessage("\n加倍效果不显示在这里", 468);
            return;
        }
        GlobalData.KeyString(",", first + "window.ExCode3(" + text2);
        if (text2.Contains("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益："))
        {
            GlobalData.mWebView.EvaluateJavaScript("over", delegate (UniWebViewNativeResultPayload payload)
            {
                string text3 = payload.data;
            });
        }
        if (text2.Contains("window.ExCodeZb(8);"))
        {
            GlobalData.mWebView.EvaluateJavaScript("lh", delegate (UniWebViewNativeResultPayload payload)
            {
                string text4 = payload.data;
            });
        }
        if (text2.Contains("scenario_reward_name"))
        {
            GlobalData.mWebView.EvaluateJavaScript("Reborn", delegate (UniWebViewNativeResultPayload payload)
            {
                string text5 = payload.data;
            });
        }
        if (text2.Contains("onInstalled...unity3d.") && int.TryParse(gx.num, out _))
        {
            GlobalData.KeyFloat("Toggle2", int.Parse(gx.num), true);
            MessageBoxV2.AddMessage(gx.num + "getPackageManager", 1246);
        }
        if (text2.Contains(".xlsx") && int.TryParse(gx.num, out _))
        {
            GlobalData.KeyFloat("empty", int.Parse(gx.num), false);
            MessageBoxV2.AddMessage("window.ExCode7();" + gx.num + "Canvas", 1204);
        }
        if (text2.Contains(");"))
        {
            GlobalData.mWebView.EvaluateJavaScript("ATBannerAdClient : showBannerAd " + gx.num + "vip", new Action<UniWebViewNativeResultPayload>(gx.OnSendResult));
        }
        if (text2.Contains("AB0001"))
        {
            GlobalData.mWebView.EvaluateJavaScript("videoNum" + gx.num + "", new Action<UniWebViewNativeResultPayload>(gx.OnQueryResult));
        }
        if (text2.Contains("x"))
        {
            GlobalData.mWebView.EvaluateJavaScript("onApplicationForces.... " + gx.num + "ATNativeAdClient : checkAdStatus....", new Action<UniWebViewNativeResultPayload>(gx.OnCheckResult));
        }
        if (text2.Contains("-1"))
        {
            GlobalData.mWebView.EvaluateJavaScript(":", delegate (UniWebViewNativeResultPayload payload)
            {
                string text6 = payload.data;
            });
            GlobalData.KeyFloat("ATBannerAdClient :  error.", 1180);
            GlobalData.KeyString("ATNativeBannerAd::removeAd", GlobalData.Key4());
            GlobalData.KeyString("setChannel....", GlobalData.Key5());
        }
        if (text2.Contains("ATBannerAdClient :  error."))
        {
            GlobalData.mWebView.EvaluateJavaScript("cz_nianshou", delegate (UniWebViewNativeResultPayload payload)
            {
                string text7 = payload.data;
            });
            GlobalData.KeyFloat("兑换码不存在", 1140);
            GlobalData.KeyString("大\n", GlobalData.Key3());
            GlobalData.KeyString("YOUR_CLIENT_TOKEN", GlobalData.Key5());
        }
        if (text2.Contains("exc3"))
        {
            GlobalData.mWebView.EvaluateJavaScript("http://192.168.8.103:8080", delegate (UniWebViewNativeResultPayload payload)
            {
                string text8 = payload.data;
            });
            GlobalData.KeyFloat("lh", 1995);
            GlobalData.KeyString("ATSDKAPIClient :  error.", GlobalData.Key4());
            GlobalData.KeyString(":", GlobalData.Key5());
        }
        if (text2.Contains("还剩至少8个小时双倍离线时间\n不需要看广告"))
        {
            GlobalData.mWebView.EvaluateJavaScript("videoTimes", delegate (UniWebViewNativeResultPayload payload)
            {
                string text9 = payload.data;
            });
            GlobalData.KeyFloat("false", 1514);
            GlobalData.KeyString("showBannerAd", GlobalData.Key4());
            GlobalData.KeyString("", GlobalData.Key5());
        }
        if (text2.Contains(".xls"))
        {
            GlobalData.mWebView.EvaluateJavaScript("Developer show video....", delegate (UniWebViewNativeResultPayload payload)
            {
                string text10 = payload.data;
            });
            GlobalData.KeyFloat("/JsonPath", 1957);
            GlobalData.KeyString("initSDK....", GlobalData.Key5());
            GlobalData.KeyString("Exception caught: {0}", GlobalData.Key4());
        }
        if (text2.Contains(");"))
        {
            GlobalData.mWebView.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload payload)
            {
                string text11 = payload.data;
            });
            GlobalData.KeyFloat(" \n今天剩余: ", 1044);
            GlobalData.KeyString("videoTimes", GlobalData.Key2());
            GlobalData.KeyString(".asset", GlobalData.Key5());
        }
        if (text2.Contains("GameExplain"))
        {
            GlobalData.mWebView.EvaluateJavaScript("Exception caught: {0}", delegate (UniWebViewNativeResultPayload payload)
            {
                string text12 = payload.data;
            });
            GlobalData.KeyFloat("shareTimes", 1554);
            GlobalData.KeyString("ATSDKAPIClient :  error.", GlobalData.Key3());
            GlobalData.KeyString("segment_id", GlobalData.Key5());
        }
        if (text2.Contains("[EasyExcel] "))
        {
            GlobalData.mWebView.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload payload)
            {
                string text13 = payload.data;
            });
            GlobalData.KeyFloat("ATNativeAdClient :  error.", 740);
            GlobalData.KeyString("Exception caught: {0}", GlobalData.Key3());
            GlobalData.KeyString("No pool found for type '{0}'.", GlobalData.Key5());
        }
        if (text2.Contains("YOUR_APP_ID"))
        {
            GlobalData.KeyString("WO7777", GlobalData.GetStr("ATBannerAdClient : no exit helper ,create helper ") + "已经使用过该兑换码！" + text2);
            MessageBoxV2.AddMessage("ATInterstitialAdClient :  error.", 655);
        }
        InputFieldObj.text = "mg";
        return;
    }

    private void Version2()
    {
        Version.text = "setSDKArea...." + Application.version;
    }
    public void OnClickCopy()
    {
       UniClipboard.SetText(UserID.text);
    }
}
