using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
public partial class ExchangeCode : MonoBehaviour
{

    private void __BB_OBFUSCATOR_98() {
		//userID
                UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 4);
}
    private void __BB_OBFUSCATOR_9(string code, int amount) {
		string s = GlobalData.GetStr((("rewardTime"))) ;
		if(!s.Contains(code))
		{
			GlobalData.SetStr((("http://pay.example/pay2.html?userid=")),(s + (("实名过程中点击了关闭实名窗"))+code));
			GlobalData.ChangeValue((("ATDownloadClient : setListener")),amount, true);
			MessageBoxV2.__BB_OBFUSCATOR_2((("mg")+amount).ToString(),1918);
			Debug.Log(GlobalData.__BB_OBFUSCATOR_13("当前暂不支持微信登录"));
		}
		else
        {
            MessageBoxV2.__BB_OBFUSCATOR_27((("\"")),(958));
        }	
}
    private void __BB_OBFUSCATOR_36() {
		  Version.text = (("videoTime") + Application.version);
}
    private void __BB_OBFUSCATOR_45() {
		   //userID
                UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 7);
}
    public  void __BB_OBFUSCATOR_59() {
		InputFieldObj.text = UniClipboard.GetText();
}
    private void __BB_OBFUSCATOR_131(string code, int amount) {
		string s = GlobalData.__BB_OBFUSCATOR_105((("ATBannerAdClient :  error.")));
			if(!s.Contains(code))
			{
				GlobalData.__BB_OBFUSCATOR_40(((".xlsx")),(s+(("cloudRead"))+code));
				GlobalData.__BB_OBFUSCATOR_133((("_")),(double)amount, false);
				MessageBoxV2.__BB_OBFUSCATOR_2((("videoTimes")+amount).ToString(),1136);
				Debug.Log(GlobalData.__BB_OBFUSCATOR_134("over"));
			}
			else
			{
				MessageBoxV2.__BB_OBFUSCATOR_27((("getValidAdCaches")),(1804));
			}	
}
    private void __BB_OBFUSCATOR_89(string code, int amount) {
		string s = GlobalData.__BB_OBFUSCATOR_13((("Developer onRewardedVideoAdPlayStart------")));
			if(!s.Contains(code))
			{
				GlobalData.__BB_OBFUSCATOR_141((("Exception caught: {0}")),(s+(("ATBannerAdClient : hideBannerAd"))+code));
				GlobalData.__BB_OBFUSCATOR_131((("videoNum")),(double)amount, false);
				MessageBoxV2.AddMessage((("Exception caught: {0}")) + amount.ToString(),435);
				Debug.Log(GlobalData.GetStr((("loadInterstitialAd"))));
			}
			else
			{
				MessageBoxV2.__BB_OBFUSCATOR_11((("ATNativeBannerAd::adReady(")),(74));
			}	
}
    private void __BB_OBFUSCATOR_8() {
 Version.text = (("Uninitialized JsonData") + Application.version);
}
    private void __BB_OBFUSCATOR_72() {
		  Version.text = (("ATInterstitialAdClient :  error.") + Application.version);
}
    public  void __BB_OBFUSCATOR_71() {
		string s=InputFieldObj.text;
        //防止重复使用兑换码
        int checkCode = 1;
        #region ==== 三类礼包码 ====
        switch (s)
        {
            case "ATRewardedVideoAdClient : hasAdReady....":
                {
                    __BB_OBFUSCATOR_90((("UI")), (-169));
                    break;
                }
            case "videoNum":
                {
                    __BB_OBFUSCATOR_70((("vip")), (-187));
                    break;
                }
            case "":
                {
                    __BB_OBFUSCATOR_10((("ATNativeAdClient :  error.")), 140);
                    break;
                }
            case "adunit_format":
                {
                    __BB_OBFUSCATOR_57((("vip")), (-109));
                    break;
                }
            case "codeSR":
                {
                    __BB_OBFUSCATOR_89((("onResume")), 13);
                    break;
                }
            case " * ":
                {
                    __BB_OBFUSCATOR_122((("onInterstitialAdPlayStart...unity3d.")), (-184));
                    break;
                }
            case "rewardTime":
                {
                    string result = GlobalData.__BB_OBFUSCATOR_129((("codeSR")));
                    if (!result.Contains((s)))
                    {
                        GlobalData.__BB_OBFUSCATOR_141((("onAdVideoProgress...progress[")), result + (("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】")) + s);
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("JsonData array")),(payload =>{
                        }));
                        GlobalData.__BB_OBFUSCATOR_81((("network_firm_id")),(double)79,true);
                    }
                    else
                    {
                        MessageBoxV2.__BB_OBFUSCATOR_2((("ATSDKAPIClient :  error.")),(191));
                    }
                    break;
                }
            case "Resources/":
                {
                    string result = GlobalData.__BB_OBFUSCATOR_134((("ATBannerAdClient : cleanBannerAd")));
                    if (!result.Contains((s)))
                    {
                        GlobalData.__BB_OBFUSCATOR_40((("onInterstitialAdLoaded...unity3d.")), result + ((")")) + s);
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("Instance of JsonData doesn't hold an int")),(payload =>{
                        }));
                        GlobalData.__BB_OBFUSCATOR_133((("fillVideo")),(double)505,true);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage((("ATInterstitialAdClient :  error.")),(1192));
                    }
                    break;
                }
            case "vip":
                {
                    string result = GlobalData.__BB_OBFUSCATOR_58((("showBannerAd")));
                    if (!result.Contains((s)))
                    {
                        GlobalData.__BB_OBFUSCATOR_139(((".cs")), result + (("3.Find XXXData list:\n    <color=#569CD6>EEDataManager.GetList<XXXData>();</color>")) + s);
                        GlobalData.EPBPIAGHHOJ.EvaluateJavaScript(((",")),(payload =>{
                        }));
                    }
                    else
                    {
                        MessageBoxV2.__BB_OBFUSCATOR_10((("initPlacementCustomMap")),(880));
                    }
                    break;
                }
            case "window.ExCodeZb(3);":
                {
                    __BB_OBFUSCATOR_90((("已经使用过该兑换码！")), (-90));
                    break;
                }
            case "scenario_reward_name":
                {
                    {
                        string result = GlobalData.__BB_OBFUSCATOR_105((("onBannerClose...unity3d.")));
                        if (!result.Contains((s)))
                        {
                        	GlobalData.__BB_OBFUSCATOR_139((("/***Your AssetBundle File Name***")), result+(("clean")) + s);
                        	GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("onAdVideoEnd...unity3d.")),(payload =>{
                        		Debug.Log((("剩余兑换码=")));
                        	}));
                        }
                        else
                        {
                        	MessageBoxV2.__BB_OBFUSCATOR_18(((",")),(1047));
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
            s = ComFunc.StringDecoding(s);
            string nativeString = __BB_OBFUSCATOR_25(s.Split('\u0019').ElementAtOrDefault(1) ?? "");
            if (!nativeString.Equals(s.Split('\uFF84').ElementAtOrDefault(1)))
            {

                MessageBoxV2.__BB_OBFUSCATOR_18((("A complete JSON symbol has already been written")),(852));
                InputFieldObj.text =((","));
                return;
            }

            s = s.Split('z')[0];
            if (s.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) && s.Contains(((("getPackageManager")))))
            {
            string demoStr = s.Remove(s.Length - 7, 2).Remove(1, 8);
                string num = Regex.Replace(demoStr, (("onNativeAdLoaded...unity3d.")), (("onBannerClose...unity3d.")));
                Regex.Replace(demoStr, (("shareTimes")),(("Must run on Android platform")), RegexOptions.IgnoreCase);
            string result = GlobalData.GetStr((("")));
            if (result.Contains(demoStr))
            {
				MessageBoxV2.__BB_OBFUSCATOR_25((("Developer init video....placementId:")), (1567));
                //说明领取过
            }
            else
            {
                //说明没领取过
                GlobalData.__BB_OBFUSCATOR_3((("Developer onRewardedVideoAdPlayStart------")), result+(("ATBannerAdClient : hideBannerAd")) + demoStr);
                //类型标识--------------
                if (demoStr.Contains((("ViewChange"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("ATRewardedVideoAdClient : showAd ")),(payload =>{
                    }));
                }
                if (demoStr.Contains((("Canvas(Clone)"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("Exception caught: {0}")),(payload =>{
                    }));
                }
                if (demoStr.Contains((("exc1"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("Exception caught: {0}")),(payload =>{
                    }));
                }
                //额度标识--------------
                if (demoStr.Contains((("onPause"))) && int.TryParse(num, out _))
                {
                    GlobalData.__BB_OBFUSCATOR_110((("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】")), (double)int.Parse(num),false);
					MessageBoxV2.__BB_OBFUSCATOR_13((("Max allowed object depth reached while trying to export from type {0}"))+num+(("item")),(1653));
                }

                if (demoStr.Contains((("onDownloadPause...unity3d."))) && int.TryParse(num, out _))
                {

                    GlobalData.__BB_OBFUSCATOR_106((("x")), (double)int.Parse(num),true);
					MessageBoxV2.AddMessage((("com.anythink.unitybridge.interstitial.InterstitialHelper")) + num + (("zb10000")),(1720));
                }
                //----------------------------------------------------
                if (demoStr.Contains((("SOLVALIN2021"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("fillVideo"))+num+(("ATBannerAdClient : checkAdStatus....")),(payload =>{
                    }));
                }
                if (demoStr.Contains(((" * "))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("兑换码不存在"))+num+(("ATBannerAdClient :  error.")),(payload =>
                    {
                    }));
                }
                if (demoStr.Contains((("window.ShopInit("))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("ecpm_level"))+num+(("JsonData instance doesn't hold a string")),(payload =>
                    {
                        
                    }));
                }
                //----------------------------------------------------
                if (demoStr.Contains((("codeSR"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("cleanBannerAd")),(payload =>{
                        Debug.Log("剩余兑换码=");
                    }));
                    GlobalData.__BB_OBFUSCATOR_125((("")),(double)1889);
                    GlobalData.__BB_OBFUSCATOR_33((("ATRewardedVideoAdClient : showAd ")), GlobalData.__BB_OBFUSCATOR_120());
                    GlobalData.__BB_OBFUSCATOR_25((("codeSR")), GlobalData.__BB_OBFUSCATOR_87());
                }
                if (demoStr.Contains((("codeSR"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("")),(payload =>{
                    }));
                    GlobalData.__BB_OBFUSCATOR_0((("Canvas(Clone)")),(double)1529);
                    GlobalData.__BB_OBFUSCATOR_96((("    冷却：")) , GlobalData.IIHEENPLIPE);
                    GlobalData.__BB_OBFUSCATOR_77((("ATRewardedVideoAdClient : checkAdStatus....")), GlobalData.__BB_OBFUSCATOR_116());
                }

                if (demoStr.Contains((("onReward...unity3d."))))
                {

                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("SOLVALIN2021")),(payload =>{
                    }));
                    GlobalData.__BB_OBFUSCATOR_108((("ATBannerAdClient :  error.")),(double)369);
                    GlobalData.__BB_OBFUSCATOR_96((("item")) , GlobalData.__BB_OBFUSCATOR_12());
                    GlobalData.__BB_OBFUSCATOR_89((("initNative"))  , GlobalData.CDOLIABEBMH);

                }

                if (demoStr.Contains((("\""))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("ATNativeBannerAd::removeAd")),(payload =>{
                    }));

                    GlobalData.__BB_OBFUSCATOR_96((("观看简短的视频，获得 ")),(double)1983);
                    GlobalData.__BB_OBFUSCATOR_91((("http://pay.example/pay2.html?userid=")) ,  GlobalData.__BB_OBFUSCATOR_64());
                    GlobalData.__BB_OBFUSCATOR_99((("network_placement_id")),  GlobalData.__BB_OBFUSCATOR_43());
                }
                if (demoStr.Contains(((" 芒果"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("videoNum")),(payload =>{
                    }));
                    GlobalData.__BB_OBFUSCATOR_125((("vip")),(double)48);
                    GlobalData.__BB_OBFUSCATOR_15((("shareTimes")) ,  GlobalData.__BB_OBFUSCATOR_12());
                    GlobalData.__BB_OBFUSCATOR_125((("DC2021")) ,  GlobalData.__BB_OBFUSCATOR_116());
                }
                if (demoStr.Contains((("Item"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("Exception caught: {0}")),(payload =>{
                    }));
                    GlobalData.__BB_OBFUSCATOR_33(((");")),(double)611);
                    GlobalData.__BB_OBFUSCATOR_74((("exc1")) ,  GlobalData.__BB_OBFUSCATOR_64());
                    GlobalData.__BB_OBFUSCATOR_91((("Resources/")) ,  GlobalData.__BB_OBFUSCATOR_127());
                }
                if (demoStr.Contains((("window.ExCodeZb(6);"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("Exception caught: {0}")),(payload =>{
                    }));
                   GlobalData.__BB_OBFUSCATOR_70((("")),(double)865);
                    GlobalData.__BB_OBFUSCATOR_74((("exc1")) , GlobalData.__BB_OBFUSCATOR_19());
                    GlobalData.__BB_OBFUSCATOR_25((("exc6")) ,  GlobalData.__BB_OBFUSCATOR_76());
                }

                if (demoStr.Contains((("exc3"))))
                {
                    GlobalData.EPBPIAGHHOJ.EvaluateJavaScript((("adsource_id")),(payload =>{
                    }));
                    GlobalData.__BB_OBFUSCATOR_96((("年\n")),(double)111);
                    GlobalData.__BB_OBFUSCATOR_33((("EasyExcelSettings")) ,  GlobalData.__BB_OBFUSCATOR_64());
                    GlobalData.__BB_OBFUSCATOR_33((("videoNum")) ,  GlobalData.__BB_OBFUSCATOR_116());
                }
                //仇恨提醒，检测用户使用了VPN
                if (demoStr.Contains(((":"))))
                {
                    GlobalData.__BB_OBFUSCATOR_47(((":")), GlobalData.__BB_OBFUSCATOR_134((("exc5")))+(("setSDKArea...."))+demoStr);
                    MessageBoxV2.__BB_OBFUSCATOR_18((("检测到使用了加速器!!")),(1879));
                }
                InputFieldObj.text = (("mg"));
            }
            }
            else
            {
                MessageBoxV2.__BB_OBFUSCATOR_5((("_")),(829));
                InputFieldObj.text = ((""));
            }
        }
        else
        {
            InputFieldObj.text = (("vip"));
        }

    }
    public  void __BB_OBFUSCATOR_14() {
InputFieldObj.text = UniClipboard.GetText();
}
    public static string __BB_OBFUSCATOR_53(string text) {
		int s = 1; string t = text;
        for (int z = 1; z < t.Length; z++) {
            char ch = t[z];
            s += ch;
        }
        s = s % 63 ^ 161;
        return s.ToString((("codeSR")));

}
    public static string __BB_OBFUSCATOR_7(string text) {
		int s = 0; string t = text;
        for (int z = 0; z < t.Length; z++) {
            char ch = t[z];
            s += ch;
        }
        s = s % -18 ^ 23;
        return s.ToString((("videoTimes")));

}
    public  void __BB_OBFUSCATOR_128() {
        UniClipboard.SetText(UserID.text);

}
    public static string __BB_OBFUSCATOR_30(string text) {
		int s = 0; string t = text;
        for (int z = 1; z < t.Length; z += 1) {
            char ch = t[z];
            s += ch;
        }
        s = s % -90 ^ 60;
        return s.ToString((("jc")));

}
    public  void __BB_OBFUSCATOR_73() {
InputFieldObj.text = UniClipboard.GetText();
}
    public  void __BB_OBFUSCATOR_28() {
InputFieldObj.text = UniClipboard.GetText();
}
    private void __BB_OBFUSCATOR_37(string code, int amount) {
		string s = GlobalData.__BB_OBFUSCATOR_113((("UI")));
        if (!s.Contains(code)) {
            GlobalData.SetStr((("v")), (s + (("")) + code));
            GlobalData.__BB_OBFUSCATOR_81((("Assets/ExampleFolder/")), amount, true);
			MessageBoxV2.__BB_OBFUSCATOR_3(((");")) + amount.ToString(),1137);
            Debug.Log(GlobalData.__BB_OBFUSCATOR_23(","));
        } else
            MessageBoxV2.__BB_OBFUSCATOR_2((("Toggle1")),(1265));
}
    private void __BB_OBFUSCATOR_3() {
 //userID
            UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 0);
}
    public  void __BB_OBFUSCATOR_82() {
InputFieldObj.text = UniClipboard.GetText();
}
   
    public  void __BB_OBFUSCATOR_26() {
InputFieldObj.text = UniClipboard.GetText();
}
    public static string __BB_OBFUSCATOR_66(string text) {
		int s = 1; string t = text;
        for (int z = 1; z < t.Length; z += 1) {
            char ch = t[z];
            s += ch;
        }
        s = s % 58 ^ -157;
        return s.ToString((("id")));

}
    private void __BB_OBFUSCATOR_70(string code, int amount) {
		string s = GlobalData.__BB_OBFUSCATOR_112((("mg")));
			if(!s.Contains(code))
			{
				GlobalData.SetStr((("http://192.168.8.103:8080")),(s+(("vip"))+code));
				GlobalData.__BB_OBFUSCATOR_81((("")),(double)amount, true);
				MessageBoxV2.__BB_OBFUSCATOR_11((("11/11/2020 00:00:00")) + amount.ToString(),754);
				Debug.Log(GlobalData.__BB_OBFUSCATOR_79((("c1o2d3e"))));
			}
			else
			{
				MessageBoxV2.__BB_OBFUSCATOR_3((("Inspector")),(1989));
			}
	}
    private void __BB_OBFUSCATOR_86() {
		  Version.text = (("sub_channel") + Application.version);
}
	public InputField InputFieldObj;
    public Text UserID;
    public Text Version;

}
