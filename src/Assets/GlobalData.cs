/*
 * Keeps app-wide state in static fields and keeps two key/value stores, one for numbers
 * (`dictionary`) and one for strings (`dictionaryStr`), mirrored to ObscuredPrefs. Reads go
 * through GetValue/GetStr, which return the persisted prefs value and register unknown keys.
 * SetValue, ChangeValue and SetStr write both prefs and dictionary, then save. ReadValueFromLocal
 * reconciles the two stores: it loads an existing save or seeds prefs from the dictionary
 * defaults, so that later reads see those defaults instead of 0. The derived multipliers and
 * limits depend on the stored "vip", "shareTimes" and "cz_nianshou" values.
 */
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

    /// <summary>
    /// Declared volatile so that a thread reading the field outside the lock sees a fully
    /// constructed object.
    /// </summary>
    private static volatile GlobalData instance;
    private static object syncRoot = new object();

    private GlobalData()
    {
    }

    public static GlobalData Instance
    {
        get
        {
            // The first check skips the lock once the instance exists, and the second check inside
            // the lock stops two racing threads from both constructing it.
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
	public static int mainPageIndex = 0;//Main加载的页面

	public static int fhtime =0;
	public static bool isPause = false;
	public static bool isShow = false;
	public static bool isShowAd = false;
	public static bool shareJiluID = false;

	/// <summary>
	/// cjm is the base daily limit in mgDayMax and cje is the rate in mgRate, each used only when
	/// "vip" matches no listed tier.
	/// </summary>
	public static ObscuredDouble cjw = 50;
	public static ObscuredDouble cjm =100;
	public static ObscuredDouble cje = 5;

	public static string zbIp = "http://127.0.0.1:3000";
	public static string url = "http://203.0.113.1:3000";
	/// <summary>
	/// Built on every read, so it follows any later change to url.
	/// </summary>
	public static string loginDataUrl => url + "/loginData";
	public static bool loadLocalUrl = false;//调试：加载本地地址
	public static ObscuredString appIdTT = "YOUR_TAPTAP_APP_ID";//taptap
	public static ObscuredString channelGP = "";//GooglePlay
    public static ObscuredString channelTG = "";//TapTap
    public static ObscuredString channelHW = "";//华为
    public static ObscuredString channelBC = "";//bilibili
    public static ObscuredDouble videoNumShow = 5;//
    public static ObscuredDouble videoNumIcon = 5;//

    public static UniWebView nowWebView;

    //视频
    public static ObscuredDouble videoNumDay = 5;//每天视频次数
    public static ObscuredDouble videoTimesMax = 100;//视频叠加次数上限
    public static ObscuredDouble videoMgBase = 10;//视频基础芒果
    public static bool videoReward = false;//视频奖励
    public static bool videoClosed = false;//视频关闭
    public static bool shareReward = false;//分享奖励
    public static bool doubleTimeReward = false;//双倍时间奖励

    //游戏说明
    public static string gameExplain = "观看视频获得芒果，芒果可在游戏里兑换道具。";
    public static string qqTitle = "玩家交流群";
    public static string qqText = "欢迎加入玩家交流群";

    /// <summary>
    /// These are defaults only: GetValue reads ObscuredPrefs, not these entries, so a default such
    /// as videoNum 5 takes effect only once ReadValueFromLocal has seeded it into prefs.
    /// </summary>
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
    public static Dictionary<string,string> dictionaryStr = new Dictionary<string, string>
    {
        {"codeSR",""},
        {"taptap",""},
        {"cloudDev",""},
        {"cloudVersion",""},
    };

    public static bool codeOpen = false;

    /*广告开关*/
    public static bool AdOpen =false;//総开关
    public static bool signOpen = false;//每日签到开关


    public static int iLong = 200000;

    /// <summary>
    /// Every listed vip tier gives 1, and any other value, including the default 0, gives cje. The
    /// double switch matches only exactly equal values, so 3.1 and 3.2 are separate tiers from 3.
    /// </summary>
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

    /// <summary>
    /// Tier base plus 75 per share, for example vip 2 with shareTimes 10 gives 5000 + 750 = 5750.
    /// An unlisted vip gives cjm + 5 per share, so 100 + 50 = 150. ChangeValue caps shareTimes at
    /// 300.
    /// </summary>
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

    /// <summary>
    /// For a known key, this returns the prefs value, or 0 when prefs lack it. An unknown key is
    /// registered with -1 in both stores and returns -1, and later calls then read that stored -1.
    /// </summary>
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

    /// <summary>
    /// Adds value to the amount held in prefs, not in the dictionary. With mand set, a non-negative
    /// "mg" value is first scaled. For example, 10 becomes 10 × 3 × 1.1 = 33 when codeOpen is true
    /// and cz_nianshou is 1, or 11 when codeOpen is false. Negative amounts are never scaled.
    /// </summary>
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

        // The cap applies after the addition, so a total of 290 plus 20 stores 300.
        if (key.Equals("shareTimes") && value > 300)
        {
			value = 300;

        }

        ObscuredPrefs.SetDouble(key, value);
        // The indexer adds a key that is not yet present, so this also registers new keys.
        dictionary[key] = value;
        ObscuredPrefs.Save();
    }

    public static void SetValue(string key, ObscuredDouble value)
    {
        ObscuredPrefs.SetDouble(key, value);
        dictionary[key] = value;
        ObscuredPrefs.Save();
    }


    /// <summary>
    /// Presence of "mg" in prefs is taken as the sign of an earlier save.
    /// </summary>
    public static void ReadValueFromLocal()
    {
        if (ObscuredPrefs.HasKey("mg"))
        {
            // The keys are copied into a list first because SetValue writes back into the
            // dictionary, and the loop must not enumerate a collection it is changing.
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
                    // A key added to the defaults after the save was made gets its default written
                    // to prefs.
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
            // With no earlier save, every default is written to prefs, and the dictionaries keep
            // their initial values.
            foreach (var keyEntry in dictionary)
            {
                ObscuredPrefs.SetDouble(keyEntry.Key, keyEntry.Value);
            }

            foreach (var key in dictionaryStr)
            {
                ObscuredPrefs.SetString(key.Key, key.Value);
            }
        }

        // Clamps the stored total to at most one billion.
        if(GetValue("mg")>1000000000)
        {
            SetValue("mg",1000000000);
        }

        //corrupt data
        if(GetValue("mg")<-100000)
        {
            // Wipes every stored pref and quits the app, so the next launch takes the
            // fresh-install branch.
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

	/// <summary>
	/// Mirrors GetValue for strings: an unknown key is registered as an empty string in both
	/// stores, and the call returns an empty string.
	/// </summary>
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
	public static string UserCode => GetStr("codeSR");


    /// <summary>
    /// This is 1 whenever codeOpen is false. Otherwise it is a factor below 1 chosen by vip, for
    /// example 0.6 for vip 4 or 0.95 for an unlisted value.
    /// </summary>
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

    /// <summary>
    /// This is 0.95 only when cz_nianshou is exactly 1, and 1 for any other value, including the -1
    /// that an unregistered read returns.
    /// </summary>
    public static double nsCost()
    {
        if (GetValue ("cz_nianshou") == 1) {
            return 0.95;
        } else {
            return 1;
        }
    }

    /// <summary>
    /// ChangeValue applies this to positive "mg" gains made with mand set, so cz_nianshou equal to
    /// 1 adds 10%.
    /// </summary>
    public static double nsMg()
    {
        if (GetValue ("cz_nianshou") == 1) {
            return 1.1;
        } else {
            return 1;
        }
    }
		
}
