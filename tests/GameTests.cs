/*
 * Runs the whole game through the harness and checks its main-screen behavior: start-up values and
 * the shop filled from the page, countdowns and the daily reset, the video button and its limits,
 * shop purchases, toasts, view toggles, the web view, dialogs and the speed-hack reaction. Every
 * test starts a fresh game with Setup.StartGame and acts through game.Click, game.Wait and direct
 * GlobalData writes. Value is a shorthand for reading a GlobalData number.
 */
using System.Linq;
using AnyThinkAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static double Value(string key) => GlobalData.GetValue(key);

    [Fact]
    public void StartReadsValuesFillsTheShopFromThePageAndCountsDown()
    {
        var game = Setup.StartGame();
        Assert.Equal("100 芒果", game.Find("item1").transform.Find("Name").GetComponent<Text>().text);
        Assert.Equal("高级宝箱 x1", game.Find("item6").transform.Find("Desc").GetComponent<Text>().text);
        Assert.False(game.Find("shopItemM").activeSelf);
        Assert.Equal(5, Value("videoNum"));
        Assert.Equal("YOUR_APP_ID", ATSDKAPI.appId);

        // Timers fall about one per second; after 3 s of frames, 10 lands between 6 and 8 to allow
        // for frame timing, and cloudTime drops by a similar amount.
        GlobalData.SetValue("videoTime", 10);
        GlobalData.SetValue("rewardTime", 10);
        var cloud = Value("cloudTime");
        game.Wait(3);
        Assert.InRange(Value("videoTime"), 6, 8);
        Assert.InRange(Value("rewardTime"), 6, 8);
        Assert.InRange(cloud - Value("cloudTime"), 2, 4);

        // Within 1.5 s the game acts on the three flags, clears them to 0, and refills the
        // counters to 5, 1 and 200000.
        foreach (var key in new[] { "videoNum", "share", "timesCJAMax" }) GlobalData.SetValue(key, 0);
        GlobalData.SetValue("cloudSave", 1);
        GlobalData.SetValue("cloudRead", 1);
        GlobalData.SetValue("newDay", 1);
        game.Wait(1.5f);
        Assert.Equal(new double[] { 5, 1, 200000, 0, 0, 0 }, new[] { "videoNum", "share", "timesCJAMax", "cloudSave", "cloudRead", "newDay" }.Select(Value));
    }

    [Fact]
    public void VideoButtonCompensatesPlaysRewardsAndCoolsDown()
    {
        var game = Setup.StartGame();
        // Clearing the ready placements makes the first purchase take the compensation path
        // instead of playing an ad.
        ATRewardedVideo.Instance.readyPlacements.Clear();
        game.Click("Main", "OnBtnBuy1", "item0");
        game.Wait(1.5f);
        Assert.Contains("当前无法观看广告,但是网络正常\n给予芒果奖励补偿", game.Toasts);
        // Compensation gives 10 mangoes, uses one of the 5 daily videos, disables the button, and
        // loads an ad for the next time.
        Assert.Equal(10, Value("mg"));
        Assert.Equal(4, Value("videoNum"));
        Assert.False(game.Find("VideoBtn").GetComponent<Button>().interactable);
        Assert.True(ATRewardedVideo.Instance.hasAdReady(game.Main.placementId));

        // A click during the cooldown is ignored, so videoNum stays at 4.
        game.Click("VideoBtn");
        Assert.Equal(4, Value("videoNum"));
        GlobalData.SetValue("videoTime", 0);
        game.Frame();
        game.Click("VideoBtn");
        game.Wait(0.5f);
        // A played ad pays 11 more on top of the 10, sets the cooldown to about 120 s, and loads
        // another ad.
        Assert.Equal(10 + 11, Value("mg"));
        Assert.Equal(2, Value("videoTimes"));
        Assert.Equal(1, Value("videoSum"));
        Assert.InRange(Value("videoTime"), 119, 120);
        Assert.True(ATRewardedVideo.Instance.hasAdReady(game.Main.placementId));

        // With no daily videos left, the purchase only shows the limit toast.
        GlobalData.SetValue("videoNum", 0);
        game.Click("Main", "OnBtnBuy1", "item0");
        game.Wait(0.2f);
        Assert.Equal("达到今天广告观看上限了", game.Toasts.Last());

        GlobalData.SetValue("videoNum", 1);
        // At vip 3 the video reward is box+20, and the last daily video is used.
        GlobalData.SetValue("vip", 3);
        game.Click("Main", "OnBtnBuy1", "item0");
        game.Wait(0.2f);
        Assert.Contains("获得 box+20", game.Toasts);
        Assert.Equal(0, Value("videoNum"));
    }

    [Fact]
    public void ShopPurchasesStopAtTheMinimumCostOrTheSignatureCheck()
    {
        var game = Setup.StartGame();
        GlobalData.SetValue("mg", 100000);
        // One item4 creates no AndroidJavaObject; ten of them get as far as creating one, which
        // fails off device. Neither these nor 100 of item1 change the mangoes or raise a reward
        // toast.
        game.Click("Main", "OnBtnBuy1", "item4");
        Assert.False(Setup.Logged("AndroidJavaObject"));
        game.Click("Main", "OnBtnBuy10", "item4");
        Assert.True(Setup.Logged("AndroidJavaObject com.unity3d.player.UnityPlayer: no Android device"));
        game.Click("Main", "OnBtnBuy100", "item1");
        game.Wait(0.5f);
        Assert.Equal(100000, Value("mg"));
        Assert.DoesNotContain(game.Toasts, t => t.StartsWith("获得"));
    }

    [Fact]
    public void ToastShowsUnderTheMessageBoxAndGoesAfterItsDuration()
    {
        var game = Setup.StartGame();
        var box = game.Canvas.transform.Find("MessageBox");
        var before = box.childCount;
        MessageBoxV2.AddMessage("hello", 1f);
        game.Frame();
        Assert.Equal(before + 1, box.childCount);
        // The message text sits two levels below the new child of MessageBox.
        Assert.Equal("hello", box.GetChild(before).GetChild(0).GetChild(0).GetComponent<Text>().text);
        // A 1 s toast is gone within 2 s, which brings the child count back.
        game.Wait(2f);
        Assert.Equal(before, box.childCount);
    }

    [Fact]
    public void ViewTogglesPlaceTheWebViewAndThePageCanHideIt()
    {
        var game = Setup.StartGame();
        // Toggle2 first gives isLHScreen 1 and 15 fps, and a second click returns to 60 fps.
        game.Click("Toggle1");
        game.Click("Toggle2");
        Assert.Equal(1, Value("isLHScreen"));
        Assert.Equal(15, Application.targetFrameRate);
        game.Click("Toggle2");
        Assert.Equal(60, Application.targetFrameRate);

        // OnOpenUrl puts the web view at y 120 and shows it; within 1.5 s the main view replaces
        // the login view.
        game.Main.OnOpenUrl();
        Assert.Equal(120, game.WebView.Frame.y);
        Assert.True(game.WebView.isVisible);
        game.Wait(1.5f);
        Assert.True(game.Find("MainView").activeSelf);
        Assert.False(game.Find("LoginView").activeSelf);

        game.WebView.EvaluateJavaScript("window.HideView()");
        game.Wait(0.2f);
        Assert.False(game.WebView.isVisible);

        game.WebView.Show();
        // Close reports false and still hides the view, logging the switch back to the login
        // screen.
        Assert.False(game.WebView.Close());
        Assert.False(game.WebView.isVisible);
        Assert.EndsWith("【切换到登录界面，你可以重新进入游戏】", game.Find("DebugLog").GetComponent<Text>().text);
    }

    [Fact]
    public void ExplainDialogDelayButtonExcelAndSpeedHack()
    {
        var game = Setup.StartGame();
        Assert.Equal(GlobalData.gameExplain, game.Find("ExplainText").GetComponent<Text>().text);
        game.Find("UserID").GetComponent<Text>().text = "ID: 123";
        // The copy button copies the UserID label as it reads at the time of the click.
        game.Click("GameExplain", "OnBtnUniClipboard");
        Assert.Equal("ID: 123", UniClipboard.GetText());
        Assert.True(Setup.Logged("[EasyExcel] 1 tables loaded."));

        var dialog = ComFunc.DialogShow("CommonDialog");
        game.Wait(0.6f);
        Assert.Equal(1f, dialog.transform.Find("UI").localScale.x);
        // Hovering "over" and then holding mouse button 0 closes the dialog; Assert.False relies
        // on Unity's bool conversion for a destroyed object.
        game.Click("over", "OnPointerEnter");
        Input.pressedButtons.Add(0);
        game.Wait(0.6f);
        Input.pressedButtons.Clear();
        Assert.False(dialog);

        var button = game.Find("DelayButton").GetComponent<Button>();
        // The delay button disables itself when clicked and is enabled again within 1.2 s.
        game.Click("DelayButton");
        Assert.False(button.enabled);
        game.Wait(1.2f);
        Assert.True(button.enabled);

        game.Click("Main", "SpeedHackDetector");
        // Detection sets Quit right away, and the toast appears on the next frame.
        Assert.True(game.Quit);
        game.Frame();
        Assert.Equal("检测到使用了加速器!!", game.Toasts.Last());
    }
}
