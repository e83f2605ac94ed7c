/*
 * Checks the game's server-backed rules against the local test server: VIP payments, login data,
 * server time and the new-day reset, and offline rewards. Reach points the code's fixed addresses
 * elsewhere for the span of one action. StartWith seeds saved values and steps frames until a
 * condition holds. ServerSeconds turns a UTC time into the seconds values the game stores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ServerTests
{
    static double Value(string key) => GlobalData.GetValue(key);
    /// <summary>
    /// Seconds since year 1 of the UTC+8 time, computed as ticks divided by 10,000,000.
    /// </summary>
    static double ServerSeconds(DateTime utc) => new TimeSpan(utc.AddHours(8).Ticks).TotalSeconds;

    /// <summary>Sends the code's fixed addresses to another place, for the length of the action.</summary>
    static void Reach(string to, Action action)
    {
        // The finally restores the mapping to the test server even if the action throws, so later
        // tests still reach it.
        Environment.SetEnvironmentVariable("STUB_URL_MAP", GlobalData.url + "=" + to + ";https://www.baidu.com=" + to);
        try { action(); }
        finally { Environment.SetEnvironmentVariable("STUB_URL_MAP", GlobalData.url + "=" + Setup.Server.Url + ";https://www.baidu.com=" + Setup.Server.Url); }
    }

    /// <summary>Starts the game on values saved before, in short frames, until the condition holds.</summary>
    static Game StartWith(Dictionary<string, double> saved, Func<Game, bool> until)
    {
        Setup.FreshData();
        foreach (var v in saved) GlobalData.SetValue(v.Key, v.Value);
        // mg is forced to 0 whatever the seed holds.
        GlobalData.SetValue("mg", 0);
        var game = Game.Build();
        // Up to 3000 steps of 2 ms game time, each with a 1 ms sleep, giving the server replies
        // time to arrive.
        for (int i = 0; i < 3000 && !until(game); i++)
        {
            game.Frame(0.002f);
            System.Threading.Thread.Sleep(1);
        }
        Assert.True(until(game));
        return game;
    }

    [Fact]
    public void VipCheckStaysUnpaidUntilAPaymentIsRecordedAndIgnoresAnError()
    {
        var game = Setup.StartGame();
        Assert.True(game.WaitUntil(() => Setup.Logged("\"total_amount\":0")));
        Assert.Equal(0, Value("vip"));

        // The server keys payments by the first six characters of the device id.
        var user = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
        Setup.Server.RecordPayment(user, 98);
        game.Main.StartCoroutine(GameControl.VipCheck());
        // A 98 payment lifts vip to 2 and refills the daily video counters to their maximums.
        Assert.True(game.WaitUntil(() => Value("vip") == 2));
        Assert.Equal((double)GlobalData.videoNumDay, Value("videoNum"));
        Assert.Equal((double)GlobalData.videoTimesMax, Value("videoTimes"));
        game.WebView.EvaluateJavaScript("JSON.parse(localStorage.getItem('save')).zb", r => Assert.Equal("3", r.data));

        Setup.Server.RecordPayment(user, 790);
        game.Main.StartCoroutine(GameControl.VipCheck());
        Assert.True(game.WaitUntil(() => Value("vip") == 3));

        Setup.Server.RecordPayment(user, 5000);
        // With the server unreachable, the check changes nothing and vip stays 3.
        Reach(Setup.Server.Url + "/down", () =>
        {
            var check = game.Main.StartCoroutine(GameControl.VipCheck());
            game.Wait(1);
        });
        Assert.Equal(3, Value("vip"));
    }

    [Fact]
    public void LoginDataAnswersForAKnownUnionidOnly()
    {
        var game = Setup.StartGame();
        Dictionary<string, string> known = null, unknown = null;
        game.Main.StartCoroutine(Server.GetLoginData("demo-unionid", d => known = d));
        game.Main.StartCoroutine(Server.GetLoginData("nobody", d => unknown = d));
        // An unknown unionid gets a 404, and its callback never runs.
        Assert.True(game.WaitUntil(() => known != null && Setup.Logged("404")));
        Assert.Equal("芒果玩家", known["nickname"]);
        Assert.Null(unknown);
    }

    [Fact]
    public void ServerTimeIsKeptAndANewDayResetsAndChecksTheVersion()
    {
        var game = Setup.StartGame();
        Assert.True(game.WaitUntil(() => Value("lastTime") > 0 && Value("day") == DateTime.UtcNow.AddHours(8).Day));
        // lastTime is server seconds within 10 s before now; day is the UTC+8 day.
        Assert.InRange(Value("lastTime"), ServerSeconds(DateTime.UtcNow) - 10, ServerSeconds(DateTime.UtcNow) + 1);

        GlobalData.SetValue("videoNum", 0);
        Setup.Server.Version = "9.9.9";
        // Moving the server clock a day ahead causes the reset (videoNum back to 5) and the
        // version toast.
        Setup.Server.Clock = () => DateTime.UtcNow.AddDays(1);
        Assert.True(game.WaitUntil(() => game.Toasts.Contains("发现新版本 9.9.9，请更新游戏")));
        Assert.Equal("9.9.9", GlobalData.GetStr("cloudVersion"));
        Assert.Equal(5, Value("videoNum"));
        Assert.Equal(DateTime.UtcNow.AddDays(1).AddHours(8).Day, Value("day"));
    }

    [Fact]
    public void OfflineRewardShortensCooldownsAndPaysThePageDoubledWhileRewardTimeRuns()
    {
        // An hour away: videoTime 4000 drops by 3600 to about 400, rewardTime 7200 to about 3600,
        // and cloudTime 100 stops at 0 rather than going negative.
        var away = ServerSeconds(DateTime.UtcNow) - 3600;
        var game = StartWith(new Dictionary<string, double> { { "lastTime", away }, { "videoTime", 4000 }, { "rewardTime", 7200 }, { "cloudTime", 100 } },
            g => g.Toasts.Contains("享受双倍收益时间"));
        Assert.InRange(double.Parse(game.Toasts.Find(t => t.StartsWith("离线收益时间")).Split(' ')[1]), 3590, 3601);
        Assert.InRange(Value("videoTime"), 390, 401);
        Assert.InRange(Value("rewardTime"), 3590, 3601);
        Assert.Equal(0, Value("cloudTime"));
        // The page's offline value, about 7200, is double the hour away because rewardTime was
        // running.
        game.WebView.EvaluateJavaScript("JSON.parse(localStorage.getItem('save')).offline", r => Assert.InRange(double.Parse(r.data), 7190, 7210));
    }

    [Fact]
    public void OfflineRewardSaysWhenTheNetworkIsDownOrWasDownAtTheLastExit()
    {
        const string down = "当前网络异常，无法获取离线收益";
        // With no server answering, the first toast comes at start-up, and four focus events add
        // only one more.
        Reach("http://127.0.0.1:9", () =>
        {
            var game = StartWith(new Dictionary<string, double>(), g => g.Toasts.Contains(down));
            for (int i = 0; i < 4; i++) Engine.Broadcast("OnApplicationFocus", true);
            Assert.True(game.WaitUntil(() => game.Toasts.FindAll(t => t == down).Count == 2));
        });
        // A saved lastTime of -1 gives the message about the network being down at the last exit.
        StartWith(new Dictionary<string, double> { { "lastTime", -1 } }, g => g.Toasts.Contains("上次退出游戏时网络异常，无法获取离线相关处理"));
    }
}
