/*
 * Handles redeem codes typed into the input field, checking them against lists of codes already
 * used and granting values through GlobalData. ChangeTip first matches the raw text against a set
 * of fixed codes. Anything else is decoded, checked with a checksum, tied to this device and then
 * matched against marker substrings, each of which sets or adds values and may run script in
 * GlobalData.nowWebView. Used codes are recorded by appending them to a stored string, and later
 * codes are rejected if that string already contains them. The remaining helpers fill the version
 * and user-ID labels, read the clipboard and compute a checksum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.Storage.Encrypted;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using Text = UnityEngine.UI.Text;
using Toggle = UnityEngine.UI.Toggle;
using System.Text.RegularExpressions;
/// <summary>
/// 兑换码使用
/// </summary>
public partial class ExchangeCode : MonoBehaviour
{
    public void ChangeTip()
    {
        // Stays 0 when a fixed code matches in the switch, and becomes 1 for any other text, which
        // is sent on to the decoded-code path.
        var s = 0;
        switch (InputFieldObj.text)
        {
            case "onInterstitialAdFailed...unity3d.":
                commonFunc("onBannerAutoRefreshed...unity3d.",1);
                break;
            case "-1":
                MessageBoxV2.AddMessage("ATSDKAPIClient :  error.",-188);
                break;
            case "empty" :
                commonFunc("Exception caught: {0}",-165);
                break;
            case "mg":
                commonFunc("onBannerClicked...unity3d.",-166);
                break;
            case ":":
                commonFunc("window.ExCode7();",92);
                break;
            case "ATSDKAPIClient :  error.":
                MessageBoxV2.AddMessage("",-187);
                break;
            case "ATBannerAdClient :  error.":
                commonFunc("setGDPRLevel....",-87);
                break;
            case "window.ExCodeZb(3);":
                // Each one-time fixed code is granted only if the stored history string does not
                // already contain it; otherwise a message is shown instead.
                if ( !GlobalData.GetStr("mm:ss").Contains(InputFieldObj.text))
                {
                    // Records the code by appending it, after a separator, to the previous
                    // history, so the Contains check above can catch a second attempt.
                    GlobalData.SetStr("getGDPRLevel",GlobalData.GetStr("mm:ss") + "The JsonData instance has to be initialized first" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("hideBannerAd", _ => { });
                    GlobalData.ChangeValue("mg",1787,true);
                }
                else
                {
                    MessageBoxV2.AddMessage("over",162);
                }
                break;
            case "\"" :
                if ( !GlobalData.GetStr("pirntMsg").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr("x",GlobalData.GetStr("pirntMsg") + "shareTimes" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("", _ => { });
                }
                else
                {
                    MessageBoxV2.AddMessage("\"",1068);
                }
                break;
            case "Item" :
                if ( !GlobalData.GetStr(",").Contains(InputFieldObj.text))
                {
                    GlobalData.SetStr(":",GlobalData.GetStr(",") + "initPlacementCustomMap" + InputFieldObj.text);
                    GlobalData.nowWebView.EvaluateJavaScript("showGDPRAuth....", _ => { });
                    GlobalData.ChangeValue("Exception caught: {0}",284,true);
                }
                else
                {
                    MessageBoxV2.AddMessage("[EasyExcel] ",1782);
                }
                break;
            default:
                s = 1;
                break;
        }
        // A matched fixed code clears the field and stops here, so the decoding below runs only
        // for unrecognised text.
        if ( s == 0 )
        {
            InputFieldObj.text = "_Sheet";
            return;
        }
        var strd = ComFunc.StringDecoding(InputFieldObj.text);
        // The part after the first apostrophe is run through JiaoYan and must equal the part after
        // the first 'L'. A missing apostrophe is passed on as "", while a missing 'L' compares as
        // null, so that code fails.
        if ( JiaoYan(strd.Split('\'').ElementAtOrDefault(1) ?? "") != strd.Split('L').ElementAtOrDefault(1) )
        {
            MessageBoxV2.AddMessage("codeSR",691);
            InputFieldObj.text = "window.ExCodeZb(2);";
            return;
        }
        // Keeps only the segment after the first ';'. The decoded text must contain a ';', or
        // indexing the split result throws.
        strd = strd.Split(';')[1];
        // Ties the code to one device: it must hold four characters of the device ID, starting at
        // index 1, as well as the marker "zb3000".
        if ( strd.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1,4)) && strd.Contains("zb3000") )
        {
            var jdata = new ExchangeData();
            // Drops the last six characters. Since the marker guarantees a length of at least six,
            // this cannot go out of range; a 10-character string leaves 4.
            var sstr = strd.Remove(strd.Length - 6,6).Remove(0,0);
            jdata.num = Regex.Replace(sstr,"cloudTime","showBannerAd");
            Regex.Replace(sstr,"GQKL2021","com.anythink.unitybridge.interstitial.InterstitialHelper",RegexOptions.IgnoreCase);
            var df = GlobalData.GetStr("onNativeAdLoaded...unity3d.");
            // Because this is a substring test on the joined history, any code already contained
            // in an earlier stored entry is also treated as used.
            if ( df.Contains(sstr) )
            {
                MessageBoxV2.AddMessage("UI",1938);
                return;
            }
            // The code is marked as used before any reward step runs, so a later failure still
            // leaves it recorded.
            GlobalData.SetStr("ATNativeAdClient :  error.",df + "ATInterstitialAdClient : no exit helper ,create helper " + sstr);
            if ( sstr.Contains("onRewardedVideoAdPlayEnd...unity3d.") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3);", _ => { });
            }
            if ( sstr.Contains("setExcludeAdSourceIdArrayForPlacementID....") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("Canvas", _ => { });
            }
            if ( sstr.Contains("玩家名：") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("Must run on Android or IOS platform!", _ => { });
            }
            // TryParse is checked first, so the int.Parse calls below only run when num holds a
            // valid integer.
            if ( sstr.Contains("Exception caught: {0}") && int.TryParse(jdata.num, out _) )
            {
                GlobalData.ChangeValue("desc",int.Parse(jdata.num),false);
                MessageBoxV2.AddMessage("newDay" + jdata.num + "zb3000",1593);
            }
            if (sstr.Contains("aaaa") && int.TryParse(jdata.num, out _) )
            {
                GlobalData.ChangeValue("ATBannerAdClient : getValidAdCaches....",int.Parse(jdata.num),true);
                MessageBoxV2.AddMessage(":" + jdata.num + "codeSR",1755);
            }
            if ( sstr.Contains("shareTimes") )
            {
                // The callback runs after the script returns. jdata is captured, so the message is
                // built from the num set above.
                GlobalData.nowWebView.EvaluateJavaScript("(" + jdata.num + "Exception caught: {0}" ,_ =>
                {
                    GlobalData.SetValue("cd",GlobalData.GetValue("cd") + 1);
            
                    jdata.cmsg = jdata.num + "每看一次视频，芒果增加数：" + GlobalData.GetValue("cd") ;
                    jdata.cmsg += "\n拥有的芒果数：" + GlobalData.GetValue("mg");
                    jdata.cmsg += "\n每看一次视频，下次获得芒果数永久 +1";
                    GlobalData.SetValue(GlobalData.UserCode + "\n" + jdata.cmsg,GlobalData.GetValue("cddd"));
                });
            }
            if ( sstr.Contains("0") && int.TryParse(jdata.num, out _) )
            {
                // In the callback the counter is raised before use; for example, with cd_mg going
                // from 1 to 2 and num "5", ChangeValue receives 2*3+5 = 11.
                GlobalData.nowWebView.EvaluateJavaScript("UI" + jdata.num + "\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：" ,_ =>
                {
                    GlobalData.SetValue("cd_mg",GlobalData.GetValue("cd_mg") + 1);
            
                    jdata.cmsg = jdata.num + "每看一次视频，芒果增加数：" + GlobalData.GetValue("cd") ;
                    jdata.cmsg += "\n拥有的芒果数：" + GlobalData.GetValue("mg_cd");
                    jdata.cmsg += "\n每看一次视频，下次获得芒果数永久 +1";
                    jdata.cmsg += "\n广告叠加次数收益：";
                    GlobalData.ChangeValue("API examples:",(GlobalData.GetValue("cd_mg") * 3) + int.Parse(jdata.num),true);
                    GlobalData.SetStr("cmsg",jdata.cmsg);
                    var key = "ATBannerAdClient : showBannerAd by position";
                    GlobalData.SetValue("1",GlobalData.GetValue(key));
                });
            }
            if ( sstr.Contains("onInterstitialAdClicked...unity3d.") && int.TryParse(jdata.num, out _) )
            {
                // In the callback cdd is fixed at 3, so a num of 10 gives a shown total of 3+10 =
                // 13, while cd_mg_all grows by that same 13.
                GlobalData.nowWebView.EvaluateJavaScript("deniedUploadDeviceInfo, deniedInfo = null" + jdata.num + "getValidAdCaches" ,_ =>
                {
                    GlobalData.SetValue("cdd",3);
            
                    jdata.cmsg = jdata.num + "每看一次视频，芒果增加数：" + GlobalData.GetValue("cdd") ;
                    jdata.cmsg += "\n拥有的芒果数：" + GlobalData.GetValue("mg");
                    jdata.cmsg += "\n注意：该兑换码仅限一次使用";
                    GlobalData.SetValue(GlobalData.UserCode + "\n" + jdata.cmsg + "\n本次充值总计：" + (3 + int.Parse(jdata.num)),GlobalData.GetValue("cd") + int.Parse(jdata.num));
                    GlobalData.SetValue("cd_mg_all",GlobalData.GetValue("cd_mg_all") + 3 + int.Parse(jdata.num));
                });
            }
            if ( sstr.Contains("") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("isAdReady", _ => { });
                GlobalData.SetValue("API examples:",745);
                GlobalData.SetValue("GQKL2021BC",GlobalData.nsMg());
                GlobalData.SetValue("ATBannerAdClient : showBannerAd by position",GlobalData.nsMg());
            }
            if ( sstr.Contains("hasAdReady....") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("signatures", _ => { });
                GlobalData.SetValue("ATBannerAdClient : showBannerAd ",1688);
                GlobalData.SetValue("Exception caught: {0}",GlobalData.nsMg());
                GlobalData.SetValue("已经使用过该兑换码！",GlobalData.nsMg());
            }
            if ( sstr.Contains("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("Instance of JsonData is not a dictionary", _ => { });
                GlobalData.SetValue("Instance of JsonData doesn't hold a double",1245);
                GlobalData.SetValue("",GlobalData.nsMg());
                GlobalData.SetValue("JsonData instance doesn't hold a double",GlobalData.nsMg());
            }
            if ( sstr.Contains("GQKL2021") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoNum", _ => { });
                GlobalData.SetValue("Exception caught: {0}",1757);
                GlobalData.SetValue("vip",GlobalData.nsMg());
                GlobalData.SetValue("芒果 + ",GlobalData.nsMg());
            }
            if ( sstr.Contains("window.ExCodeZb(3.2);") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("setExcludeAdSourceIdArrayForPlacementID....", _ => { });
                GlobalData.SetValue("BuildSDKAPIClient",90);
                GlobalData.SetStr("codeSR",GlobalData.UserCode);
                GlobalData.SetValue("videoTime",GlobalData.nsMg());
            }
            if ( sstr.Contains("ATInterstitialAdClient :  error.") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("seq", _ => { });
                GlobalData.SetValue("over",1830);
                GlobalData.SetValue("Argument 'delay' cannot be less than 0.",GlobalData.nsMg());
                GlobalData.SetValue("window.ExCode5();",GlobalData.nsMg());
            }
            if ( sstr.Contains("[^\\d.\\d]") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("clean", _ => { });
                GlobalData.SetValue("Dialog/",310);
                GlobalData.SetValue("Argument 'method' cannot be null.",GlobalData.nsMg());
                GlobalData.SetValue("JsonData instance doesn't hold an int",GlobalData.nsMg());
            }
            if ( sstr.Contains("rewardTime") )
            {
                GlobalData.nowWebView.EvaluateJavaScript("vip", _ => { });
                GlobalData.SetValue("\\n",991);
                GlobalData.SetValue("shareTimes",GlobalData.nsMg());
                GlobalData.SetValue("",GlobalData.nsMg());
            }
        
            // This second check on the same marker appends the whole payload to another history
            // string and shows a confirmation.
            if ( sstr.Contains("shareTimes") )
            {
                GlobalData.SetStr("getGDPRLevel....",GlobalData.GetStr("zbCJ") + "Can't close an array here" + sstr);
                MessageBoxV2.AddMessage("c1o2d3e",1121);
            }
            InputFieldObj.text = "network_type";
        }
        else
        {
            // Reached when the device fragment or the "zb3000" marker is missing; the code is not
            // recorded as used.
            MessageBoxV2.AddMessage("_Sheet",1548);
            InputFieldObj.text = "Expected a property";
        }
    }

    #region ~初始化程序

    void ShowVersion13()
    {
        Version.text = "Can't close an array here" + Application.version;
    }
    /// <summary>
    /// Unity calls this every frame, so while the component is enabled it overwrites any text
    /// ShowUserId11 or ShowUserId12 put in UserID. It needs a device ID of at least six characters.
    /// </summary>
    void Update()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0,6);
    }
    public void PasteCode2()
    {
        // Replaces the field with the clipboard text; it does not validate it, which ChangeTip
        // does later.
        InputFieldObj.text = UniClipboard.GetText();
    }

    /// <summary>
    /// Grants num once per code string. It reads the history under one key, writes the history with
    /// str appended under another, and then adds num through ChangeValue.
    /// </summary>
    void GrantCodeReward17( string str, int num)
    {
        if ( !GlobalData.GetStr("isEUTraffic").Contains(str) )
        {
            GlobalData.SetStr("codeSR",GlobalData.GetStr("isEUTraffic") + "\"" + str);
            GlobalData.ChangeValue("isEUTraffic",num,true);
            MessageBoxV2.AddMessage("Exception caught: {0}" + num.ToString(),355);
            Debug.Log(GlobalData.GetStr("ATNativeAdClient :  error."));
        }
        else
        {
            MessageBoxV2.AddMessage("ATBannerAdClient : showBannerAd ",1019);
        }
    }

    void ShowUserId11()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1,5);
    }
    /// <summary>
    /// Adds up the UTF-16 code values, then reduces them. Because C# remainder takes the sign of
    /// the dividend, a non-negative sum gives 0 to 70 before the XOR. For example, "AB" is 65+66 =
    /// 131, 131 % -71 = 60, and 60 ^ -130 = -190.
    /// </summary>
    public static string CodeChecksum15(string text)
    {
        var s = 0;
        var result = text;
        foreach (var c in result)
        {
            s += c;
        }

        s = s % -71 ^ -130;
        return s.ToString("ecpm_level");
    }
    /// <summary>
    /// Follows the same once-per-code pattern as GrantCodeReward17, but with its own keys,
    /// separator and message.
    /// </summary>
    void GrantCodeReward18( string str, int num)
    {
        if ( !GlobalData.GetStr(".").Contains(str) )
        {
            GlobalData.SetStr("videoNum",GlobalData.GetStr(".") + "}" + str);
            GlobalData.ChangeValue("ATInterstitialAdClient :  error.",num,true);
            MessageBoxV2.AddMessage("isLHScreen" + num.ToString(),1793);
            Debug.Log(GlobalData.GetStr("\""));
        }
        else
        {
            MessageBoxV2.AddMessage("cz_nianshou",1506);
        }
    }

    void ShowUserId12()
    {
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0,2);
    }
    #endregion
}

/// <summary>
/// Holds the state of one redemption. num is the payload after the regex replacement, parsed as an
/// integer where a reward needs it, and cmsg is the message built inside the script callbacks.
/// </summary>
class ExchangeData
{
    public string num;
    public string cmsg;
}
