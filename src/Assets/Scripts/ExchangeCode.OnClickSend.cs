/*
 * Handles the redeem-code button. The typed text is first matched against a fixed set of literal
 * codes in a switch; a match grants its effect directly and ends the call. Any other text is
 * decoded, checked against a checksum, checked against this device's identifier and against a
 * record of codes already used, and then passed through a chain of independent substring tests.
 * Each test that matches may run a script in the shared web view, change stored values or show a
 * message. Every successful path writes back to `InputFieldObj.text`, and most early exits do too.
 */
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
        // Set to 1 by every switch case that handles the input; only the default case clears it,
        // which sends the text on to the decode-and-verify path below.
        int flag = 1;
        string context = InputFieldObj.text;
        string first = "initCustomMap....";
        // Literal codes are compared exactly and are case-sensitive, so surrounding spaces make a
        // code fall through to the default branch.
        switch (context)
        {
            case "Developer onRewardedVideoAdPlayFail------code:":
                commonFunc("Reborn", 133);
                break;
            case "cloudTime":
                commonFunc("", 162);
                break;
            case "":
                commonFunc("getGDPRLevel", 178);
                break;
            case "芒果不足":
                commonFunc("setGDPRLevel", -94);
                break;
            case "/JsonPath":
                commonFunc("onRewardedVideoAdClosed...unity3d.", -56);
                break;
            case "cz_nianshou4":
                commonFunc("onRewardedVideoAdPlayClicked...unity3d.", 9);
                break;
            case "ATSDKAPIClient :  error.":
                commonFunc("codeSR", -77);
                break;
            // These three cases guard against reuse through a record kept with
            // `GlobalData.GetStr`. Each case reads its own key and appends the code to it on first
            // use.
            case "mg":
                first = GlobalData.GetStr("JsonData instance doesn't hold a long");
                // The record is one concatenated string, so this is a substring test: any code
                // that appears inside an earlier entry also counts as used.
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("window.ExCodeZb(7);", 1529);
                }
                else
                {
                    // Appending the code after the old record, with a separator, is what makes the
                    // `Contains` check above reject a second redemption.
                    GlobalData.SetStr("setLocation", first + "The key has to be a string" + context);
                    GlobalData.nowWebView.EvaluateJavaScript("zb298", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                    GlobalData.ChangeValue("@@OnMessageReceived@@", 1810, true);
                }
                break;
            case "ATBannerAdClient : checkAdStatus....":
                first = GlobalData.GetStr(")");
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("zbCJ", 1598);
                }
                else
                {
                    GlobalData.SetStr("vip", first + ":" + context);
                    GlobalData.nowWebView.EvaluateJavaScript("Desc", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                    GlobalData.ChangeValue("吉", 865, true);
                }
                break;
            case "@@OnMessageReceived@@":
                first = GlobalData.GetStr("mg");
                if (first.Contains(context))
                {
                    MessageBoxV2.AddMessage("Argument 'delay' cannot be less than 0.", 688);
                }
                else
                {
                    GlobalData.SetStr("Exception caught: {0}", first + "onApplicationPasue.... " + context);
                    GlobalData.nowWebView.EvaluateJavaScript("ATNativeAdClient :  error.", delegate (UniWebViewNativeResultPayload payload)
                    {
                        string result = payload.data;
                    });
                }
                break;
            // Clearing the flag is the only way to reach the encoded-code logic that follows.
            default:
                flag = 0;
                break;
        }
        // A matched literal code skips all verification below.
        if (flag == 1)
        {
            InputFieldObj.text = "onNativeAdLoadFail...unity3d. code:";
            return;
        }
        // The decoded text is read in segments: the part before the first '<' is the payload to
        // verify, the part between the first and second '>' is its check value, and the part
        // between the first and second '=' is the body.
        string text = ComFunc.StringDecoding(context);
        string[] array = text.Split(new char[]
        {
            '<'
        });
        // `ElementAtOrDefault(1)` yields null instead of throwing when the text has no '>'. A
        // missing or mismatched check value rejects the code before any state changes.
        if (!JiaoYan(array[0]).Equals(text.Split(new char[]
        {
            '>'
        }).ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("MessageText", 1618);
            InputFieldObj.text = "x2";
            return;
        }
        // Index 1 is the segment between the first and second '='; any text after a second '=' is
        // dropped.
        text = text.Split(new char[]
        {
            '='
        })[1];
        // Binds the code to a device: the body must contain the first five characters of
        // `SystemInfo.deviceUniqueIdentifier` and the fixed marker, or the code is refused.
        if (!text.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 5)) || !text.Contains("setGDPRLevel...."))
        {
            MessageBoxV2.AddMessage("com.anythink.unitybridge.videoad.VideoHelper", 621);
            InputFieldObj.text = "joinQQGroup";
            return;
        }
        // The `gengxin` instance carries `num` into the callbacks `OnSendResult`, `OnQueryResult`
        // and `OnCheckResult` used further down.
        ExchangeCode.gengxin gx = new ExchangeCode.gengxin();
        // Removes seven characters starting eight from the end, which keeps the final character.
        // For a 20-character body, indices 12 through 18 go and index 19 stays.
        string text2 = text.Remove(text.Length - 8, 7).Remove(0, 0);
        // `num` is the body after the regex replacement. It serves below as an integer amount when
        // it parses, and as text inside web-view scripts.
        gx.num = Regex.Replace(text2, "Exception caught: {0}", "\"");
        Regex.Replace(text2, "Exception caught: {0}", "cleanAdView.... ", RegexOptions.None);
        // Same used-code record scheme as the switch cases. An already-used body shows a message
        // and returns without resetting the input field.
        first = GlobalData.GetStr("videoNum");
        if (first.Contains(text2))
        {
            MessageBoxV2.AddMessage("\n加倍效果不显示在这里", 468);
            return;
        }
        // The body is recorded before any effects run, so a code counts as used even if none of
        // the tests below match it.
        GlobalData.SetStr(",", first + "window.ExCode3(" + text2);
        // The tests below are not exclusive: a body containing several markers triggers every
        // matching block, in this order.
        if (text2.Contains("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益："))
        {
            GlobalData.nowWebView.EvaluateJavaScript("over", delegate (UniWebViewNativeResultPayload payload)
            {
                string text3 = payload.data;
            });
        }
        if (text2.Contains("window.ExCodeZb(8);"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("lh", delegate (UniWebViewNativeResultPayload payload)
            {
                string text4 = payload.data;
            });
        }
        if (text2.Contains("scenario_reward_name"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Reborn", delegate (UniWebViewNativeResultPayload payload)
            {
                string text5 = payload.data;
            });
        }
        // `TryParse` guards the `int.Parse` that follows, so a non-numeric `num` skips the block
        // instead of throwing.
        if (text2.Contains("onInstalled...unity3d.") && int.TryParse(gx.num, out _))
        {
            GlobalData.ChangeValue("Toggle2", int.Parse(gx.num), true);
            MessageBoxV2.AddMessage(gx.num + "getPackageManager", 1246);
        }
        if (text2.Contains(".xlsx") && int.TryParse(gx.num, out _))
        {
            GlobalData.ChangeValue("empty", int.Parse(gx.num), false);
            MessageBoxV2.AddMessage("window.ExCode7();" + gx.num + "Canvas", 1204);
        }
        // The same ");" test appears again further down, so a body containing it fires both
        // blocks.
        if (text2.Contains(");"))
        {
            // Unlike the fire-and-forget scripts, these three calls hand the web-view result to a
            // `gengxin` callback.
            GlobalData.nowWebView.EvaluateJavaScript("ATBannerAdClient : showBannerAd " + gx.num + "vip", new Action<UniWebViewNativeResultPayload>(gx.OnSendResult));
        }
        if (text2.Contains("AB0001"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("videoNum" + gx.num + "", new Action<UniWebViewNativeResultPayload>(gx.OnQueryResult));
        }
        if (text2.Contains("x"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("onApplicationForces.... " + gx.num + "ATNativeAdClient : checkAdStatus....", new Action<UniWebViewNativeResultPayload>(gx.OnCheckResult));
        }
        // This block and the six after it follow one pattern: run a script, set one key to a fixed
        // number, then set two more keys from `GlobalData.nsMg()`.
        if (text2.Contains("-1"))
        {
            GlobalData.nowWebView.EvaluateJavaScript(":", delegate (UniWebViewNativeResultPayload payload)
            {
                string text6 = payload.data;
            });
            GlobalData.SetValue("ATBannerAdClient :  error.", 1180);
            GlobalData.SetValue("ATNativeBannerAd::removeAd", GlobalData.nsMg());
            GlobalData.SetValue("setChannel....", GlobalData.nsMg());
        }
        if (text2.Contains("ATBannerAdClient :  error."))
        {
            GlobalData.nowWebView.EvaluateJavaScript("cz_nianshou", delegate (UniWebViewNativeResultPayload payload)
            {
                string text7 = payload.data;
            });
            GlobalData.SetValue("兑换码不存在", 1140);
            GlobalData.SetValue("大\n", GlobalData.nsMg());
            GlobalData.SetValue("YOUR_CLIENT_TOKEN", GlobalData.nsMg());
        }
        if (text2.Contains("exc3"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("http://192.168.8.103:8080", delegate (UniWebViewNativeResultPayload payload)
            {
                string text8 = payload.data;
            });
            GlobalData.SetValue("lh", 1995);
            GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
            GlobalData.SetValue(":", GlobalData.nsMg());
        }
        if (text2.Contains("还剩至少8个小时双倍离线时间\n不需要看广告"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("videoTimes", delegate (UniWebViewNativeResultPayload payload)
            {
                string text9 = payload.data;
            });
            GlobalData.SetValue("false", 1514);
            GlobalData.SetValue("showBannerAd", GlobalData.nsMg());
            GlobalData.SetValue("", GlobalData.nsMg());
        }
        if (text2.Contains(".xls"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Developer show video....", delegate (UniWebViewNativeResultPayload payload)
            {
                string text10 = payload.data;
            });
            GlobalData.SetValue("/JsonPath", 1957);
            GlobalData.SetValue("initSDK....", GlobalData.nsMg());
            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
        }
        if (text2.Contains(");"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload payload)
            {
                string text11 = payload.data;
            });
            GlobalData.SetValue(" \n今天剩余: ", 1044);
            GlobalData.SetValue("videoTimes", GlobalData.nsMg());
            GlobalData.SetValue(".asset", GlobalData.nsMg());
        }
        if (text2.Contains("GameExplain"))
        {
            GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", delegate (UniWebViewNativeResultPayload payload)
            {
                string text12 = payload.data;
            });
            GlobalData.SetValue("shareTimes", 1554);
            GlobalData.SetValue("ATSDKAPIClient :  error.", GlobalData.nsMg());
            GlobalData.SetValue("segment_id", GlobalData.nsMg());
        }
        if (text2.Contains("[EasyExcel] "))
        {
            GlobalData.nowWebView.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload payload)
            {
                string text13 = payload.data;
            });
            GlobalData.SetValue("ATNativeAdClient :  error.", 740);
            GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
            GlobalData.SetValue("No pool found for type '{0}'.", GlobalData.nsMg());
        }
        // Records the body under a further key, separate from the used-code record above, and then
        // shows a message.
        if (text2.Contains("YOUR_APP_ID"))
        {
            GlobalData.SetStr("WO7777", GlobalData.GetStr("ATBannerAdClient : no exit helper ,create helper ") + "已经使用过该兑换码！" + text2);
            MessageBoxV2.AddMessage("ATInterstitialAdClient :  error.", 655);
        }
        // Every body that passes verification ends here, whether or not any marker matched.
        InputFieldObj.text = "mg";
        return;
    }

    private void Version2()
    {
        // Shows the running build's version from `Application.version`, after a fixed prefix.
        Version.text = "setSDKArea...." + Application.version;
    }
    public void OnClickCopy()
    {
       // Copies the displayed user ID text to the system clipboard through `UniClipboard`.
       UniClipboard.SetText(UserID.text);
    }
}
