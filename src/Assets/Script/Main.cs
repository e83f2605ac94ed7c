/*
 * Runs the main screen of a Unity game whose gameplay page lives in a UniWebView, while native
 * code keeps the timers, the ad flow, the shop and the TapTap login. Start loads saved values and
 * the page, sets up ads and starts a one-second timer. On the page's second finished load,
 * GameInit builds the shop from JSON the page returns, then goes through TapTap login and the
 * anti-addiction kit, whose success callback shows the web view. Counters such as "mg",
 * "videoTime" and "videoNum" live in GlobalData: TimeFunc counts them down, Update shows them
 * every frame and handles reward flags set outside this class.
 */
using AnyThinkAds.Api;
using CodeStage.AntiCheat.Storage;
using ObreMex.SuperInvoke;
using Newtonsoft.Json;
using Plugins.AntiAddictionUIKit;
using System;
using System.Collections.Generic;
using System.Text;
using TapTap.Bootstrap;
using TapTap.Common;
using UnityEngine;
using UnityEngine.UI;

public class Main : MonoBehaviour
{
    [SerializeField]
    private UniWebView webView;
    [SerializeField]
    private Text debuglog;
    [SerializeField]
    private GameObject GameStart;
    [SerializeField]
    private GameObject AntiAddiction;
    [SerializeField]
    private GameObject shopItemM;
    [SerializeField]
    private GameObject MianView;
    [SerializeField]
    private GameObject LoginView;
    [SerializeField]
    private GameObject ProgressView;
    [SerializeField]
    private Text MG;
    [SerializeField]
    private Text VideoDescText;
    [SerializeField]
    private Button VideoBtn;
    [SerializeField]
    private GameObject WXLoginBtn;
    [SerializeField]
    private GameObject QQLoginBtn;
    [SerializeField]
    private Text rewardTime;
    [SerializeField]
    private SetUpControl setUp;
    /// <summary>
    /// Counts OnPageFinished events; game setup runs on the second one only, and later loads do
    /// nothing.
    /// </summary>
    private int pageFinishedCount;
    /// <summary>
    /// Parsed reply of window.ShopInit, keyed "num", "itemNdesc" and "itemNcost"; it stays null
    /// until the page answers, and OnBtnBuyChoose reads costs from it.
    /// </summary>
    private Dictionary<string, object> shopData;
    [HideInInspector]
    public bool rewardVideoAdLoading;
    /// <summary>
    /// Number of focus gains skipped before offline rewards are fetched on focus.
    /// </summary>
    private int focusCount;
    [HideInInspector]
    public string placementId = "YOUR_PLACEMENT_ID";
    /// <summary>
    /// Text held for MsgBoxTemp, which Invoke calls by name one second after it is set.
    /// </summary>
    private string messageText = "";

    private void Start()
    {
        // Saved prefs are wiped before ReadValueFromLocal below, so a local-URL run starts from
        // empty saved state.
        if (GlobalData.loadLocalUrl)
        {
            ObscuredPrefs.DeleteAll();
        }
        Test();
        ShowLoginBtn(false);
        Application.targetFrameRate = -1;
        WebViewInit();
        GlobalData.ReadValueFromLocal();
        Ad.InitAds();
        // From here TimeFunc runs once per second; in this class it is the only code that counts
        // the timers down.
        SuperInvoke.RunRepeat(1f, 1f, -1, new Action(TimeFunc));
    }

    private void Test()
    {
    }

    private void TimeFunc()
    {
        double videoTime = GlobalData.GetValue("videoTime");
        double cloudTime = GlobalData.GetValue("cloudTime");
        double rewardSeconds = GlobalData.GetValue("rewardTime");
        // Each timer drops by one second per tick only while it is positive, so a value of 120
        // reaches 0 after 120 ticks and Update then re-enables VideoBtn.
        if (cloudTime > 0.0)
        {
            GlobalData.SetValue("cloudTime", cloudTime - 1.0);
        }
        if (videoTime > 0.0)
        {
            GlobalData.SetValue("videoTime", videoTime - 1.0);
        }
        if (rewardSeconds > 0.0)
        {
            GlobalData.SetValue("rewardTime", rewardSeconds - 1.0);
        }
        StartCoroutine(ComFunc.SaveServerTime());
        // The flag is cleared on the first tick that sees it, so the daily reset below runs once
        // per flag.
        if (GlobalData.GetValue("newDay") == 1.0)
        {
            GlobalData.SetValue("newDay", 0.0);
            GlobalData.SetValue("cloudSave", 0.0);
            GlobalData.SetValue("cloudRead", 0.0);
            GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            GlobalData.SetValue("share", 1.0);
            Ad.loadVideo();
            StartCoroutine(setUp.VersionCheck());
            GlobalData.SetValue("timesCJAMax", 200000.0);
        }
    }

