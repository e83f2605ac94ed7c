/*
 * Redeems a code typed into InputFieldObj. ClickExchange first compares the raw text with a fixed
 * set of literal codes, each handled either by commonFunc or by storing the code through
 * GlobalData.SetStr and running a script in GlobalData.nowWebView. If no literal matches, the text
 * is decoded, its checksum is verified with JiaoYan, and it must contain the first 8 characters of
 * the device identifier and a marker. Only then is a reward payload extracted and applied, block
 * by block, by substring tests. PasteFormClipboard fills the same input field from the clipboard,
 * so a pasted code goes through the same path.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour {

    public void ClickExchange()
    {  
		string str = InputFieldObj.text;
        string codeList = "";
        bool matched = true;
        // An exact, case-sensitive match on the whole input, including trailing spaces. A literal
        // code handled here sets nothing that stops the early return below, so it never reaches
        // the decoding path.
        switch (str)
        {
            case "ATRewardedVideoAdClient : loadVideoAd ":
                // The amounts passed to commonFunc can be negative, as in the -34 and -103 cases,
                // so redeeming such a code lowers the value rather than raising it.
                commonFunc("shareTimes", 17);
                break;
            case "UI":
                commonFunc("onRewardedVideoAdPlayClicked...unity3d.", -34);
                break;
            case "Exception caught: {0}":
                commonFunc("ATSDKAPIClient :  error.", 124);
                break;
            case "ATInterstitialAdClient :  error.":
                commonFunc("ATNativeAdClient : getValidAdCaches....", 111);
                break;
            case "getValidAdCaches":
                commonFunc(".asset", 186);
                break;
            case "scenario_id":
                commonFunc("Argument 'method' cannot be null.", -103);
                break;
            case "onDownloadFinish...unity3d.":
				// These four cases all follow one pattern. Read a stored string, and if it does
				// not yet contain the code, store a string ending in a separator plus the code and
				// run a script. Two of the cases also call ChangeValue. Otherwise a message is
				// shown.
				codeList = GlobalData.GetStr("lhCJ");
				if (!codeList.Contains(str))
				{
					GlobalData.SetStr("showBannerAd", codeList + "rewardTime" + str);

                    // The completion callback is empty, so the script's result is ignored.
                    GlobalData.nowWebView.EvaluateJavaScript("No pool found for type '{0}'.", (payload) => {
                    });

					GlobalData.ChangeValue("Exception caught: {0}", 1286, true);
				}
				else
				{
					MessageBoxV2.AddMessage("mg", 1047f);
				}
                break;

            case "Assets/Resources/EasyExcelGeneratedAsset/":
				codeList = GlobalData.GetStr("videoNum");
				if (!codeList.Contains(str))
				{
					GlobalData.SetStr("onRewardedVideoAdPlayFailed...unity3d.", codeList + "cloudTime" + str);
                    GlobalData.nowWebView.EvaluateJavaScript("Max allowed object depth reached while trying to export from type {0}", (payload) => {
                    });
				}
				else
				{
					MessageBoxV2.AddMessage("保存成功", 41f);
				}
				break;
            case "ATRewardedVideoAdClient :  error.":
				codeList = GlobalData.GetStr("JsonData object");
				if (!codeList.Contains(str))
				{
					GlobalData.SetStr("initSDKSuccess...unity3d.", codeList + "shareTimes" + str);
                    GlobalData.nowWebView.EvaluateJavaScript("YOUR_TAPTAP_CLIENT_ID", (payload) => {
                    });

                    GlobalData.ChangeValue("当前账号已退出，请重新登录", 200, true);
				}
				else
				{
					MessageBoxV2.AddMessage("Toggle2", 1632f);
				}
				break;
            case "initNative":
				codeList = GlobalData.GetStr("rewardTime");
				if (!codeList.Contains(str))
				{
					GlobalData.SetStr(".xlsx", codeList + "videoTime" + str);
                    GlobalData.nowWebView.EvaluateJavaScript("isAdReady", (payload) => {
                    });
				}
				else
				{
					MessageBoxV2.AddMessage("segment_id", 1724f);
				}
				break;
            default:
                matched = false;
                break;
		}
        // Only unmatched input falls through to the decoded-code path.
        if (matched) return;

        // All the checks below work on the decoded text, not on what the user typed.
        string tempStr = ComFunc.StringDecoding(str);

        if (!JiaoYan(tempStr.Split(new char[] { '\uFFEA' })[0]).Equals(tempStr.Split('D')[0]))
        {
            MessageBoxV2.AddMessage("ATSDKAPIClient :  error.", 1424f);
            InputFieldObj.text = "Rows: <color=#569CD6>{0}</color>";
            return;
        }
        // Everything from the first '=' onward is dropped. Without an '=', the string is kept
        // whole.
        tempStr = tempStr.Split('=')[0];

        // The code is bound to a device. The first 8 characters of
        // SystemInfo.deviceUniqueIdentifier must appear in it, so a code made for one device is
        // rejected on another.
        if (tempStr.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0,8)) && tempStr.Contains("MessageTimerManager"))
        {
            // Drops the last 8 characters, then the character at index 1. For example,
            // "AB12345678" becomes "AB" and then "A". tempStr needs at least 10 characters or
            // Remove throws.
            string tempString = tempStr.Remove(tempStr.Length - 8, 8).Remove(1,1);

            // num is the amount used by the reward blocks below. It only takes effect where
            // int.TryParse succeeds.
            string num= Regex.Replace(tempString, "cloudTime", "Inspector");
            Regex.Replace(tempString, "\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", "vip", RegexOptions.None);

            // Decoded codes already redeemed are kept as one concatenated string. If it already
            // contains this payload, the code is refused before any reward is applied.
            str = GlobalData.GetStr("【切换到登录界面，你可以重新进入游戏】");
            if (str.Contains(tempString))
            {
                MessageBoxV2.AddMessage("[EasyExcel] ", 48f);
                return;
            }
            // The payload is recorded before the rewards are given.
            GlobalData.SetStr("zb298", str + "Exception caught: {0}" + tempString);
            if (tempString.Contains("ATBannerAdClient : showBannerAd by position"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("_", (payload) => {
                });
            }
            if (tempString.Contains("API examples:"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("【切换到登录界面，你可以重新进入游戏】", (payload) => {
                });
            }
            if (tempString.Contains("ATSDKAPIClient :  error."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}", (payload) => {
                });
            }
            // TryParse guards the later int.Parse, so a non-numeric num skips this reward instead
            // of throwing.
            if (tempString.Contains("ATSDKAPIClient :  error.") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("Exception caught: {0}", int.Parse(num), false);
                MessageBoxV2.AddMessage("signatures" + num + "ZQKL2021BC", 775f);
            }
            if (tempString.Contains("onInterstitialAdShow...unity3d.") && int.TryParse(num, out _))
            {
                GlobalData.ChangeValue("shareTimes", int.Parse(num), false);
                MessageBoxV2.AddMessage("{0} tables loaded." + num + "已登录TapTap", 65f);
            }
            if (tempString.Contains("Exception caught: {0}"))
            {
                // number1, and likewise number2 and number3 below, is assigned inside the
                // completion callback. It is set when the web view reports the script result, not
                // when EvaluateJavaScript is called.
                GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}" + num + "\"", delegate (UniWebViewNativeResultPayload payload) {
                    number1 = num;
                });
            }
            if (tempString.Contains("ATSDKAPIClient :  error."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("]" + num + "", delegate (UniWebViewNativeResultPayload payload) {
                    number2 = num;
                });
            }
            if (tempString.Contains("全球同区"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("ATSDKAPIClient :  error." + num + "setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString === ", delegate (UniWebViewNativeResultPayload payload) {
                    number3 = num;
                });
            }
            // Each of these blocks is an independent if, so one payload can trigger several of
            // them, in the order written.
            if (tempString.Contains("YOUR_PLACEMENT_ID"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("publisher_revenue", (payload) => {
                });
                // One key gets a fixed number, and two more keys take whatever GlobalData.nsMg()
                // returns at this moment.
                GlobalData.SetValue("", 1269);
                GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
                GlobalData.SetValue("", GlobalData.nsMg());
            }
            if (tempString.Contains("codeSR"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("show", (payload) => {
                });
                GlobalData.SetValue("达到今天广告观看上限了", 1462);
                GlobalData.SetValue(".asset", GlobalData.nsMg());
                GlobalData.SetValue("20小时离线双倍收益Buff", GlobalData.nsMg());
            }
            if (tempString.Contains("window.ShopItem"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("AB0001", (payload) => {
                });
                GlobalData.SetValue("MessageBox", 1249);
                GlobalData.SetValue("onBannerClose...unity3d.", GlobalData.nsMg());
                GlobalData.SetValue("onNativeAdLoadFail...unity3d. code:", GlobalData.nsMg());
            }
            if (tempString.Contains("renderAdToScene....showconfig >>>:"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("com.anythink.unitybridge.videoad.VideoHelper", (payload) => {
                });
                GlobalData.SetValue("vip", 415);
                GlobalData.SetValue("ATNativeAdClient :  error.", GlobalData.nsMg());
                GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
            }
            if (tempString.Contains("Argument 'method' cannot be null."))
            {
                GlobalData.nowWebView.EvaluateJavaScript("hide", (payload) => {
                });
                GlobalData.SetValue("onInterstitialAdPlayStart...unity3d.", 1419);
                GlobalData.SetValue("onNativeAdLoadFail...unity3d. code:", GlobalData.nsMg());
                GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
            }
            if (tempString.Contains("getPackageInfo"))
            {
                GlobalData.nowWebView.EvaluateJavaScript(":", (payload) => {
                });
                GlobalData.SetValue("setExcludeAdSourceIdArrayForPlacementID, adSourceIdsString = null", 1716);
                GlobalData.SetValue("ATBannerAdClient : getValidAdCaches....", GlobalData.nsMg());
                GlobalData.SetValue("onApplicationPasue.... ", GlobalData.nsMg());
            }
            if (tempString.Contains(""))
            {
                GlobalData.nowWebView.EvaluateJavaScript("videoTimes", (payload) => {
                });
                GlobalData.SetValue("Assets/EasyExcel/Example/AutoGenCode/", 209);
                GlobalData.SetValue("window.ExCode7();", GlobalData.nsMg());
                GlobalData.SetValue("v", GlobalData.nsMg());
            }
            if (tempString.Contains(")"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("cleanCache....", (payload) => {
                });
                GlobalData.SetValue("保存成功", 1688);
                GlobalData.SetValue("isAdReady", GlobalData.nsMg());
                GlobalData.SetValue("codeSR", GlobalData.nsMg());
            }
            // This block appends the payload to another stored string and shows a message; it runs
            // no script.
            if (tempString.Contains("loadNativeAd....jsonmap:"))
            {
                GlobalData.SetStr("你好啊", GlobalData.GetStr("\"") + "http://192.168.8.103:8080" + tempString);

                MessageBoxV2.AddMessage("Toggle2", 204f);
            }
            // The input is cleared only after a code with a matching device prefix and marker has
            // been processed.
            InputFieldObj.text = "";
        }
		else
        {
            // Reached when the device prefix or the marker is missing. The field is overwritten
            // with a fixed text rather than cleared.
            MessageBoxV2.AddMessage("e+", 346f);
            InputFieldObj.text = "Exception caught: {0}";
        }
    }

	/// <summary>
	/// Shows a fixed prefix followed by Application.version.
	/// </summary>
	private void Start2()
	{
		Version.text = "当前无账号信息" + Application.version;
    }
    /// <summary>
    /// 公共函数
    /// </summary>
    /// <param name="code">记录兑换码</param>
    /// <param name="num">记录芒果数值</param>
    private void commonFunc(string code,int num)
    {
        // The codes already used are stored under "codeSR" as one string, each preceded by "_".
        // For example, stored "_A" plus code "B" becomes "_A_B".
        string str = GlobalData.GetStr("codeSR");
        if (!str.Contains(code))
        {
            GlobalData.SetStr("codeSR", str + "_" + code);
            // num is passed unchanged, so a negative amount reduces "mg".
            GlobalData.ChangeValue("mg", num, false);
            MessageBoxV2.AddMessage("芒果 + " + num.ToString(), 3f);
            Debug.Log(GlobalData.GetStr("codeSR"));
        }
        else
        {
            MessageBoxV2.AddMessage("已经使用过该兑换码！", 3f);
        }
    }
    /// <summary>
    /// 公共函数
    /// </summary>
    /// <param name="code">记录兑换码</param>
    /// <param name="num">记录芒果数值</param>
    private void GrantCodeReward10(string code,int num)
    {
        // Same pattern as commonFunc, but it uses other keys and a '"' separator. The key it reads
        // differs from the key it writes.
        string str = GlobalData.GetStr("Exception caught: {0}");
        if (!str.Contains(code)) 
        {
            GlobalData.SetStr("rewardTime", str + "\"" + code);
            GlobalData.ChangeValue("Exception caught: {0}", num, false);
            MessageBoxV2.AddMessage("" + num.ToString(), 1132f);
            Debug.Log(GlobalData.GetStr("XCKL2022BC"));
        }
        else
        {
            MessageBoxV2.AddMessage("zb5888", 1829f);
        }
    }

    public void PasteFormClipboard()
    {
        // Replaces the input text with the clipboard text; it does not append to what is already
        // there.
        InputFieldObj.text = UniClipboard.GetText();
    }
}
