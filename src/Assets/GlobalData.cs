using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using CodeStage.AntiCheat.Storage;
using System;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Text;

using TapTap.Common;
using TapTap.Bootstrap;
using TapTap.Login;


public class GlobalData
{

    private static volatile GlobalData instance;
    private static object syncRoot = new object();

    private GlobalData()
    {
    }

    public static GlobalData Instance
    {
        get
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new GlobalData();
                    }
                }
            }
            return instance;
        }
    }





	public static class loginInfo
	{
        public static bool isLogin = false;
        public static string sex = "";
        public static string nickname = "";
        public static string headimgurl = "";
        public static string userName = "";
	}

	//是否拥有结算信息
	public static ArrayList jsArray = new ArrayList{"yzdxmx/index.html","xxfz/index.html"};
	public static ArrayList GGNIGCDOKDD => jsArray;
	public static int KCEEDIPNAJI = 0;//Main加载的页面

	public static int fhtime =0;
	public static bool isPause = false;
	public static bool isShow = false;
	public static bool isShowAd = false;
	public static bool shareJiluID = false;

	public static ObscuredDouble cjw = 50;
	public static ObscuredDouble cjm =100;
	public static ObscuredDouble cje = 5;

	public static string zbIp = "http://127.0.0.1:3000";
	public static string url = "http://203.0.113.1:3000";
	public static string ServerUrl => url;
	public static string CBFCDDCHAIG => url + "/loginData";
	public static bool FMLKPEHAILA = false;//调试：加载本地地址
	public static ObscuredString appIdTT = "YOUR_TAPTAP_APP_ID";//taptap
	public static ObscuredString channelGP = "";//GooglePlay
    public static ObscuredString channelTG = "";//TapTap
    public static ObscuredString channelHW = "";//华为
    public static ObscuredString channelBC = "";//bilibili
    public static ObscuredDouble videoNumShow = 5;//
    public static ObscuredDouble videoNumIcon = 5;//

    public static UniWebView nowWebView;
    public static UniWebView EPBPIAGHHOJ { get => nowWebView; set => nowWebView = value; }
    public static UniWebView WebView { get => nowWebView; set => nowWebView = value; }
    public static UniWebView webView { get => nowWebView; set => nowWebView = value; }
    public static UniWebView JsCode { get => nowWebView; set => nowWebView = value; }
    public static UniWebView StartingPage { get => nowWebView; set => nowWebView = value; }
    public static UniWebView mWebView { get => nowWebView; set => nowWebView = value; }
    public static UniWebView webview { get => nowWebView; set => nowWebView = value; }
    public static UniWebView wvObj { get => nowWebView; set => nowWebView = value; }

    //视频
    public static ObscuredDouble CDOLIABEBMH = 5;//每天视频次数
    public static ObscuredDouble IIHEENPLIPE = 100;//视频叠加次数上限
    public static ObscuredDouble HKNBPELFBKM = 10;//视频基础芒果
    public static ObscuredDouble VideoNum => CDOLIABEBMH;
    public static ObscuredDouble VideoTimes => IIHEENPLIPE;
    public static ObscuredDouble DefaultVideoNum => CDOLIABEBMH;
    public static ObscuredDouble DefaultVideoTimes => IIHEENPLIPE;
    public static bool AKLLFKFPOEJ = false;//视频奖励
    public static bool DBOMMAIMGBP = false;//视频关闭
    public static bool KAPMDMHIBGL = false;//分享奖励
    public static bool CMDLFCGNHMK = false;//双倍时间奖励

    //游戏说明
    public static string FDIGPINDEJE = "观看视频获得芒果，芒果可在游戏里兑换道具。";
    public static string JAKIHKKDEOD = "玩家交流群";
    public static string HIIMMEFJGHP = "欢迎加入玩家交流群";

    public static Dictionary<string,ObscuredDouble> dictionary = new Dictionary<string, ObscuredDouble>
    {
        {"mg",0},
        {"share",1},//是否获取分享信息
        {"shareTimes",0},
        {"rewardTime",0},
        {"videoSum",0},
        {"videoTimes",0},
        {"videoNum",5},
        {"videoTime",0},
        {"lastTime",0},
        {"day",-1},
        {"newDay",0},
        {"vip",0},
        {"isComment",0},
        {"cloudSave",0},
        {"cloudRead",0},
        {"cloudTime",300},
        {"isLHScreen",0},
        {"lowFPS",0},
        {"loginType",0},
        {"timesCJAMax",200000},

        {"mgCJ",0},
        {"zsCJ",0},
        {"lhCJ",0},
        {"jcCJ",0},
        {"zbCJ",0},
        {"mpCJ",0},
        {"timesCJSum",0},

        //年兽
        {"cz_nianshou",0},//次数
        {"cz_nianshou1",0},
        {"cz_nianshou2",0},
        {"cz_nianshou3",0},
        {"cz_nianshou4",0},
        {"cz_nianshouUpClond",0},

        {"CJAuto",0},


    };
    public static Dictionary<string,ObscuredDouble> piValue { get => dictionary; set => dictionary = value; }
    public static Dictionary<string,string> piStr { get => dictionaryStr; set => dictionaryStr = value; }
    public static Dictionary<string,string> dictionaryStr = new Dictionary<string, string>
    {
        {"codeSR",""},
        {"taptap",""},
        {"cloudDev",""},
        {"cloudVersion",""},
    };

    public static bool codeOpen = false;
    public static bool NEFACDNBBGH { get => codeOpen; set => codeOpen = value; }

    /*广告开关*/
    public static bool AdOpen =false;//総开关
    public static bool signOpen = false;//每日签到开关


    public static int iLong = 200000;

    public static ObscuredDouble mgRate
    {
        get{
            switch ((double)GetValue("vip")) {
            case 1: 
                return 1;
            case 2: 
                return 1;
            case 3.1: 
                return 1;
            case 3.2: 
                return 1;
            case 3: 
                return 1;
            case 4: 
                return 1;
            case 5: 
                return 1;
            case 6: 
                return 1;
            default :
                return cje;
            };

        }
    }

    public static ObscuredDouble mgDayMax
    {
        get{
            switch ((double)GetValue("vip")) {
            case 1: 
                return 3000 + GetValue("shareTimes")*75;
            case 2: 
                return 5000 + GetValue("shareTimes")*75;
            case 3.1: 
                return 8000 + GetValue("shareTimes")*75;
            case 3.2: 
                return 20000 + GetValue("shareTimes")*75;
            case 3: 
                return 50000 + GetValue("shareTimes")*75;
            case 4: 
                return 200000 + GetValue("shareTimes")*75;
            case 5: 
                return 1000000 + GetValue("shareTimes")*75;
            case 6: 
                return 1000000 + GetValue("shareTimes")*75;
            default :
                return cjm + GetValue("shareTimes")*5;
            };
        }
    }

    public static ObscuredDouble GetValue(string key){

        ObscuredDouble obscuredDouble = -1;
        if (dictionary.ContainsKey(key))
        {
            obscuredDouble = ObscuredPrefs.GetDouble(key, 0);
            return obscuredDouble;
        }
        else
        {
            dictionary.Add(key, obscuredDouble);
            ObscuredPrefs.SetDouble(key, -1);
            ObscuredPrefs.Save();
        }
        return obscuredDouble;
    }

    public static ObscuredDouble GetValue() => nsMg();
    public static ObscuredDouble GetPowerUpNum(string key) => GetValue(key);

    public static void ChangeValue(string key, ObscuredDouble value,bool mand=false)
    {
        if (key.Equals("mg") && mand && value>=0)
        {

			if (codeOpen) {
				value = value * 3 * nsMg();
			}
			else {
				value = value * nsMg();
			}
        }

        value = ObscuredPrefs.GetDouble (key,0) + value;

        if (key.Equals("shareTimes") && value > 300)
        {
			value = 300;

        }

        ObscuredPrefs.SetDouble(key, value);
        dictionary[key] = value;
        ObscuredPrefs.Save();
    }

    public static void AddAmount(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddBalance(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddCDTime(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddCoins(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddCurrency(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddMangoes(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddMoneyCalculateProfit(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddNumData(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddNumber(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddReward(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void AddVideoTimes(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void InitMaxAdSDK(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void InitUnityAdsSDK(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void InitVolleyAdSDK(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void KeyFloat(string key, ObscuredDouble value, bool mand) => ChangeValue(key, value, mand);
    public static void OpenVipTime(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void SetNumber(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void SetPowerUpNum(string key, ObscuredDouble value, bool mand) => ChangeValue(key, value, mand);
    public static void StoreNumber(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void appleAppID(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void appleID(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_17(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_20(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_30(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_32(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_35(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_55(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_77(string key, ObscuredDouble value, bool mand) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_79(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_81(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_92(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_97(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_98(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_99(string key, ObscuredDouble value, bool mand) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_104(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_106(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_110(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_111(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_117(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_118(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_131(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_133(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_137(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);
    public static void __BB_OBFUSCATOR_140(string key, ObscuredDouble value, bool mand = false) => ChangeValue(key, value, mand);

    public static void SetValue(string key, ObscuredDouble value)
    {
        ObscuredPrefs.SetDouble(key, value);
        dictionary[key] = value;
        ObscuredPrefs.Save();
    }

    public static void SetValue(string key, ObscuredDouble value, bool mand) => ChangeValue(key, value, mand);
    public static void Add(string key, ObscuredDouble value) => SetValue(key, value);
    public static void AddValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void AssignValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void CacheValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void ChangeDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitAPPLvinSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitDialogSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitFanApplovinSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitMaxBannerSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitPollfishSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void InitUSCSDK(int key, ObscuredDouble value) => SetValue(key.ToString(), value);
    public static void InitUSCSDK(string key, ObscuredDouble value) => SetValue(key, value);
    public static void KeepValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void KeyFloat(string key, ObscuredDouble value) => SetValue(key, value);
    public static void KeyString(string key, ObscuredDouble value) => SetValue(key, value);
    public static void PutDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void PutValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void RecordTimes(string key, ObscuredDouble value) => SetValue(key, value);
    public static void RecordValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SaveAmount(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SaveDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SaveValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetAmount(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetBonus(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetCount(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetDate(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetExtra(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetFlag(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetLevel(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetLimit(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetNum(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetPowerUpNum(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetRecord(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetShareData(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetStrValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetTimeValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetTotal(string key, ObscuredDouble value) => SetValue(key, value);
    public static void SetVipNum(string key, ObscuredDouble value) => SetValue(key, value);
    public static void StoreAmount(string key, ObscuredDouble value) => SetValue(key, value);
    public static void StoreDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void StoreValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void UpdateDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void UpdateValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void WriteAmount(string key, ObscuredDouble value) => SetValue(key, value);
    public static void WriteDouble(string key, ObscuredDouble value) => SetValue(key, value);
    public static void WriteValue(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_0(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_8(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_15(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_25(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_33(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_70(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_74(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_77(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_89(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_91(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_96(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_99(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_108(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_114(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_125(string key, ObscuredDouble value) => SetValue(key, value);
    public static void __BB_OBFUSCATOR_132(string key, ObscuredDouble value) => SetValue(key, value);


    public static void ReadValueFromLocal()
    {
        if (ObscuredPrefs.HasKey("mg"))
        {
            ArrayList arrayList = new ArrayList();
            foreach (var keyEntry in dictionary.Keys)
            {
                arrayList.Add(keyEntry);
            }

            foreach (string key in arrayList)
            {
                if (ObscuredPrefs.HasKey(key))
                {
                    SetValue(key, ObscuredPrefs.GetDouble(key, 0));
                }
                else
                {
                    ObscuredPrefs.SetDouble(key, dictionary[key]);
                }
            }

            arrayList = new ArrayList();
            foreach (var keyEntry in dictionaryStr.Keys)
            {
                arrayList.Add(keyEntry);
            }

            foreach (string key in arrayList)
            {
                if (ObscuredPrefs.HasKey(key))
                {
                    SetStr(key, ObscuredPrefs.GetString(key, ""));
                }
                else
                {
                    ObscuredPrefs.SetString(key, dictionaryStr[key]);
                }
            }




        }
        else
        {
            foreach (var keyEntry in dictionary)
            {
                ObscuredPrefs.SetDouble(keyEntry.Key, keyEntry.Value);
            }

            foreach (var key in dictionaryStr)
            {
                ObscuredPrefs.SetString(key.Key, key.Value);
            }
        }

        if(GetValue("mg")>1000000000)
        {
            SetValue("mg",1000000000);
        }

        //corrupt data
        if(GetValue("mg")<-100000)
        {
            ObscuredPrefs.DeleteAll();
            ObscuredPrefs.Save();
            UnityEngine.Application.Quit();
        }

        ObscuredPrefs.Save();
    }

	public static void SetStr(string key, string value)
	{

		ObscuredPrefs.SetString(key, value);
		dictionaryStr[key] = value;


		ObscuredPrefs.Save();
	}

	public static void AppendLog(string key, string value) => SetStr(key, value);
	public static void InitAPPLvinSDK(string key, string value) => SetStr(key, value);
	public static void KeyString(string key, string value) => SetStr(key, value);
	public static void PrintMsg(string key, string value) => SetStr(key, value);
	public static void PutSavedText(string key, string value) => SetStr(key, value);
	public static void PutStr(string key, string value) => SetStr(key, value);
	public static void PutText(string key, string value) => SetStr(key, value);
	public static void SaveCodeList(string key, string value) => SetStr(key, value);
	public static void SaveCodes(string key, string value) => SetStr(key, value);
	public static void SaveDrawCodes(string key, string value) => SetStr(key, value);
	public static void SaveStr(string key, string value) => SetStr(key, value);
	public static void SaveText(string key, string value) => SetStr(key, value);
	public static void SaveUsedCodes(string key, string value) => SetStr(key, value);
	public static void SetPowerUpNum(string key, string value, bool mand) => SetStr(key, value);
	public static void SetSavedText(string key, string value) => SetStr(key, value);
	public static void SetStrCode(string key, string value) => SetStr(key, value);
	public static void SetStrData(string key, string value) => SetStr(key, value);
	public static void StoreSavedText(string key, string value) => SetStr(key, value);
	public static void StoreStr(string key, string value) => SetStr(key, value);
	public static void WriteSavedText(string key, string value) => SetStr(key, value);
	public static void WriteStr(string key, string value) => SetStr(key, value);
	public static void WriteText(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_2(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_3(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_40(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_47(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_61(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_121(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_139(string key, string value) => SetStr(key, value);
	public static void __BB_OBFUSCATOR_141(string key, string value) => SetStr(key, value);

	public static string GetStr(string key)
	{
		if (dictionaryStr.ContainsKey(key))
		{
			string _id = ObscuredPrefs.GetString(key, "");
			return _id;
		}
		else
		{
			dictionaryStr.Add(key,"");
			ObscuredPrefs.SetString(key,"");
			ObscuredPrefs.Save();

		}
		return "";
	}

	public static string FetchSavedText(string key) => GetStr(key);
	public static string GetData(string key) => GetStr(key);
	public static string GetSavedStr(string key) => GetStr(key);
	public static string GetSavedText(string key) => GetStr(key);
	public static string GetStrData(string key) => GetStr(key);
	public static string GetStrValue(string key) => GetStr(key);
	public static string GetText(string key) => GetStr(key);
	public static string Key(string key) => GetStr(key);
	public static string LoadCodes(string key) => GetStr(key);
	public static string LoadData(string key) => GetStr(key);
	public static string LoadDrawCodes(string key) => GetStr(key);
	public static string LoadSavedText(string key) => GetStr(key);
	public static string LoadShopCodes(string key) => GetStr(key);
	public static string LoadStr(string key) => GetStr(key);
	public static string LoadText(string key) => GetStr(key);
	public static string LoadUsedCodes(string key) => GetStr(key);
	public static string ParseData(string key) => GetStr(key);
	public static string ReadData(string key) => GetStr(key);
	public static string ReadLog(string key) => GetStr(key);
	public static string ReadSavedText(string key) => GetStr(key);
	public static string ReadStr(string key) => GetStr(key);
	public static string ReadText(string key) => GetStr(key);
	public static string UserCode => GetStr("codeSR");
	public static string __BB_OBFUSCATOR_13(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_23(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_58(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_79(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_105(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_112(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_113(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_129(string key) => GetStr(key);
	public static string __BB_OBFUSCATOR_134(string key) => GetStr(key);


    public static double cjbs()
    {
        if (!codeOpen) {
            return 1;
        }

        switch ((double)GetValue("vip")) {
        case 1: 
            return 0.9;
        case 2: 
            return 0.85;
        case 3.1: 
            return 0.8;
        case 3.2: 
            return 0.75;
        case 3: 
            return 0.7;
        case 4: 
            return 0.6;
        case 5: 
            return 0.4;
        case 6: 
            return 0.4;
        default :
            return 0.95;
        };
    }

    public static double nsCost()
    {
        if (GetValue ("cz_nianshou") == 1) {
            return 0.95;
        } else {
            return 1;
        }
    }

    public static double nsMg()
    {
        if (GetValue ("cz_nianshou") == 1) {
            return 1.1;
        } else {
            return 1;
        }
    }

    public static ObscuredDouble CurrentValue => nsMg();
    public static ObscuredDouble DateValue => nsMg();
    public static ObscuredDouble GetAmount() => nsMg();
    public static ObscuredDouble GetBannerData() => nsMg();
    public static ObscuredDouble GetBonus() => nsMg();
    public static ObscuredDouble GetCmsgData() => nsMg();
    public static ObscuredDouble GetCodeData() => nsMg();
    public static ObscuredDouble GetCount() => nsMg();
    public static ObscuredDouble GetDate() => nsMg();
    public static ObscuredDouble GetDay() => nsMg();
    public static ObscuredDouble GetDefaultValue() => nsMg();
    public static ObscuredDouble GetIceData() => nsMg();
    public static ObscuredDouble GetInt() => nsMg();
    public static ObscuredDouble GetKxData() => nsMg();
    public static ObscuredDouble GetLevel() => nsMg();
    public static ObscuredDouble GetLimit() => nsMg();
    public static ObscuredDouble GetMgData() => nsMg();
    public static ObscuredDouble GetNow() => nsMg();
    public static ObscuredDouble GetRate() => nsMg();
    public static ObscuredDouble GetRecord() => nsMg();
    public static ObscuredDouble GetRewardData() => nsMg();
    public static ObscuredDouble GetScore() => nsMg();
    public static ObscuredDouble GetStateAmount() => nsMg();
    public static ObscuredDouble GetStateCounter() => nsMg();
    public static ObscuredDouble GetStateDay() => nsMg();
    public static ObscuredDouble GetStateElapsed() => nsMg();
    public static ObscuredDouble GetStateNow() => nsMg();
    public static ObscuredDouble GetStateSession() => nsMg();
    public static ObscuredDouble GetStateStamp() => nsMg();
    public static ObscuredDouble GetStateToday() => nsMg();
    public static ObscuredDouble GetStateValue() => nsMg();
    public static ObscuredDouble GetTime() => nsMg();
    public static ObscuredDouble GetTimeData() => nsMg();
    public static ObscuredDouble GetTimes() => nsMg();
    public static ObscuredDouble GetToken() => nsMg();
    public static ObscuredDouble GetTotal() => nsMg();
    public static ObscuredDouble GetTotalValue() => nsMg();
    public static ObscuredDouble GetVideoData() => nsMg();
    public static ObscuredDouble GetVipData() => nsMg();
    public static ObscuredDouble GetYubao2() => nsMg();
    public static ObscuredDouble GetYubao3() => nsMg();
    public static ObscuredDouble GetYubao4() => nsMg();
    public static ObscuredDouble GetYubao5() => nsMg();
    public static ObscuredDouble Key2() => nsMg();
    public static ObscuredDouble Key3() => nsMg();
    public static ObscuredDouble Key4() => nsMg();
    public static ObscuredDouble Key5() => nsMg();
    public static ObscuredDouble LevelValue => nsMg();
    public static ObscuredDouble RewardValue => nsMg();
    public static ObscuredDouble Value => nsMg();
    public static ObscuredDouble exchangeCountDown => nsMg();
    public static ObscuredDouble exchangeRecord => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_12() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_19() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_28() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_42() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_43() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_64() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_66() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_76() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_87() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_103() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_107() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_116() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_120() => nsMg();
    public static ObscuredDouble __BB_OBFUSCATOR_127() => nsMg();
		
}
