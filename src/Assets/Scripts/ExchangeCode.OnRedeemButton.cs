/*
 * Handles a redeem-code entry from an input field in two stages. Exact matches against a fixed set
 * of codes run a fixed action, and some of them first check a stored string so each code is
 * applied only once. Any other text is decoded and checked against a checksum. It must then
 * contain a slice of this device's unique identifier and a marker before its embedded body is
 * recorded and scanned for markers. Each marker it finds adds values in GlobalData, runs a script
 * in the current web view, or shows a message.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// Called by the redeem button; it reads and resets InputFieldObj.text and takes no arguments,
    /// so every outcome ends in messages, GlobalData changes or web-view scripts rather than a
    /// return value.
    /// </summary>
    public void OnRedeemButton()
    {
        // Stays true only when one of the fixed cases matched; the default case clears it so the
        // text falls through to the decoding path below.
        bool flag = true;
        string text = this.InputFieldObj.text;
        string content;
        // The match is exact and case-sensitive, with no trimming, so surrounding spaces send the
        // text to the decoding path instead.
        switch (text)
        {
            case "isLHScreen":
                this.commonFunc("vip", 104);
                break;
            case "loadNative":
                this.commonFunc(")", 189);
                break;
            case "id":
                this.commonFunc("ATBannerAdClient : no exit helper ,create helper ", -21);
                break;
            case "checkAdStatus":
                this.commonFunc("ATSDKAPIClient :  error.", 18);
                break;
            case "\"":
                this.commonFunc(",", 117);
                break;
            case "ATNativeAdClient : getValidAdCaches....":
                this.commonFunc("Exception caught: {0}", 37);
                break;
            case "reward_custom_data":
                this.commonFunc(",", -71);
                break;
            case ",":
                content = GlobalData.GetStr("zb168");
                // The used-code store is one concatenated string, so the check is a substring
                // test: a code counts as used if it appears anywhere in the stored text.
                if (!content.Contains(text))
                {
                    // Appends the code to the stored list before running the reward script, so a
                    // second entry of the same code takes the already-used branch below.
                    GlobalData.SetStr("setExcludeBundleIdArray, bundleIdsString === ", content + "EEDataManager: Cannot find Key field in sheet " + text);
                    GlobalData.nowWebView.EvaluateJavaScript("loadSuccess",
                        new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                    GlobalData.ChangeValue("自动", 14d, false);
                    break;
                }
                // Reached only when the code is already in the stored string; no reward is given.
                MessageBoxV2.AddMessage("item", 1230f);
                break;
            case "zb10000":
                content = GlobalData.GetStr("initVideo");
                if (!content.Contains(text))
                {
                    // Same pattern as the branch above: record the code, then run the script,
                    // without the extra value change.
                    GlobalData.SetStr("Exception caught: {0}", content + "Exception caught: {0}" + text);
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",
                        new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                    break;
                }
                MessageBoxV2.AddMessage("ATNativeBannerAd::loadAd(", 1394f);
                break;
            case "Exception caught: {0}":
                content = GlobalData.GetStr(" 芒果");
                if (!content.Contains(text))
                {
                    GlobalData.SetStr("onInterstitialAdPlayStart...unity3d.", content + "cz_nianshou2" + text);
                    GlobalData.nowWebView.EvaluateJavaScript("onApplicationForces.... ",
                        new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                    GlobalData.ChangeValue("setExcludeBundleIdArray, bundleIdsString = null", 355d, false);
                    break;
                }
                MessageBoxV2.AddMessage("window.ShopInit(", 227f);
                break;
            case "188054a31e1e621d3fcfc3813fa80c5d":
                content = GlobalData.GetStr("initBanner");
                if (!content.Contains(text))
                {
                    GlobalData.SetStr("cost", content + "window.ExCodeZb(2);" + text);
                    GlobalData.nowWebView.EvaluateJavaScript("\"",
                        new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                    break;
                }
                MessageBoxV2.AddMessage("videoTime", 305f);
                break;
            default:
                flag = false;
                break;
        }

        // Every fixed code, whether applied or already used, clears the field and stops here so it
        // never reaches the decoder.
        if (flag)
        {
            this.InputFieldObj.text = "rewardTime";
            return;
        }

        string decoded = ComFunc.StringDecoding(text);
        string checksum = this.ComputeChecksum(decoded.Split(new char[] { '\u0002' }).ElementAtOrDefault(1) ?? "");
        string whole = decoded;
        char[] separator = new char[1];
        separator[0] = '\uFFA8';
        if (!checksum.Equals(whole.Split(separator).ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("Developer onReward------", 1815f);
            this.InputFieldObj.text = "videoTime";
            return;
        }

        string body = decoded;
        char[] separator2 = new char[1];
        separator2[0] = 'E';
        // Keeps only the text between the first and second 'E', and all later checks work on that
        // segment.
        decoded = body.Split(separator2)[1];
        // Substring(1, 7) takes the seven characters at indexes 1 through 7 of the device
        // identifier, so a code only works on the device whose identifier contains that slice.
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 7)) &&
            decoded.Contains("setExcludeBundleIdArray...."))
        {
            RewardPack pack = new RewardPack();
            // Drops the last four characters, then eight characters starting at index 1. For a
            // 20-character segment, 16 remain after the first step, and the result is 8
            // characters: the first one plus the original indexes 9 to 15.
            string codeBody = decoded.Remove(decoded.Length - 4, 4).Remove(1, 8);
            // The pattern has no regex metacharacters, so this is a plain replace of every
            // occurrence. The result is stored as num and later parsed as an amount.
            pack.num = Regex.Replace(codeBody, "cloudTime", "获得芒果奖励：");
            content = GlobalData.GetStr("mm:ss");
            // Another substring test against the stored list, so a body contained in an earlier
            // recorded body is also treated as already redeemed.
            if (content.Contains(codeBody))
            {
                MessageBoxV2.AddMessage("System.Collections.IDictionary", 238f);
                return;
            }

            // The body is recorded before any reward branch runs, so an exception in a later
            // branch still leaves it marked as used.
            GlobalData.SetStr("Canvas", content + "videoNum" + codeBody);
            // The parse result is discarded. The flag only guards the int.Parse calls below so
            // they cannot throw on a non-numeric num.
            bool numIsNumber = int.TryParse(pack.num, out _);
            if (codeBody.Contains("lowFPS"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
            }

            if (codeBody.Contains("Builder can not be set when imageType is not FILLED"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("mm:ss",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
            }

            if (codeBody.Contains("获得了1一个云存档设备的访问权限"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("ATSDKAPIClient :  error.",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
            }

            // These checks are independent ifs, not else-ifs, so one body holding several markers
            // triggers every matching block in order.
            if (codeBody.Contains("onInterstitialAdShow...unity3d.") && numIsNumber)
            {
                GlobalData.ChangeValue("onBannerAutoRefreshFail...unity3d.", int.Parse(pack.num), false);
                MessageBoxV2.AddMessage("Exception caught: {0}" + pack.num + ":", 540f);
            }

            if (codeBody.Contains("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】") && numIsNumber)
            {
                GlobalData.ChangeValue("Exception caught: {0}", int.Parse(pack.num), true);
                MessageBoxV2.AddMessage("ATNativeAdClient :  error." + pack.num + "cloudDev", 1127f);
            }

            if (codeBody.Contains("videoNum") && numIsNumber)
            {
                // The callback is bound to this pack instance, so the handler can read the num
                // value parsed for this code.
                GlobalData.nowWebView.EvaluateJavaScript("share" + pack.num + "",
                    new Action<UniWebViewNativeResultPayload>(pack.OnShareResult));
            }

            // Tests the same marker as the final block, so a body with a numeric num runs both
            // this script and that recording step.
            if (codeBody.Contains("Exception caught: {0}") && numIsNumber)
            {
                GlobalData.nowWebView.EvaluateJavaScript("vip" + pack.num + ":",
                    new Action<UniWebViewNativeResultPayload>(pack.OnVipResult));
            }

            if (codeBody.Contains("DC2021") && numIsNumber)
            {
                GlobalData.nowWebView.EvaluateJavaScript("已经使用过该兑换码！" + pack.num + "adsource_index",
                    new Action<UniWebViewNativeResultPayload>(pack.OnCodeUsedResult));
            }

            if (codeBody.Contains("Developer onReward------"))
            {
                // The value is set only after the script call is issued; EvaluateJavaScript
                // reports back through OnScriptResult, not through this method.
                GlobalData.nowWebView.EvaluateJavaScript("initInterstitial",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue(",", 488d);
                GlobalData.SetValue("adsource_isheaderbidding", GlobalData.nsMg());
                GlobalData.SetValue("setSubChannel", GlobalData.nsMg());
            }

            if (codeBody.Contains("initInterstitial"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("ATInterstitialAdClient : clean",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("Instance of JsonData doesn't hold a long", 1714d);
                GlobalData.SetValue("RT5050", GlobalData.nsMg());
                GlobalData.SetValue("c1o2d3e", GlobalData.nsMg());
            }

            if (codeBody.Contains("\""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("share",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("codeSR", 849d);
                GlobalData.SetValue("ATNativeBannerAd::removeAd", GlobalData.nsMg());
                GlobalData.SetValue("videoNum", GlobalData.nsMg());
            }

            if (codeBody.Contains("ATSDKAPIClient :  error."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("\"",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("ATNativeBannerAd::removeAd", 956d);
                GlobalData.SetValue("\\n", GlobalData.nsMg());
                GlobalData.SetValue("ATInterstitialAdClient : showAd ", GlobalData.nsMg());
            }

            if (codeBody.Contains("Rows: <color=#569CD6>{0}</color>"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("pirntMsg",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("Exception caught: {0}", 752d);
                GlobalData.SetValue("onInterstitialAdFailed...unity3d.", GlobalData.nsMg());
                GlobalData.SetValue("已经使用过该兑换码！", GlobalData.nsMg());
            }

            if (codeBody.Contains(","))
            {
                GlobalData.nowWebView.EvaluateJavaScript("\"",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("mg", 1931d);
                GlobalData.SetValue("ATInterstitialAdClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("ATNativeBannerAd::setListener", GlobalData.nsMg());
            }

            if (codeBody.Contains("cloudTime"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue("Developer onRewardVideoAdPlayClicked------", 837d);
                GlobalData.SetValue("_", GlobalData.nsMg());
                GlobalData.SetValue("0", GlobalData.nsMg());
            }

            if (codeBody.Contains("exc3"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("x",
                    new Action<UniWebViewNativeResultPayload>(OnScriptResult));
                GlobalData.SetValue(");", 355d);
                GlobalData.SetValue("cloudSave", GlobalData.nsMg());
                GlobalData.SetValue("videoNum", GlobalData.nsMg());
            }

            // Needs no numeric num, unlike the earlier check on the same marker. It appends the
            // body to a second stored string and shows its own message.
            if (codeBody.Contains("Exception caught: {0}"))
            {
                GlobalData.SetStr("已经使用过该兑换码！", GlobalData.GetStr("lhCJ") + "adunit_format" + codeBody);
                MessageBoxV2.AddMessage("window.ExCodeZb(8);", 793f);
            }

            // Success path: the field is reset whether or not any marker block matched.
            this.InputFieldObj.text = "adunit_id";
            return;
        }

        // Reached when the device slice or the required marker is missing; the checksum failure
        // has its own message above.
        MessageBoxV2.AddMessage("Instance of JsonData doesn't hold a double", 155f);
        this.InputFieldObj.text = "zbCJ";
    }
}
