/*
 * Static helpers for a Unity game: network time and offline rewards, MD5 hashing, the app's
 * signing-certificate hash, and number parsing and display. SaveServerTime and GetOfflineReward
 * share state through GlobalData keys ("lastTime", "day", "newDay" and the three countdown
 * timers), where -1 marks a time that could not be fetched. They also share the IsLoadTime flag.
 * SaveServerTime records the current time only after GetOfflineReward has finished once, so the
 * offline gap is measured against the time saved in the previous session. The remaining methods
 * are independent utilities.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Networking;

public class ComFunc
{
    /// <summary>
    /// 单例模式
    /// 懒加载形式 第一次调用 属性的时候 才会加载实例
    /// </summary>
    private static volatile ComFunc instance;
    /// <summary>
    /// Lock object for the double-checked creation in Instance.
    /// </summary>
    static object Locker = new object();
    
    /// <summary>
    /// 利用单例属性 得到其对象 如果没有 会创建一个
    /// </summary>
    public static ComFunc Instance
    {
        get
        {
            if (instance == null)
            {
                // The lock serialises first-time creation, and the second null check inside it
                // stops two threads that both passed the outer check from each creating an
                // instance.
                lock (Locker)
                {
                    if (instance == null)
                    {
                        instance = new ComFunc();
                    }                
                }
            }

            return instance;
        }
    }

    private ComFunc()
    {
    }

    #region 获取网络时间
    /// <summary>
    /// Stays false until GetOfflineReward completes once; until then SaveServerTime leaves
    /// "lastTime" untouched so the previous session's value survives for the offline calculation.
    /// </summary>
    private static bool IsLoadTime = false;
    /// <summary>
    /// Coroutine that reads the server time from the Date header of a HEAD request, saves it as
    /// seconds in "lastTime", and raises "newDay" when the calendar day changes; without network,
    /// or on a failed request, it stores -1 instead.
    /// </summary>
    public static IEnumerator SaveServerTime()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            GlobalData.SetValue("lastTime", -1);
            yield break;
        }

        // 从百度获取，国内的厂商都是国服，服务器国内访问要快很多
        using UnityWebRequest webRequest = UnityWebRequest.Head("https://www.baidu.com");
        yield return webRequest.SendWebRequest();
        if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
        {
            GlobalData.SetValue("lastTime", -1);
        }
        else
        {
            if (IsLoadTime)
            {
                GMTStrParse(webRequest.GetResponseHeader("date"), out var now);
                // The header is in GMT; adding 8 hours gives UTC+8 wall-clock time, so day changes
                // are judged by that day.
                now = now.AddHours(8);
                // TotalSeconds of the ticks is seconds since 0001-01-01, giving a single
                // comparable number for later subtraction.
                TimeSpan span = new TimeSpan(now.Ticks);
                GlobalData.SetValue("lastTime", span.TotalSeconds);
            
                double day = GlobalData.GetValue("day");
                // A stored day of -1 is treated as not yet recorded, so the first run only stores
                // the day.
                if (day == -1)
                {
                    GlobalData.SetValue("day", now.Day);
                }
                else if (day != now.Day)
                {
                    // A changed day updates the stored day and sets "newDay" to 1.
                    GlobalData.SetValue("day", now.Day);
                    GlobalData.SetValue("newDay", 1);
                }
            }
        }
    }
    /// <summary>
    /// Parses RFC1123 ("r") text with en-US culture; on failure t is default(DateTime) and false is
    /// returned.
    /// </summary>
    public static bool GMTStrParse(string value, out DateTime t)
    {
        CultureInfo info = new CultureInfo("en-US");
        return DateTime.TryParseExact(value, "r", info, DateTimeStyles.None, out t);
    }
    #endregion
    #region 获取离线收益
    public static IEnumerator GetOfflineReward()
    {
        using UnityWebRequest webRequest = UnityWebRequest.Head("https://www.baidu.com");
        yield return webRequest.SendWebRequest();
        if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
        {
            MessageBoxV2.AddMessage("当前网络异常，无法获取离线收益");
        }
        else
        {
            GMTStrParse(webRequest.GetResponseHeader("date"), out var now);
            now = now.AddHours(8);
            // A past value of 0 or -1 means there is no usable previous time, so no countdown or
            // reward is applied.
            double past = GlobalData.GetValue("lastTime");
            if (past != -1 && past != 0)
            {
                TimeSpan span = new TimeSpan(now.Ticks);
                #region 离线减时间
                // Example: past 1000, now 1300 gives 300 seconds offline; a videoTime of 200
                // becomes -100 and is stored as 0.
                double timeDiff = span.TotalSeconds - past;
                double videoTime = GlobalData.GetValue("videoTime") - timeDiff;
                double cloudtime = GlobalData.GetValue("cloudTime") - timeDiff;
                double rewardTime = GlobalData.GetValue("rewardTime") - timeDiff;
                GlobalData.SetValue("videoTime", videoTime > 0 ? videoTime : 0);
                GlobalData.SetValue("cloudTime", cloudtime > 0 ? cloudtime : 0);
                GlobalData.SetValue("rewardTime", rewardTime > 0 ? rewardTime : 0);
                #endregion
                // Gaps of 60 seconds or less grant no reward, though the timers above were still
                // reduced.
                if (timeDiff > 60)
                {
                    int rate = 1;
                    // Reads the already reduced rewardTime, so doubling applies only if the bonus
                    // period outlasted the time away.
                    if (GlobalData.GetValue("rewardTime") > 0)
                    {
                        rate = 2;
                    }
                    // Asks the web page to grant the reward for timeDiff*rate seconds; a
                    // resultCode of "0" is taken as success.
                    GlobalData.nowWebView.EvaluateJavaScript("window.OfflineReward({value:10,time:" + (timeDiff * rate) + "});", (payload) => {
                        if (payload.resultCode.Equals("0"))
                        {
                            MessageBoxV2.AddMessage("离线收益时间： " + timeDiff + " 秒"); ;
                            if (rate == 2)
                            {
                                MessageBoxV2.AddMessage("享受双倍收益时间");
                            }
                        }
                        else
                        {
                            MessageBoxV2.AddMessage("离线收益bug性质的异常，烦请加群直接反馈至作者我这里帮你处理，感谢了。");
                        }
                    });
                }
            }
            else if (past == -1)
            {
                MessageBoxV2.AddMessage("上次退出游戏时网络异常，无法获取离线相关处理");
            }
        }
        // Set after either branch, including network errors, so later SaveServerTime calls start
        // writing "lastTime".
        IsLoadTime = true;
    }
    #endregion
    //拿到关键md5结果
    private static string GetMD5Hash(byte[] input)
    {
        MD5 md5Hasher = new MD5CryptoServiceProvider();
        try
        {
            byte[] data = md5Hasher.ComputeHash(input);
            StringBuilder sBuilder = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so a 16-byte MD5 becomes a
                // 32-character string.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        catch (Exception e)
        {
            // The new exception carries only the original message, not the original exception.
            throw new Exception("GetMD5Hash() fail,error:" + e.Message);
        }
    }

    //拿到关键md5结果(file 用的)
    public static string GetMD5HashFromFile(string fileName)
    {
        try
        {
            // FileMode.Open throws if the file does not exist, and the catch below rewraps that
            // error.
            FileStream inputFile = new FileStream(fileName, FileMode.Open);
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            byte[] md5Hash = md5Hasher.ComputeHash(inputFile);
            inputFile.Close();
            StringBuilder sb = new StringBuilder();
            for (var i = 0; i < md5Hash.Length; i++)
            {
                sb.Append(md5Hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception e)
        {
            throw new Exception("GetMD5HashFromFile() fail,error:" + e.Message);
        }
    }
    
    #region 转结果
    
    /// <summary>
    /// 接口识别 签名结果
    /// </summary>
    /// <returns></returns>
    public static string GSH()
    {
        // Goes through the Android bridge to the current activity's PackageManager, requests
        // package info with the GET_SIGNATURES flag, and hashes the first signature; returns null
        // when none is present.
        AndroidJavaObject java = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass pm = new AndroidJavaClass("android.content.pm.PackageManager");
        String packageName = java.Call<string>("getPackageName");
        int GET_SINGINFO = pm.GetStatic<int>("GET_SIGNATURES");
        AndroidJavaObject packageInfo = java.Call<AndroidJavaObject>("getPackageManager").Call<AndroidJavaObject>("getPackageInfo",packageName, GET_SINGINFO);
        AndroidJavaObject[] signatures = packageInfo.Get<AndroidJavaObject[]>("signatures");
        if (signatures != null && signatures.Length > 0)
        {
            return GetMD5Hash(signatures[0].Call<byte[]>("toByteArray"));
        }
        else
        {
            return null;
        }
    }
    
    /// <summary>
    ///INT防止溢出GetNumberInt
    /// </summary>
    /// <param name="v"></param>
    /// <returns></returns>
    public static int GetNumberInt(string v)
    {
        int res = 0;
        if (v != null && v != string.Empty)
        {
            // Strips every character except digits and '.', so "1,234" becomes "1234".
            v = System.Text.RegularExpressions.Regex.Replace(v,"[^\\d.\\d]","");
            // 设计模式锁死 int溢出，中文，特殊符号，转出来为0
            //@return ：true代表符合数字格式，false反之
            if (System.Text.RegularExpressions.Regex.IsMatch(v,@"^[+-]?\d*[.]?\d*$"))
            {
                // TryParse leaves res at 0 for decimals such as "3.5", for an empty string, or for
                // values beyond Int32 range.
                Int32.TryParse(v, out res);
            }
        }
        return res;
    }
    
    //字符串转码
    public static string StringEncoding(string value)
    {
        char[] chars = value.ToCharArray();
        string result = "";
        for (int i = 0; i < chars.Length; i++)
        {
            // Shifts each character up by its index: "abc" becomes "ace"; StringDecoding subtracts
            // the same offsets to reverse it.
            chars[i] = Convert.ToChar(chars[i] + i);
            result += chars[i].ToString();
        }
        return result;
    }

    public static string StringDecoding(string value)
    {
        char[] chars = value.ToCharArray();
        string result = "";
        for (int i = 0; i < chars.Length; i++)
        {
            // Convert.ToChar throws OverflowException if a character minus its index falls below
            // zero.
            chars[i] = Convert.ToChar(chars[i] - i);
            result += chars[i].ToString();
        }
        return result;
    }
    #endregion
    
    #region 质数验证
    /// <summary>
    /// 大于等于5的质数一定是6n+1或6n+5的形式
    /// </summary>
    /// <param name="n"></param>
    /// <returns></returns>
    public static bool IsPrime(long n)
    {
        if (n < 2)
        {
            return false;
        }
        if (n == 2 || n == 3)
        {
            return true;
        }
        // Apart from 2 and 3, every prime leaves remainder 1 or 5 modulo 6, so everything else is
        // rejected here.
        if (n % 6 != 1 && n % 6 != 5)
        {
            return false;
        }
        var e1 = (int)Math.Sqrt(n);
        // Tests divisors 6k-1 and 6k+1 up to the square root: for 25, i=5 divides it, so it
        // returns false.
        for (int i = 5; i <= e1; i += 6)
        {
            if (n % i == 0 || n % (i + 2) == 0)
            {
                return false;
            }
        }
        return true;
    }
    #endregion
    
    /// <summary>
    /// 显示框框
    /// </summary>
    /// <param name="configNameIS_ON">框框名字</param>
    public static GameObject DialogShow(string configNameIS_ON)
    {
        // Loads the prefab from Resources/Dialog/ and instantiates it under the object named
        // "Canvas".
        GameObject prefab =  Resources.Load<GameObject>("Dialog/" + configNameIS_ON);
        GameObject canvas= GameObject.Find("Canvas");
        var obj = UnityEngine.Object.Instantiate(prefab,canvas.transform);
        return obj;
    }
    
    #region 数字显示
    
    /// <summary>
    /// 显示拓展INT -- ChangeUnit,DecompositionNumber
    /// </summary>
    /// <param name="nums">数据</param>
    /// <param name="Huge">判断是否科学计数法 13位数以上才启用</param>
    /// <returns>string</returns>
    public static string ChangeUnit(string nums,bool Huge = false)
    {
        string HugeNum = "";
        int NumsLen = nums.Length;
        //小于4位直接返回
        if (NumsLen <= 0x3) { return nums; }
        //科学计数法开启
        if (Huge && NumsLen > 12)
        {
            // Builds the mantissa from the first six digits, truncated rather than rounded:
            // "1234567890123" gives "1.23456e+12".
            HugeNum = HugeNum + nums[0] + ".";
            for (int i = 1; i < 6; i++) { HugeNum += nums[i]; }
            HugeNum += "e+" + (NumsLen - 1);
            return HugeNum;
        }
        string result = "";
        // Walks from the last digit leftward, adding a comma before every third digit from the
        // right except at the start: "1234567" gives "1,234,567".
        for (int i = NumsLen-0x1; i >= 0x0; i--)
        {
            result = nums[i] + result;
            if ((NumsLen-0x1-i) % 0x3 == 2 && i != 0) { result = "," + result; }
        }
        return result;
    }

    /// <summary>
    /// 随机正整数，数字越大概率越高
    /// </summary>
    /// <param name="num">随机数</param>
    /// <returns>float</returns>
    public static float RandomNum(float num)
    {
        // total is 1+2+…+num; for num 4 it is 10, and value i is chosen with chance i/10, so 4
        // wins 40% of the time.
        var total = num + num * (num - 1)/2;
        var roll = UnityEngine.Random.Range(0, total);
        float sum = 0;
        for (int i = 1; i <= num; i++)
        {
            sum+=i;
            if (roll<sum)
            {
                return i;
            }
        }
        // Reached when roll equals total, since Unity's float Range can return its upper bound, or
        // when num is not a whole number.
        return num;
    }
    #endregion
}
