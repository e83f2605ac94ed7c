using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    public void ComfirmExc()
    {
        string code = InputFieldObj.text;
        bool handled = true;
        string used;
        if (code == "codeSR")
        {
            CopyError("Exception caught: {0}", -98);
        }
        else if (code == "Dialog/")
        {
            __BB_OBFUSCATOR_52("虎\n", 156);
        }
        else if (code == "onBannerClicked...unity3d.")
        {
            __BB_OBFUSCATOR_122("zb298", -54);
        }
        else if (code == "ATBannerAdClient :  error.")
        {
            __BB_OBFUSCATOR_39("Developer show video....", -51);
        }
        else if (code == "")
        {
            __BB_OBFUSCATOR_91("onRewardedVideoAdClosed...unity3d.", 66);
        }
        else if (code == "Exception caught: {0}")
        {
            CopyError("onPause", -24);
        }
        else if (code == ")")
        {
            used = GlobalData.__BB_OBFUSCATOR_112("zs");
            if (!used.Contains(code))
            {
                GlobalData.__BB_OBFUSCATOR_3("ATSDKAPIClient :  error.", used + "exc2" + code);
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_81("cloudTime", (double)1774, true);
            }
            else
            {
                MessageBoxV2.__BB_OBFUSCATOR_2("ATInterstitialAdClient : hasAdReady....", 1041f);
            }
        }
        else if (code == "Exception caught: {0}")
        {
            used = GlobalData.__BB_OBFUSCATOR_105("ATSDKAPIClient :  error.");
            if (!used.Contains(code))
            {
                GlobalData.__BB_OBFUSCATOR_139("setGDPRLevel", used + "\\n" + code);
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("x", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_98("onBannerShow...unity3d.", (double)892, false);
            }
            else
            {
                MessageBoxV2.__BB_OBFUSCATOR_2("ATBannerAdClient :  error.", 1195f);
            }
        }
        else if (code == "initVideo")
        {
            used = GlobalData.GetStr("publisher_revenue");
            if (!used.Contains(code))
            {
                GlobalData.__BB_OBFUSCATOR_139("Exception caught: {0}", used + "onBannerShow...unity3d." + code);
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("1.Load all data:\n    <color=#569CD6>EEDataManager.Load();</color>", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }
            else
            {
                MessageBoxV2.__BB_OBFUSCATOR_18("ATNativeAdClient :  error.", 479f);
            }
        }
        else if (code == "cleanBannerAd")
        {
            __BB_OBFUSCATOR_65("com.anythink.unitybridge.download.DownloadHelper", 124);
        }
        else if (code == ");")
        {
            used = GlobalData.__BB_OBFUSCATOR_112("_");
            if (!used.Contains(code))
            {
                GlobalData.__BB_OBFUSCATOR_121("", used + ")" + code);
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Exception caught: {0}", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }
            else
            {
                MessageBoxV2.__BB_OBFUSCATOR_6("ATSDKAPIClient :  error.", 490f);
            }
        }
        else
        {
            handled = false;
        }
        if (handled)
        {
            InputFieldObj.text = "com.welsaro.mylibrary.MyPluginClass";
            return;
        }
        string str1 = ComFunc.__BB_OBFUSCATOR_4(code);
        string[] array = str1.Split(',');
        string str2 = __BB_OBFUSCATOR_120(array.ElementAtOrDefault(1) ?? "");
        if (!str2.Equals(str1.Split(new char[] { 'Q' }).ElementAtOrDefault(1)))
        {
            MessageBoxV2.__BB_OBFUSCATOR_3("Reborn", 54f);
            InputFieldObj.text = "initNative";
            return;
        }
        str1 = str1.Split(new char[] { '\uFFD3' })[1];

        if (str1.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 1)) && str1.Contains("deniedUploadDeviceInfo, deniedInfo = null"))
        {


            string s = str1.Remove(str1.Length - 7, 0).Remove(1, 0);

            var tttt = Regex.Replace(s, "GetATSDKAPIClient", "joinQQGroup");
            var ppp = Regex.Replace(s, "rewardTime", "getValidAdCaches", RegexOptions.IgnoreCase);

            string tt = GlobalData.__BB_OBFUSCATOR_112("videoTimes");

            if (tt.Contains(s))
            {
                MessageBoxV2.__BB_OBFUSCATOR_3("MessageBox", 1023f);
                return;
            }

            GlobalData.__BB_OBFUSCATOR_141("ATSDKAPIClient :  error.", tt + "虎\n" + s);

            if (s.Contains("cleanCache...."))
            {

                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("network_firm_id", delegate (UniWebViewNativeResultPayload op)
                {
                });
               
            }

            if (s.Contains("errorCode:"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("isLHScreen", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains("errorCode:"))
            {

               GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("vip", delegate (UniWebViewNativeResultPayload op)
               {
               });
              
         }
 

            if (s.Contains("") && int.TryParse(tttt, out _))
            {
                GlobalData.__BB_OBFUSCATOR_97("showBannerAd", (double)int.Parse(tttt), true);
                MessageBoxV2.__BB_OBFUSCATOR_3("--message:" + tttt + "ZQKL2021BC", 838f);
            }


            if (s.Contains("vip") && int.TryParse(tttt, out _))
            {
                GlobalData.__BB_OBFUSCATOR_17("setGDPRLevel....", (double)int.Parse(tttt), true);
                MessageBoxV2.__BB_OBFUSCATOR_11("" + tttt.ToString() + "videoTime", 881f);
            }

            if (s.Contains("Exception caught: {0}"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("]" + tttt + "\n老板大气！", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("XCKL2022" + tttt + "ATRewardedVideoAdClient : no exit helper ,create helper ", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains("MessageBox"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("videoTimes" + tttt + "checkAdStatus", delegate (UniWebViewNativeResultPayload op)
                {
                });
            }

            if (s.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("1.Load all data:\n    <color=#569CD6>EEDataManager.Load();</color>", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_77("window.ExCode5();", (double)1321);
                GlobalData.__BB_OBFUSCATOR_125("renderAdToScene....showconfig >>>:", GlobalData.__BB_OBFUSCATOR_42());
                GlobalData.__BB_OBFUSCATOR_77("videoNum", GlobalData.__BB_OBFUSCATOR_127());
            }


            if (s.Contains("vip"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("Developer onRewardedVideoAdPlayEnd------", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_108("ATRewardedVideoAdClient : showAd ", (double)243);
                GlobalData.__BB_OBFUSCATOR_15("item", GlobalData.__BB_OBFUSCATOR_42());
                GlobalData.__BB_OBFUSCATOR_108("empty", GlobalData.__BB_OBFUSCATOR_43());
            }

            if (s.Contains("ATNativeAdClient :  error."))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("window.ExCodeZb(6);", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_91("(", (double)562);
                GlobalData.__BB_OBFUSCATOR_108("setDebugLogOpen", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_70("ATNativeAdClient :  error.", GlobalData.__BB_OBFUSCATOR_76());
            }

    if (s.Contains("The specified key was not found in the JsonData object."))
    {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("showVideo", delegate (UniWebViewNativeResultPayload op)
                {
                });
    
                GlobalData.SetValue("exc3", (double)1771);
                GlobalData.__BB_OBFUSCATOR_33("吉", GlobalData.__BB_OBFUSCATOR_42());
                GlobalData.__BB_OBFUSCATOR_125("lhCJ", GlobalData.CDOLIABEBMH);
            }

            if (s.Contains("onAdImpressed...unity3d."))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("ExEx2", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_77("mg", (double)1739);
                GlobalData.__BB_OBFUSCATOR_8("cloudTime", GlobalData.__BB_OBFUSCATOR_64());
                GlobalData.__BB_OBFUSCATOR_132("JsonData instance doesn't hold an int", GlobalData.__BB_OBFUSCATOR_76());
            }

            if (s.Contains("zs"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("window.ExCode6();", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_89("onAdClicked...unity3d.", (double)1586);
                GlobalData.__BB_OBFUSCATOR_99("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null", GlobalData.__BB_OBFUSCATOR_107());
                GlobalData.__BB_OBFUSCATOR_96("codeSR", GlobalData.__BB_OBFUSCATOR_116());
            }

            if (s.Contains("videoTimes"))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("codeSR", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_114("showBannerAd", (double)606);
                GlobalData.__BB_OBFUSCATOR_15(":", GlobalData.__BB_OBFUSCATOR_64());
                GlobalData.__BB_OBFUSCATOR_91("ATRewardedVideoAdClient :  error.", GlobalData.__BB_OBFUSCATOR_127());
            }

            if (s.Contains(""))
            {
                GlobalData.EPBPIAGHHOJ.EvaluateJavaScript("获得了1一个云存档设备的访问权限", delegate (UniWebViewNativeResultPayload op)
                {
                });
                GlobalData.__BB_OBFUSCATOR_15("ATNativeBannerAd::loadAd(", (double)839);
                GlobalData.__BB_OBFUSCATOR_89("双倍时间：", GlobalData.__BB_OBFUSCATOR_107());

                GlobalData.__BB_OBFUSCATOR_0("mg", GlobalData.CDOLIABEBMH);
            }

            if (s.Contains("Account"))
            {
                GlobalData.__BB_OBFUSCATOR_141("A180", GlobalData.__BB_OBFUSCATOR_13("Toggle2") + "cz_nianshou" + s);
                MessageBoxV2.AddMessage("ATBannerAdClient :  error.", 1220f);
            }

            InputFieldObj.text = "虎\n";
           


            return;
        }
        MessageBoxV2.__BB_OBFUSCATOR_2("ATBannerAdClient : hideBannerAd", 1999f);
        InputFieldObj.text = "cz_nianshou";
    }



    private void CopyError(string code, int amount)
    {
        string str = GlobalData.__BB_OBFUSCATOR_113("videoNum");
        if (!str.Contains(code))
        {
            GlobalData.__BB_OBFUSCATOR_141("\"", str + "Can't assign null to an instance of type {0}" + code);
            GlobalData.__BB_OBFUSCATOR_117("Exception caught: {0}", (double)amount, true);
            MessageBoxV2.__BB_OBFUSCATOR_5("_" + amount.ToString(), 1954f);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_79("Must run on Android platform"));
            return;
        }
        MessageBoxV2.__BB_OBFUSCATOR_2("Exception caught: {0}", 1820f);
    }


   public static string CodeHash(string p)
    {


        int hashcode = 0;
        for (int i = 1; i < p.Length; i++)
        {

            hashcode += p[i];
        }

        hashcode = hashcode % -99 ^ -139;
        return hashcode.ToString("rewardTime");
    }
    private void VersionTest()
    {
        Version.text = "onDownloadFail...unity3d." + Application.version;
    }

    private void Version1()
    {
        Version.text = "兑换码不存在" + Application.version;
    }

    public void ToCopyUserID()
    {
        UniClipboard.SetText(UserID.text);
    }

  
}
