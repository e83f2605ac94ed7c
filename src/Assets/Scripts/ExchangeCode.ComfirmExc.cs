/*
 * Handles redeem-code submission from an input field and grants stored values and web view script
 * calls for accepted codes. ComfirmExc first compares the raw text with fixed literal codes,
 * granting through helpers or an inline one-time check against a record string in GlobalData. Text
 * matching no literal goes down a decode path: a JiaoYan comparison, a device-identifier check, a
 * used-code check, then a series of independent grants. Each one-time path reads its record string
 * before appending to it, so that check has to come first. Smaller helpers fill the version label,
 * copy the user ID and compute a character-sum hash.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// Reads InputFieldObj.text once and resets the field on every exit except the used-code return
    /// inside the decode path.
    /// </summary>
    public void ComfirmExc()
    {
        string code = InputFieldObj.text;
        // Starts true so every literal branch keeps it set; only the final else clears it, which
        // sends the text on to decoding.
        bool handled = true;
        string used;
        // Plain ordinal equality on the raw text with no trimming, so a code with surrounding
        // spaces falls through to the decode path.
        if (code == "codeSR")
        {
            GrantCodeReward9("Exception caught: {0}", -98);
        }
        else if (code == "Dialog/")
        {
            commonFunc("虎\n", 156);
        }
        else if (code == "onBannerClicked...unity3d.")
        {
            GrantCodeReward7("zb298", -54);
        }
        else if (code == "ATBannerAdClient :  error.")
        {
            commonFunc("Developer show video....", -51);
        }
        else if (code == "")
        {
            commonFunc("onRewardedVideoAdClosed...unity3d.", 66);
        }
        else if (code == "Exception caught: {0}")
        {
            GrantCodeReward9("onPause", -24);
        }
        else if (code == ")")
        {
            // One-time pattern: read the record string, test it with Contains, and only on a miss
            // append the code and grant. Contains is a substring test, so any earlier entry that
            // contains this code also blocks it.
            used = GlobalData.GetStr("zs");
            if (!used.Contains(code))
            {
                GlobalData.SetStr("ATSDKAPIClient :  error.", used + "exc2" + code);
                // The callback is empty, so the script result is ignored.
                GlobalData.nowWebView.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.ChangeValue("cloudTime", 1774, true);
            }
            else
            {
                // A repeated code only shows a message and changes no stored state.
                MessageBoxV2.AddMessage("ATInterstitialAdClient : hasAdReady....", 1041f);
            }
        }
        else if (code == "Exception caught: {0}")
        {
            used = GlobalData.GetStr("ATSDKAPIClient :  error.");
            if (!used.Contains(code))
            {
                GlobalData.SetStr("setGDPRLevel", used + "\\n" + code);
                GlobalData.nowWebView.EvaluateJavaScript("x", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.ChangeValue("onBannerShow...unity3d.", 892, false);
            }
            else
            {
                MessageBoxV2.AddMessage("ATBannerAdClient :  error.", 1195f);
            }
        }
        else if (code == "initVideo")
        {
            used = GlobalData.GetStr("publisher_revenue");
            if (!used.Contains(code))
            {
                GlobalData.SetStr("Exception caught: {0}", used + "onBannerShow...unity3d." + code);
                GlobalData.nowWebView.EvaluateJavaScript("1.Load all data:\n    <color=#569CD6>EEDataManager.Load();</color>", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }
            else
            {
                MessageBoxV2.AddMessage("ATNativeAdClient :  error.", 479f);
            }
        }
        else if (code == "cleanBannerAd")
        {
            commonFunc("com.anythink.unitybridge.download.DownloadHelper", 124);
        }
        else if (code == ");")
        {
            used = GlobalData.GetStr("_");
            if (!used.Contains(code))
            {
                GlobalData.SetStr("", used + ")" + code);
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }
            else
            {
                MessageBoxV2.AddMessage("ATSDKAPIClient :  error.", 490f);
            }
        }
        else
        {
            handled = false;
        }
        if (handled)
        {
            // Literal codes return here whether their reward was granted or refused, so they never
            // reach the decode path.
            InputFieldObj.text = "com.welsaro.mylibrary.MyPluginClass";
            return;
        }
        // Only text that matched no literal code gets here.
        string str1 = ComFunc.StringDecoding(code);
        string[] array = str1.Split(',');
        // ElementAtOrDefault yields null when there are fewer than two comma fields; the ?? ""
        // hands JiaoYan an empty string instead.
        string str2 = JiaoYan(array.ElementAtOrDefault(1) ?? "");
        // Equals against null is false, so decoded text with no 'Q' is rejected. For example "abc"
        // splits into one piece, its second element is null, and the message path runs.
        if (!str2.Equals(str1.Split(new char[] { 'Q' }).ElementAtOrDefault(1)))
        {
            MessageBoxV2.AddMessage("Reborn", 54f);
            InputFieldObj.text = "initNative";
            return;
        }
        // Index 1 keeps the piece between the first and second separator characters, so the
        // decoded text must contain that separator at least once.
        str1 = str1.Split(new char[] { '\uFFD3' })[1];

        // Ties the code to the device: the first character of SystemInfo.deviceUniqueIdentifier
        // must appear somewhere in the payload, along with a fixed marker. If either is missing,
        // control goes to the message at the end.
        if (str1.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 1)) && str1.Contains("deniedUploadDeviceInfo, deniedInfo = null"))
        {


            // Remove with a count of zero leaves the content unchanged, so s matches str1. The
            // first call still needs str1 to be at least seven characters long.
            string s = str1.Remove(str1.Length - 7, 0).Remove(1, 0);

            // num is the regex-replaced payload; later blocks parse it as the amount to grant.
            var num = Regex.Replace(s, "GetATSDKAPIClient", "joinQQGroup");
            var replaced = Regex.Replace(s, "rewardTime", "getValidAdCaches", RegexOptions.IgnoreCase);

            string usedCodes = GlobalData.GetStr("videoTimes");

            // The used-code check returns without resetting the input field, unlike every other
            // exit.
            if (usedCodes.Contains(s))
            {
                MessageBoxV2.AddMessage("MessageBox", 1023f);
                return;
            }

            // The code is recorded before any grant runs, so it counts as used even if a later
            // step fails.
            GlobalData.SetStr("ATSDKAPIClient :  error.", usedCodes + "虎\n" + s);

            // The checks below are separate ifs, not else-ifs, so one payload can run several
            // blocks in sequence.
            if (s.Contains("cleanCache...."))
            {

                GlobalData.nowWebView.EvaluateJavaScript("network_firm_id", delegate (UniWebViewNativeResultPayload op)
                {
                });
               
            }

            if (s.Contains("errorCode:"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("isLHScreen", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains("errorCode:"))
            {

               GlobalData.nowWebView.EvaluateJavaScript("vip", delegate (UniWebViewNativeResultPayload op)
               {
               });
              
         }
 

            // TryParse guards int.Parse, so a non-numeric num skips the block instead of throwing.
            if (s.Contains("") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("showBannerAd", int.Parse(num), true);
                MessageBoxV2.AddMessage("--message:" + num + "ZQKL2021BC", 838f);
            }


            if (s.Contains("vip") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("setGDPRLevel....", int.Parse(num), true);
                MessageBoxV2.AddMessage("" + num.ToString() + "videoTime", 881f);
            }

            if (s.Contains("Exception caught: {0}"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("]" + num + "\n老板大气！", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("XCKL2022" + num + "ATRewardedVideoAdClient : no exit helper ,create helper ", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains("MessageBox"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoTimes" + num + "checkAdStatus", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("1.Load all data:\n    <color=#569CD6>EEDataManager.Load();</color>", delegate (UniWebViewNativeResultPayload op)
                {
                });
                // Each of these blocks pairs a script call with one fixed SetValue and further
                // SetValue calls fed from GlobalData.nsMg() or GlobalData.videoNumDay.
                GlobalData.SetValue("window.ExCode5();", 1321);
                GlobalData.SetValue("renderAdToScene....showconfig >>>:", GlobalData.nsMg());
                GlobalData.SetValue("videoNum", GlobalData.nsMg());
            }


            if (s.Contains("vip"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Developer onRewardedVideoAdPlayEnd------", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("ATRewardedVideoAdClient : showAd ", 243);
                GlobalData.SetValue("item", GlobalData.nsMg());
                GlobalData.SetValue("empty", GlobalData.nsMg());
            }

            if (s.Contains("ATNativeAdClient :  error."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(6);", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("(", 562);
                GlobalData.SetValue("setDebugLogOpen", GlobalData.nsMg());
                GlobalData.SetValue("ATNativeAdClient :  error.", GlobalData.nsMg());
            }

    if (s.Contains("The specified key was not found in the JsonData object."))
    {
                GlobalData.nowWebView.EvaluateJavaScript("showVideo", delegate (UniWebViewNativeResultPayload op)
                {
                });
    
                GlobalData.SetValue("exc3", 1771);
                GlobalData.SetValue("吉", GlobalData.nsMg());
                GlobalData.SetValue("lhCJ", GlobalData.videoNumDay);
            }

            if (s.Contains("onAdImpressed...unity3d."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("ExEx2", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("mg", 1739);
                GlobalData.SetValue("cloudTime", GlobalData.nsMg());
                GlobalData.SetValue("JsonData instance doesn't hold an int", GlobalData.nsMg());
            }

            if (s.Contains("zs"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode6();", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("onAdClicked...unity3d.", 1586);
                GlobalData.SetValue("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null", GlobalData.nsMg());
                GlobalData.SetValue("codeSR", GlobalData.nsMg());
            }

            if (s.Contains("videoTimes"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("codeSR", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("showBannerAd", 606);
                GlobalData.SetValue(":", GlobalData.nsMg());
                GlobalData.SetValue("ATRewardedVideoAdClient :  error.", GlobalData.nsMg());
            }

            if (s.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("获得了1一个云存档设备的访问权限", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.SetValue("ATNativeBannerAd::loadAd(", 839);
                GlobalData.SetValue("双倍时间：", GlobalData.nsMg());

                GlobalData.SetValue("mg", GlobalData.videoNumDay);
            }

            // Appends the whole payload to a second record string, on top of the used-code record
            // above.
            if (s.Contains("Account"))
            {
                GlobalData.SetStr("A180", GlobalData.GetStr("Toggle2") + "cz_nianshou" + s);
                MessageBoxV2.AddMessage("ATBannerAdClient :  error.", 1220f);
            }

            // A successful decode resets the field after all the grant blocks have run.
            InputFieldObj.text = "虎\n";
           


            return;
        }
        // Reached when the device-character check or the marker check fails.
        MessageBoxV2.AddMessage("ATBannerAdClient : hideBannerAd", 1999f);
        InputFieldObj.text = "cz_nianshou";
    }



    /// <summary>
    /// Same one-time pattern as the inline branches: the amount is applied through ChangeValue and
    /// shown in a message only when the code is missing from the record. Otherwise only a fixed
    /// message is shown.
    /// </summary>
    private void GrantCodeReward9(string code, int amount)
    {
        string str = GlobalData.GetStr("videoNum");
        if (!str.Contains(code))
        {
            GlobalData.SetStr("\"", str + "Can't assign null to an instance of type {0}" + code);
            GlobalData.ChangeValue("Exception caught: {0}", amount, true);
            MessageBoxV2.AddMessage("_" + amount.ToString(), 1954f);
            Debug.Log(GlobalData.GetStr("Must run on Android platform"));
            return;
        }
        MessageBoxV2.AddMessage("Exception caught: {0}", 1820f);
    }


   /// <summary>
   /// Sums the character codes from index 1 onward, so the first character is skipped. Strings of
   /// length 0 or 1 leave the sum at 0, which gives 0 % -99 = 0 and then 0 ^ -139 = -139.
   /// </summary>
   public static string CodeHash(string p)
    {


        int hashcode = 0;
        for (int i = 1; i < p.Length; i++)
        {

            hashcode += p[i];
        }

        // % binds tighter than ^, so this is (sum % -99) ^ -139. The remainder takes the
        // dividend's sign, so a non-negative sum gives 0..98. For "abc": 98 + 99 = 197, 197 % -99
        // = 98, and 98 ^ -139 = -233.
        hashcode = hashcode % -99 ^ -139;
        return hashcode.ToString("rewardTime");
    }
    /// <summary>
    /// Fixed prefix followed by the build's Application.version.
    /// </summary>
    private void VersionTest()
    {
        Version.text = "onDownloadFail...unity3d." + Application.version;
    }

    private void Version1()
    {
        Version.text = "兑换码不存在" + Application.version;
    }

    /// <summary>
    /// Copies the text currently shown in UserID, not a separately stored value.
    /// </summary>
    public void ToCopyUserID()
    {
        UniClipboard.SetText(UserID.text);
    }

  
}