    private void ShowLoginBtn(bool show)
    {
        WXLoginBtn.SetActive(show);
        QQLoginBtn.SetActive(show);
    }

    private void GetVideoReward()
    {
        // The reward uses the count before it is raised, so each video's increase pays off on the
        // next one: videoTimes 4 with a base of 10 pays 14 and stores 5. At videoTimesMax the
        // count stops rising and the reward stays at max plus base.
        double num = GlobalData.GetValue("videoTimes");
        double num2 = num + GlobalData.videoMgBase;
        if (num < GlobalData.videoTimesMax)
        {
            GlobalData.SetValue("videoTimes", num + 1.0);
        }
        GlobalData.ChangeValue("mg", num2, true);
        messageText = "获得芒果奖励：" + num2.ToString() + "\n加倍效果不显示在这里";
        Invoke("MsgBoxTemp", 1f);
    }

    public class PaymentEntity
    {
        public int price;
        public string productId;
        public PaymentData data;
    }

    public class PaymentData
    {
        public int code;
        public List<int> values;
    }

    public void ShopInit()
    {
        // The page gets the current videoTimes and answers with a JSON object; items are built
        // only when resultCode is "0".
        webView.EvaluateJavaScript("window.ShopInit(" + GlobalData.GetValue("videoTimes").ToString() + ")", delegate (UniWebViewNativeResultPayload payload)
        {
            if (payload.resultCode.Equals("0"))
            {
                string data = payload.data;
                shopData = JsonConvert.DeserializeObject<Dictionary<string, object>>(data);
                int num = Convert.ToInt32(shopData["num"]);
                for (int i = 1; i <= num; i++)
                {
                    string text = shopData["item" + i.ToString() + "desc"].ToString();
                    double num2 = Convert.ToInt32(shopData["item" + i.ToString() + "cost"]);
                    // Shown price is the page cost times cjbs() times nsCost(), cut to an int:
                    // cost 100 with factors 1.5 and 0.8 shows 120.
                    num2 = (int)(GlobalData.cjbs() * num2 * GlobalData.nsCost());
                    GameObject gameObject = Instantiate(shopItemM, shopItemM.transform.parent.transform);
                    // The clone's name "itemN" is what the buy buttons turn back into the index
                    // for shopData, so the name and the key must match.
                    gameObject.name = "item" + i.ToString();
                    gameObject.transform.Find("Desc").gameObject.GetComponent<Text>().text = text;
                    gameObject.transform.Find("Name").gameObject.GetComponent<Text>().text = num2.ToString() + " 芒果";
                }
                // The template is hidden only after the loop has cloned it, so the clones keep
                // their active state.
                shopItemM.SetActive(false);
            }
        });
    }

