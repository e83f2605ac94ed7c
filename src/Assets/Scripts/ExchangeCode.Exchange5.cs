/*
 * Redeems gift codes typed or pasted into an input field, and fills labels with a slice of the
 * device identifier and the app version. Exchange5 first matches the raw text against a fixed set
 * of codes. Each match goes to commonFunc, a GrantCodeReward helper or an inline block; the
 * helpers and inline blocks read a GlobalData string, test it with Contains, write back an
 * extended string, and then change a value, show a message or run script in GlobalData.nowWebView.
 * Any other text is decoded, checked against a checksum section, required to hold part of the
 * device identifier and a marker, and trimmed to a body whose substrings pick the rewards. The
 * paste and copy methods move text between the clipboard and the input field or the user ID label.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
public partial class ExchangeCode : MonoBehaviour
{

    /// <summary>
    /// Takes four characters starting at the second character of the device identifier, so the
    /// identifier must be at least five characters long or Substring throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void ShowUserId4() {
		//userID
                UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 4);
}
    /// <summary>
    /// Reads a stored string and grants only if the code is not already inside it. Contains is a
    /// substring test, so if the stored text holds "ABC12", the code "ABC" counts as used and gets
    /// the else message.
    /// </summary>
    private void GrantCodeReward2(string code, int amount) {
		string s = GlobalData.GetStr("rewardTime") ;
		if(!s.Contains(code))
		{
			GlobalData.SetStr("http://pay.example/pay2.html?userid=",(s + "实名过程中点击了关闭实名窗"+code));
			// The amount is passed straight to ChangeValue, so a negative amount from a caller is
			// applied as given.
			GlobalData.ChangeValue("ATDownloadClient : setListener",amount, true);
			MessageBoxV2.AddMessage("mg"+amount,1918);
			Debug.Log(GlobalData.GetStr("当前暂不支持微信登录"));
		}
		else
        {
            // Reached when the code already appears in the stored string; nothing is granted or
            // written.
            MessageBoxV2.AddMessage("\"",958);
        }	
}
    /// <summary>
    /// Application.version is the version string from the Unity player settings, shown after a
    /// fixed prefix.
    /// </summary>
    private void ShowVersion() {
		  Version.text = ("videoTime" + Application.version);
}
    private void ShowUserId5() {
		   //userID
                UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 7);
}
    /// <summary>
    /// Overwrites the field with the clipboard text rather than inserting it at the cursor, so
    /// Exchange5 sees exactly the pasted code.
    /// </summary>
    public  void PasteCode3() {
		InputFieldObj.text = UniClipboard.GetText();
}
    /// <summary>
    /// Same read, test and append pattern as GrantCodeReward2, but passes false as the last
    /// ChangeValue argument.
    /// </summary>
    private void GrantCodeReward3(string code, int amount) {
		string s = GlobalData.GetStr("ATBannerAdClient :  error.");
			if(!s.Contains(code))
			{
				GlobalData.SetStr(".xlsx",(s+"cloudRead"+code));
				GlobalData.ChangeValue("_",amount, false);
				MessageBoxV2.AddMessage("videoTimes"+amount,1136);
				Debug.Log(GlobalData.GetStr("over"));
			}
			else
			{
				MessageBoxV2.AddMessage("getValidAdCaches",1804);
			}	
}
    /// <summary>
    /// Exchange5 reaches this helper through the "codeSR" case with an amount of 13, which the
    /// message shows as text.
    /// </summary>
    private void GrantCodeReward4(string code, int amount) {
		string s = GlobalData.GetStr("Developer onRewardedVideoAdPlayStart------");
			if(!s.Contains(code))
			{
				GlobalData.SetStr("Exception caught: {0}",(s+"ATBannerAdClient : hideBannerAd"+code));
				GlobalData.ChangeValue("videoNum",amount, false);
				MessageBoxV2.AddMessage("Exception caught: {0}" + amount.ToString(),435);
				Debug.Log(GlobalData.GetStr("loadInterstitialAd"));
			}
			else
			{
				MessageBoxV2.AddMessage("ATNativeBannerAd::adReady(",74);
			}	
}
    private void ShowVersion2() {
 Version.text = ("Uninitialized JsonData" + Application.version);
}
    private void ShowVersion3() {
		  Version.text = ("ATInterstitialAdClient :  error." + Application.version);
}
    /// <summary>
    /// checkCode starts at 1 and is cleared only by the default case, so a fixed code never reaches
    /// the decoding path below.
    /// </summary>
    public  void Exchange5() {
		string s=InputFieldObj.text;
        //防止重复使用兑换码
        int checkCode = 1;
        #region ==== 三类礼包码 ====
        // The switch compares the whole text exactly and is case-sensitive, so a fixed code with
        // an extra space falls to the default case and is treated as an encoded code.
        switch (s)
        {
            case "ATRewardedVideoAdClient : hasAdReady....":
                {
                    commonFunc("UI", -169);
                    break;
                }
            case "videoNum":
                {
                    GrantCodeReward6("vip", -187);
                    break;
                }
            case "":
                {
                    commonFunc("ATNativeAdClient :  error.", 140);
                    break;
                }
            case "adunit_format":
                {
                    GrantCodeReward8("vip", -109);
                    break;
                }
            case "codeSR":
                {
                    GrantCodeReward4("onResume", 13);
                    break;
                }
            case " * ":
                {
                    GrantCodeReward7("onInterstitialAdPlayStart...unity3d.", -184);
                    break;
                }
            case "rewardTime":
                {
                    // Each inline case keeps its own stored string, appends the typed text to it
                    // and then acts; the script callbacks ignore their payload.
                    string result = GlobalData.GetStr("codeSR");
                    if (!result.Contains((s)))
                    {
                        GlobalData.SetStr("onAdVideoProgress...progress[", result + "【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】" + s);
                        GlobalData.nowWebView.EvaluateJavaScript("JsonData array",(payload =>{
                        }));
                        GlobalData.ChangeValue("network_firm_id",79,true);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("ATSDKAPIClient :  error.",191);
                    }
                    break;
                }
            case "Resources/":
                {
                    string result = GlobalData.GetStr("ATBannerAdClient : cleanBannerAd");
                    if (!result.Contains((s)))
                    {
                        GlobalData.SetStr("onInterstitialAdLoaded...unity3d.", result + ")" + s);
                        GlobalData.nowWebView.EvaluateJavaScript("Instance of JsonData doesn't hold an int",(payload =>{
                        }));
                        GlobalData.ChangeValue("fillVideo",505,true);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("ATInterstitialAdClient :  error.",1192);
                    }
                    break;
                }
            // This case only runs script and records the code; unlike its neighbours it changes no
            // value.
            case "vip":
                {
                    string result = GlobalData.GetStr("showBannerAd");
                    if (!result.Contains((s)))
                    {
                        GlobalData.SetStr(".cs", result + "3.Find XXXData list:\n    <color=#569CD6>EEDataManager.GetList<XXXData>();</color>" + s);
                        GlobalData.nowWebView.EvaluateJavaScript(",",(payload =>{
                        }));
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("initPlacementCustomMap",880);
                    }
                    break;
                }
            case "window.ExCodeZb(3);":
                {
                    commonFunc("已经使用过该兑换码！", -90);
                    break;
                }
            case "scenario_reward_name":
                {
                    {
                        // The break inside the inner block still leaves the switch, since a block
                        // does not create a new break target.
                        string result = GlobalData.GetStr("onBannerClose...unity3d.");
                        if (!result.Contains((s)))
                        {
                        	GlobalData.SetStr("/***Your AssetBundle File Name***", result+"clean" + s);
                        	GlobalData.nowWebView.EvaluateJavaScript("onAdVideoEnd...unity3d.",(payload =>{
                        		Debug.Log("剩余兑换码=");
                        	}));
                        }
                        else
                        {
                        	MessageBoxV2.AddMessage(",",1047);
                        }
                        break;
                    }
                }
            default:
                {
                    checkCode = 0;
                    break;
                }

        }
        #endregion
        if (checkCode == 0)
        {
            // Decoding happens before any split, so the separators below are looked for in the
            // decoded text.
            s = ComFunc.StringDecoding(s);
            string nativeString = JiaoYan(s.Split('\u0019').ElementAtOrDefault(1) ?? "");
            if (!nativeString.Equals(s.Split('\uFF84').ElementAtOrDefault(1)))
            {

                MessageBoxV2.AddMessage("A complete JSON symbol has already been written",852);
                InputFieldObj.text = ",";
                return;
            }

            // Split always returns at least one element, so [0] is the text before the first 'z',
            // or the whole text if there is none.
            s = s.Split('z')[0];
            // The first six characters of the device identifier must appear in the code, so a code
            // built for one device fails on another; this is the slice ShowUserId6 displays.
            if (s.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) && s.Contains("getPackageManager"))
            {
            // The tail is cut first so its offset counts from the untrimmed end. For 20
            // characters: removing two at index 13 leaves 18, then removing eight at index 1 keeps
            // original indices 0, 9 to 12 and 15 to 19. Text under 11 characters throws.
            string codeBody = s.Remove(s.Length - 7, 2).Remove(1, 8);
                // num is the body after a regex replacement; the amount branches use it only when
                // it parses as an int.
                string num = Regex.Replace(codeBody, "onNativeAdLoaded...unity3d.", "onBannerClose...unity3d.");
                Regex.Replace(codeBody, "shareTimes","Must run on Android platform", RegexOptions.IgnoreCase);
            string result = GlobalData.GetStr("");
            // Substring test again, so a body contained in an earlier recorded entry is also
            // reported as claimed.
            if (result.Contains(codeBody))
            {
				MessageBoxV2.AddMessage("Developer init video....placementId:", 1567);
                //说明领取过
            }
            else
            {
                //说明没领取过
                GlobalData.SetStr("Developer onRewardedVideoAdPlayStart------", result+"ATBannerAdClient : hideBannerAd" + codeBody);
                //类型标识--------------
                if (codeBody.Contains("ViewChange"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("ATRewardedVideoAdClient : showAd ",(payload =>{
                    }));
                }
                if (codeBody.Contains("Canvas(Clone)"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",(payload =>{
                    }));
                }
                if (codeBody.Contains("exc1"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",(payload =>{
                    }));
                }
                //额度标识--------------
                if (codeBody.Contains("onPause") && int.TryParse(num, out _))
                {
                    GlobalData.ChangeValue("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】", int.Parse(num),false);
					MessageBoxV2.AddMessage("Max allowed object depth reached while trying to export from type {0}"+num+"item",1653);
                }

                if (codeBody.Contains("onDownloadPause...unity3d.") && int.TryParse(num, out _))
                {

                    // Same amount path as above, but with true as the last ChangeValue argument.
                    GlobalData.ChangeValue("x", int.Parse(num),true);
					MessageBoxV2.AddMessage("com.anythink.unitybridge.interstitial.InterstitialHelper" + num + "zb10000",1720);
                }
                //----------------------------------------------------
                if (codeBody.Contains("SOLVALIN2021"))
                {
                    // num is spliced into the script text, so the amount reaches the page inside
                    // the script itself.
                    GlobalData.nowWebView.EvaluateJavaScript("fillVideo"+num+"ATBannerAdClient : checkAdStatus....",(payload =>{
                    }));
                }
                if (codeBody.Contains(" * "))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("兑换码不存在"+num+"ATBannerAdClient :  error.",(payload =>
                    {
                    }));
                }
                if (codeBody.Contains("window.ShopInit("))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("ecpm_level"+num+"JsonData instance doesn't hold a string",(payload =>
                    {
                        
                    }));
                }
                //----------------------------------------------------
                if (codeBody.Contains("codeSR"))
                {
                    // Besides the script, this branch sets three stored values, two of them from
                    // GlobalData.nsMg().
                    GlobalData.nowWebView.EvaluateJavaScript("cleanBannerAd",(payload =>{
                        Debug.Log("剩余兑换码=");
                    }));
                    GlobalData.SetValue("",1889);
                    GlobalData.SetValue("ATRewardedVideoAdClient : showAd ", GlobalData.nsMg());
                    GlobalData.SetValue("codeSR", GlobalData.nsMg());
                }
                if (codeBody.Contains("codeSR"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("",(payload =>{
                    }));
                    GlobalData.SetValue("Canvas(Clone)",1529);
                    GlobalData.SetValue("    冷却：" , GlobalData.videoTimesMax);
                    GlobalData.SetValue("ATRewardedVideoAdClient : checkAdStatus....", GlobalData.nsMg());
                }

                if (codeBody.Contains("onReward...unity3d."))
                {

                    GlobalData.nowWebView.EvaluateJavaScript("SOLVALIN2021",(payload =>{
                    }));
                    GlobalData.SetValue("ATBannerAdClient :  error.",369);
                    GlobalData.SetValue("item" , GlobalData.nsMg());
                    GlobalData.SetValue("initNative"  , GlobalData.videoNumDay);

                }

                if (codeBody.Contains("\""))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("ATNativeBannerAd::removeAd",(payload =>{
                    }));

                    GlobalData.SetValue("观看简短的视频，获得 ",1983);
                    GlobalData.SetValue("http://pay.example/pay2.html?userid=" ,  GlobalData.nsMg());
                    GlobalData.SetValue("network_placement_id",  GlobalData.nsMg());
                }
                if (codeBody.Contains(" 芒果"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("videoNum",(payload =>{
                    }));
                    GlobalData.SetValue("vip",48);
                    GlobalData.SetValue("shareTimes" ,  GlobalData.nsMg());
                    GlobalData.SetValue("DC2021" ,  GlobalData.nsMg());
                }
                if (codeBody.Contains("Item"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",(payload =>{
                    }));
                    GlobalData.SetValue(");",611);
                    GlobalData.SetValue("exc1" ,  GlobalData.nsMg());
                    GlobalData.SetValue("Resources/" ,  GlobalData.nsMg());
                }
                if (codeBody.Contains("window.ExCodeZb(6);"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("Exception caught: {0}",(payload =>{
                    }));
                   GlobalData.SetValue("",865);
                    GlobalData.SetValue("exc1" , GlobalData.nsMg());
                    GlobalData.SetValue("exc6" ,  GlobalData.nsMg());
                }

                if (codeBody.Contains("exc3"))
                {
                    GlobalData.nowWebView.EvaluateJavaScript("adsource_id",(payload =>{
                    }));
                    GlobalData.SetValue("年\n",111);
                    GlobalData.SetValue("EasyExcelSettings" ,  GlobalData.nsMg());
                    GlobalData.SetValue("videoNum" ,  GlobalData.nsMg());
                }
                //仇恨提醒，检测用户使用了VPN
                if (codeBody.Contains(":"))
                {
                    // Any body holding a colon is appended to a separate stored string and
                    // triggers a warning, alongside whatever other branches already ran.
                    GlobalData.SetStr(":", GlobalData.GetStr("exc5")+"setSDKArea...."+codeBody);
                    MessageBoxV2.AddMessage("检测到使用了加速器!!",1879);
                }
                // Replaced after every recorded body, whether or not any type or amount branch
                // matched.
                InputFieldObj.text = "mg";
            }
            }
            else
            {
                // Reached when the device slice or the marker is missing; the input is cleared so
                // the same text is not resubmitted.
                MessageBoxV2.AddMessage("_",829);
                InputFieldObj.text = "";
            }
        }
        else
        {
            // A matched fixed code also replaces the input, whatever the handler decided.
            InputFieldObj.text = "vip";
        }

    }
    public  void PasteCode4() {
InputFieldObj.text = UniClipboard.GetText();
}
    /// <summary>
    /// Starts at 1 and adds UTF-16 code units from the second character on. % binds tighter than ^,
    /// so for "AB": 1 + 66 = 67, 67 % 63 = 4, 4 ^ 161 = 165. Empty or one-character text gives 1 %
    /// 63 ^ 161 = 160.
    /// </summary>
    public static string CodeChecksum2(string text) {
		int s = 1; string t = text;
        for (int z = 1; z < t.Length; z++) {
            char ch = t[z];
            s += ch;
        }
        s = s % 63 ^ 161;
        return s.ToString("codeSR");

}
    /// <summary>
    /// Sums every character from index 0. In C# the remainder takes the dividend's sign, so % -18
    /// acts like % 18 on a positive sum: "A" gives 65 % -18 = 11, and 11 ^ 23 = 28.
    /// </summary>
    public static string CodeChecksum3(string text) {
		int s = 0; string t = text;
        for (int z = 0; z < t.Length; z++) {
            char ch = t[z];
            s += ch;
        }
        s = s % -18 ^ 23;
        return s.ToString("videoTimes");

}
    /// <summary>
    /// Copies the label rather than the identifier, so the clipboard gets whichever slice the last
    /// ShowUserId call wrote.
    /// </summary>
    public  void CopyUserId3() {
        UniClipboard.SetText(UserID.text);

}
    /// <summary>
    /// Skips the first character and starts at 0. For "xA": 65 % -90 = 65, and 65 ^ 60 = 125.
    /// </summary>
    public static string CodeChecksum4(string text) {
		int s = 0; string t = text;
        for (int z = 1; z < t.Length; z += 1) {
            char ch = t[z];
            s += ch;
        }
        s = s % -90 ^ 60;
        return s.ToString("jc");

}
    public  void PasteCode5() {
InputFieldObj.text = UniClipboard.GetText();
}
    public  void PasteCode6() {
InputFieldObj.text = UniClipboard.GetText();
}
    /// <summary>
    /// Same pattern as the other helpers; the else branch has no braces and only shows a message.
    /// </summary>
    private void GrantCodeReward5(string code, int amount) {
		string s = GlobalData.GetStr("UI");
        if (!s.Contains(code)) {
            GlobalData.SetStr("v", (s + "" + code));
            GlobalData.ChangeValue("Assets/ExampleFolder/", amount, true);
			MessageBoxV2.AddMessage(");" + amount.ToString(),1137);
            Debug.Log(GlobalData.GetStr(","));
        } else
            MessageBoxV2.AddMessage("Toggle1",1265);
}
    /// <summary>
    /// Shows the same six leading characters Exchange5 requires inside a decoded code, so this
    /// label is the part a code issuer needs.
    /// </summary>
    private void ShowUserId6() {
 //userID
            UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
}
    public  void PasteCode7() {
InputFieldObj.text = UniClipboard.GetText();
}
   
    public  void PasteCode8() {
InputFieldObj.text = UniClipboard.GetText();
}
    /// <summary>
    /// XOR with a negative constant gives a negative result. For "xA": 1 + 65 = 66, 66 % 58 = 8, 8
    /// ^ -157 = -149.
    /// </summary>
    public static string CodeChecksum5(string text) {
		int s = 1; string t = text;
        for (int z = 1; z < t.Length; z += 1) {
            char ch = t[z];
            s += ch;
        }
        s = s % 58 ^ -157;
        return s.ToString("id");

}
    /// <summary>
    /// Exchange5 calls this with -187 from the "videoNum" case, so ChangeValue gets a negative
    /// amount and the message shows "-187".
    /// </summary>
    private void GrantCodeReward6(string code, int amount) {
		string s = GlobalData.GetStr("mg");
			if(!s.Contains(code))
			{
				GlobalData.SetStr("http://192.168.8.103:8080",(s+"vip"+code));
				GlobalData.ChangeValue("",amount, true);
				MessageBoxV2.AddMessage("11/11/2020 00:00:00" + amount.ToString(),754);
				Debug.Log(GlobalData.GetStr("c1o2d3e"));
			}
			else
			{
				MessageBoxV2.AddMessage("Inspector",1989);
			}
	}
    private void ShowVersion4() {
		  Version.text = ("sub_channel" + Application.version);
}
	/// <summary>
	/// Public fields on a MonoBehaviour are serialized by Unity, so these are wired in the
	/// Inspector; Exchange5 and the paste methods read and overwrite this field's text.
	/// </summary>
	public InputField InputFieldObj;
    public Text UserID;
    public Text Version;

}