    private void OnBtnBuyChoose(int itemIndex, int count)
    {
        // Index 0 is the video item; every other index is a shop item priced from shopData.
        if (itemIndex == 0)
        {
            if (GlobalData.GetValue("videoNum") > 0.0)
            {
                if (GlobalData.GetValue("vip") == 0.0)
                {
                    // With an ad ready, one daily video and a 120 s cooldown are spent here, but
                    // no reward is granted in this method.
                    if (ATRewardedVideo.Instance.hasAdReady(placementId))
                    {
                        Debug.Log("Developer show video....");
                        ATRewardedVideo.Instance.showAd(placementId);
                        GlobalData.ChangeValue("videoNum", -1.0, false);
                        GlobalData.SetValue("videoTime", 120.0);
                        return;
                    }
                    // Offline, only the cooldown is set and no daily video is used; online with no
                    // ad ready, the reward is paid straight away as compensation.
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
                        MessageBoxV2.AddMessage("当前无法观看广告,网络不正常", 3f);
                        GlobalData.SetValue("videoTime", 120.0);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("当前无法观看广告,但是网络正常\n给予芒果奖励补偿", 3f);
                        GetVideoReward();
                        GlobalData.ChangeValue("videoNum", -1.0, false);
                        GlobalData.SetValue("videoTime", 120.0);
                    }
                    if (GlobalData.GetValue("vip") == 0.0)
                    {
                        Ad.loadVideo();
                        return;
                    }
                }
                else
                {
                    // VIP players skip the ad: a 15 s cooldown, the daily count goes to 0 until
                    // the next daily reset, and the reward is paid at once.
                    GlobalData.SetValue("videoTime", 15.0);
                    GlobalData.SetValue("videoNum", 0.0);
                    int num = 0;
                    double value = GlobalData.GetValue("vip");
                    // Only VIP values 3.2, 3, 4, 5 and 6 map to a count for window.ShopItem6; any
                    // other value leaves 0 and the page is not called.
                    if (value == 3.2)
                    {
                        num = 10;
                    }
                    else if (value == 3.0)
                    {
                        num = 20;
                    }
                    else if (value == 4.0)
                    {
                        num = 30;
                    }
                    else if (value == 5.0)
                    {
                        num = 50;
                    }
                    else if (value == 6.0)
                    {
                        num = 100;
                    }
                    if (num > 0)
                    {
                        GlobalData.nowWebView.EvaluateJavaScript("window.ShopItem6(" + num.ToString() + ");", delegate (UniWebViewNativeResultPayload payload)
                        {
                            if (payload.resultCode.Equals("0"))
                            {
                                MessageBoxV2.AddMessage(payload.data, 3f);
                            }
                        });
                    }
                    GetVideoReward();
                    return;
                }
            }
            else
            {
                MessageBoxV2.AddMessage("达到今天广告观看上限了", 3f);
            }
        }
        else
        {
            int cost = Convert.ToInt32(shopData["item" + itemIndex.ToString() + "cost"]);
            // Unit cost is multiplied by count before the factors and truncation, so cost 50,
            // count 10 and factors of 1 charge 500; the total can differ from ten times the shown
            // unit price by rounding.
            cost *= count;
            cost = (int)(GlobalData.cjbs() * cost * GlobalData.nsCost());
            // Totals under 30 return without any message.
            if (cost < 30)
            {
                return;
            }
            // The purchase goes on only when ComFunc.GSH() returns this exact string; otherwise it
            // returns silently.
            if (ComFunc.GSH() != "188054a31e1e621d3fcfc3813fa80c5d")
            {
                return;
            }
            // Currency is checked here but taken only after the page confirms with resultCode "0";
            // the lambda captures the final cost.
            if (cost <= GlobalData.GetValue("mg"))
            {
                webView.EvaluateJavaScript("window.ShopItem" + itemIndex.ToString() + "(" + count.ToString() + ");", delegate (UniWebViewNativeResultPayload payload)
                {
                    if (payload.resultCode.Equals("0"))
                    {
                        string data = payload.data;
                        GlobalData.ChangeValue("mg", -cost, true);
                        MessageBoxV2.AddMessage(data, 3f);
                    }
                });
                return;
            }
            MessageBoxV2.AddMessage("芒果不足", 3f);
        }
    }

    private async void GameInit()
    {
        // The shop request is not awaited, so login below runs while the page prepares its reply.
        ShopInit();
        TDSUser currentUser = await TDSUser.GetCurrent();
        // A signed-in player goes straight to the anti-addiction check; otherwise the
        // AntiAddiction object is shown.
        if (currentUser != null)
        {
            AntiAddictionFunc(currentUser);
        }
        else
        {
            AntiAddiction.SetActive(true);
        }
        // These coroutines start after the user lookup whatever it returned.
        StartCoroutine(GameControl.VipCheck());
        StartCoroutine(ComFunc.GetOfflineReward());
    }

    public void MsgBoxTemp()
    {
        MessageBoxV2.AddMessage(messageText, 3f);
    }

    public void OnOpenUrl()
    {
        // With isLHScreen at 1, the view starts 120 px lower and is 120 px shorter: a 1080x2340
        // screen gives (0, 120, 1080, 2220).
        if (GlobalData.GetValue("isLHScreen") == 1.0)
        {
            webView.Frame = new Rect(0f, 120f, Screen.width, Screen.height - 120);
        }
        else
        {
            webView.Frame = new Rect(0f, 0f, Screen.width, Screen.height);
        }
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
        // The main view replaces the login view one second later, and only if it is not already
        // active.
        if (!MianView.activeInHierarchy)
        {
            SuperInvoke.Run(delegate
            {
                MianView.SetActive(true);
                LoginView.SetActive(false);
            }, 1f);
        }
    }

    private void HideWebView()
    {
        webView.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    private void WebViewInit()
    {
        // Stored globally so Update and the VIP branch of OnBtnBuyChoose can call scripts on this
        // same view.
        GlobalData.nowWebView = webView;
        MianView.SetActive(false);
        GameStart.SetActive(false);
        AntiAddiction.SetActive(false);
        debuglog.text = "【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】";
        if (GlobalData.loadLocalUrl)
        {
            string url = "http://192.168.8.103:8080";
            webView.Load(url, false, null);
        }
        else
        {
            // The page is read from StreamingAssets at the path picked by mainPageIndex, with text
            // zoom fixed at 100.
            string url2 = UniWebViewHelper.StreamingAssetURLForPath(GlobalData.jsArray[GlobalData.mainPageIndex].ToString());
            webView.SetTextZoom(100);
            webView.Load(url2, false, null);
        }
        // Load errors only add the code to the on-screen log; loading is not retried.
        webView.OnPageErrorReceived += delegate (UniWebView webView, int errorCode, string errorMessage)
        {
            debuglog.text += "errorCode:" + errorCode.ToString();
        };
        webView.OnPageFinished += delegate (UniWebView webView, int statusCode, string url)
        {
            pageFinishedCount++;
            // Equality rather than >= keeps GameInit from running again on later loads.
            if (pageFinishedCount == 2)
            {
                GameInit();
                ProgressView.SetActive(false);
            }
        };
        webView.OnMessageReceived += delegate (UniWebView webView, UniWebViewMessage message)
        {
            // A "hide" message from the page hides the view after a short delay instead of inside
            // the callback.
            if (message.Path.Equals("hide"))
            {
                Debug.Log("@@OnMessageReceived@@");
                SuperInvoke.Run(delegate
                {
                    HideWebView();
                }, 0.01f);
            }
        };
        webView.OnShouldClose += delegate (UniWebView webView)
        {
            Debug.Log("@@CloseWebView@@");
            debuglog.text += "【切换到登录界面，你可以重新进入游戏】";
            webView.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
            // Returning false keeps the view alive; it is only hidden, and OnOpenUrl can show it
            // again.
            return false;
        };
    }

    private void Update()
    {
        MG.text = GlobalData.GetValue("mg").ToString("F0");
        StringBuilder stringBuilder = new StringBuilder("");
        // The multiplier shown is nsMg(), tripled when codeOpen is set.
        double num = GlobalData.codeOpen ? (3.0 * GlobalData.nsMg()) : GlobalData.nsMg();
        string text = " * " + num.ToString();
        stringBuilder.Append("观看简短的视频，获得 ").Append(((double)GlobalData.GetValue("videoTimes") + (double)GlobalData.videoMgBase).ToString() + " 芒果").Append("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：" + GlobalData.GetValue("videoTimes").ToString() + "(" + GlobalData.videoTimesMax.ToString() + ")" + text + " \n今天剩余: " + GlobalData.GetValue("videoNum").ToString() + "    冷却：");
        // Seconds are added to a fixed midnight and formatted, so "mm:ss" wraps past an hour: 3700
        // s shows 01:40.
        DateTime dateTime = DateTime.Parse("11/11/2020 00:00:00");
        dateTime = dateTime.AddSeconds(GlobalData.GetValue("videoTime"));
        VideoDescText.GetComponent<Text>().text = stringBuilder.Append(dateTime.ToString("mm:ss")).ToString();
        DateTime dateTime2 = DateTime.Parse("11/11/2020 00:00:00");
        dateTime2 = dateTime2.AddSeconds(GlobalData.GetValue("rewardTime"));
        // "HH:mm:ss" wraps past 24 hours; the 72000 s buff shows 20:00:00.
        rewardTime.text = "双倍时间：" + dateTime2.ToString("HH:mm:ss");
        VideoBtn.interactable = (GlobalData.GetValue("videoTime") <= 0.0);
        // A finished video is handled once: share reward first, then double time, else the normal
        // reward; videoSum counts all three and the flag is then cleared.
        if (GlobalData.videoReward)
        {
            if (GlobalData.shareReward)
            {
                GlobalData.SetValue("share", 0.0);
                GlobalData.ChangeValue("shareTimes", 1.0, false);
                MessageBoxV2.AddMessage("每天的芒果收益总上限增加30", 3f);
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode6();", delegate (UniWebViewNativeResultPayload payload)
                {
                });
                GlobalData.shareReward = false;
            }
            else if (GlobalData.doubleTimeReward)
            {
                GlobalData.SetValue("rewardTime", 72000.0);
                MessageBoxV2.AddMessage("20小时离线双倍收益Buff", 3f);
                GlobalData.doubleTimeReward = false;
            }
            else
            {
                GetVideoReward();
            }
            GlobalData.ChangeValue("videoSum", 1.0, false);
            GlobalData.videoReward = false;
        }
        if (GlobalData.videoClosed)
        {
            // A non-VIP player gets a new ad loaded only while a daily video or the share reward
            // is still left.
            if (GlobalData.GetValue("vip") == 0.0)
            {
                if (GlobalData.GetValue("videoNum") > 0.0 || GlobalData.GetValue("share") == 1.0)
                {
                    Ad.loadVideo();
                }
            }
            GlobalData.videoClosed = false;
        }
    }

    private async void AntiAddictionFunc(TDSUser currentUser)
    {
        Debug.Log("---------防沉迷---------");
        string gameIdentifier = "YOUR_TAPTAP_CLIENT_ID";
        bool useTimeLimit = true;
        bool usePaymentLimit = false;
        bool showSwitchAccount = true;
        // The callback is registered before Startup so its result codes reach
        // OnAntiAddictionCallback.
        AntiAddictionUIKit.Init(gameIdentifier, useTimeLimit, usePaymentLimit, showSwitchAccount, new Action<AntiAddictionCallbackData>(OnAntiAddictionCallback), delegate (string exception)
        {
            Debug.Log("exception-AntiAddiction:" + exception.ToString());
        });
        bool isTapUser = true;
        string userId = currentUser.ObjectId;
        TapTap.Login.AccessToken accessToken = await TapTap.Login.TapLogin.GetAccessToken();
        // The TapTap access token goes to Startup as JSON from JsonUtility, together with the
        // user's ObjectId.
        string tapTapAccessToken = JsonUtility.ToJson(accessToken);
        AntiAddictionUIKit.Startup(isTapUser, userId, tapTapAccessToken);
    }

    private void OnAntiAddictionCallback(AntiAddictionCallbackData callbackData)
    {
        int code = callbackData.code;
        // 500 lets the player in and shows the web view; 9002 and 1001 bring back the
        // AntiAddiction object; other codes are ignored.
        switch (code)
        {
            case 500:
                AntiAddictionUIKit.EnterGame();
                Debug.Log("玩家登录后判断当前玩家可以进行游戏");
                OnOpenUrl();
                break;
            case 9002:
                Debug.Log("实名过程中点击了关闭实名窗");
                AntiAddiction.SetActive(true);
                break;
            case 1001:
                Debug.Log("点击切换账号按钮（v1.0.2 新增）");
                AntiAddiction.SetActive(true);
                break;
        }
    }

    public async void TapLogin()
    {
        try
        {
            // The object is hidden while login runs and shown again on a null user or on any
            // exception, so the player can retry.
            AntiAddiction.SetActive(false);
            await TDSUser.LoginWithTapTap();
            TDSUser currentUser = await TDSUser.GetCurrent();
            if (currentUser == null)
            {
                MessageBoxV2.AddMessage("账号登录失败，请重新登录", 3f);
                AntiAddiction.SetActive(true);
            }
            else
            {
                Debug.Log("已登录");
                AntiAddictionFunc(currentUser);
            }
        }
        catch (Exception ex)
        {
            TapException tapException = ex as TapException;
            if (tapException != null)
            {
                Debug.Log(string.Format("encounter exception:{0} message:{1}", tapException.code, tapException.message));
                // Only code 80002 gets a message; every failure still shows the object again.
                if (tapException.code == 80002)
                {
                    MessageBoxV2.AddMessage("账号登录失败，请重新登录", 3f);
                }
            }
            AntiAddiction.SetActive(true);
        }
    }

    public void SpeedHackDetector()
    {
        MessageBoxV2.AddMessage("检测到使用了加速器!!", 3f);
        Application.Quit();
    }

    private void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            // The first three focus gains only raise the count; from the fourth on, each gain
            // fetches the offline reward and saves server time, and the count stops rising.
            if (focusCount > 2)
            {
                StartCoroutine(ComFunc.GetOfflineReward());
                StartCoroutine(ComFunc.SaveServerTime());
                return;
            }
            focusCount++;
        }
    }

    public void OnBtnBuy1(GameObject itemObj)
    {
        // The index comes from the button object's name, which for shop items ShopInit sets to
        // "itemN"; the buttons differ only in the count of 1, 10 or 100.
        OnBtnBuyChoose(ComFunc.GetNumberInt(itemObj.name), 1);
    }

    public void OnBtnBuy10(GameObject itemObj)
    {
        OnBtnBuyChoose(ComFunc.GetNumberInt(itemObj.name), 10);
    }

    public void OnBtnBuy100(GameObject itemObj)
    {
        OnBtnBuyChoose(ComFunc.GetNumberInt(itemObj.name), 100);
    }
}
