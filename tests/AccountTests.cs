/*
 * Drives the game's account features through the test harness: sign-in from the main panel, the
 * account screen's labels and buttons, cloud save upload and read-back, and the leaderboard list.
 * Each test builds its own game, either on fresh data through Setup.StartGame or on the current
 * data folder through Game.Build. It acts with game.Click by object and method name, advances
 * frames, and then checks toasts, UI Text, GlobalData values and the page's localStorage. Text and
 * Page are small readers shared by the tests, and SignedIn hands back a game that is already past
 * the login.
 */
using System.IO;
using System.Linq;
using TapTap.Bootstrap;
using TapTap.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AccountTests
{
    /// <summary>
    /// Finds the named object and reads its Text component; Find gives null when nothing matches,
    /// so a wrong name ends in an exception here rather than a failed assertion.
    /// </summary>
    static string Text(Game game, string name) => game.Find(name).GetComponent<Text>().text;
    static string Page(Game game, string js)
    {
        string data = null;
        // The value comes back only if the callback runs before EvaluateJavaScript returns; if it
        // ran later, Page would return null.
        game.WebView.EvaluateJavaScript(js, r => data = r.data);
        return data;
    }

    /// <summary>
    /// The Assert turns a login that never reaches MainView within the wait limit into a test
    /// failure inside every test that calls this.
    /// </summary>
    static Game SignedIn()
    {
        var game = Setup.StartGame();
        game.Click("Main", "TapLogin");
        Assert.True(game.WaitUntil(() => game.Find("MainView").activeSelf));
        return game;
    }

    [Fact]
    public void MainAsksForSignInThenEntersTheGameOrShowsThePanelAgainOnFailure()
    {
        var game = Setup.StartGame();
        Assert.True(game.Find("AntiAddiction").activeSelf);

        // nextLoginError fails only the next attempt: the third click below, with nothing set,
        // goes through.
        TDSUser.nextLoginError = new TapException(80002, "cancelled");
        game.Click("Main", "TapLogin");
        game.Frame();
        Assert.Contains("账号登录失败，请重新登录", game.Toasts);
        Assert.True(game.Find("AntiAddiction").activeSelf);
        // A network-error failure also leaves the anti-addiction panel up, just as the cancelled
        // attempt did.
        TDSUser.nextLoginError = new TapException(80000, "network error");
        game.Click("Main", "TapLogin");
        Assert.True(game.Find("AntiAddiction").activeSelf);

        game.Click("Main", "TapLogin");
        Assert.False(game.Find("AntiAddiction").activeSelf);
        // Logged searches the lines captured from Debug output, so this checks a message the game
        // wrote to its log.
        Assert.True(Setup.Logged("玩家登录后判断当前玩家可以进行游戏"));
        Assert.True(game.WebView.isVisible);
        Assert.True(game.WaitUntil(() => game.Find("MainView").activeSelf));
        Assert.False(game.Find("LoginView").activeSelf);
    }

    [Fact]
    public void AccountScreenFollowsTheSignInAndItsButtons()
    {
        var game = Setup.StartGame();
        Assert.Equal("账号登录", Text(game, "Title"));
        Assert.Equal("当前无账号信息", Text(game, "PlayerInfo"));
        // The cooldown is shown as minutes:seconds, so 65 seconds is rendered as 01:05.
        GlobalData.SetValue("cloudTime", 65);
        game.Frame();
        Assert.Equal("01:05", Text(game, "CloudTime"));

        // With no network the first click stops at the network toast; the second click, back on
        // LAN, signs in. TakeLast(3) below checks all three toasts in order.
        Application.internetReachability = NetworkReachability.NotReachable;
        game.Click("Account", "BtnTapLogin");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        game.Click("Account", "BtnTapLogin");
        game.Click("Account", "BtnWXLogin");
        game.Frame();
        Assert.Equal(new[] { "当前网络质量有问题", "账号登录成功", "当前暂不支持微信登录" }, game.Toasts.TakeLast(3));
        Assert.Equal("已登录TapTap", Text(game, "Title"));
        Assert.StartsWith("玩家名：Player_", Text(game, "PlayerInfo"));

        // Signing out brings back the title and toast of the signed-out state.
        game.Click("Account", "BtnTapLoginOut");
        game.Frame();
        Assert.Equal("当前账号已退出，请重新登录", game.Toasts.Last());
        Assert.Equal("账号登录", Text(game, "Title"));
    }

    [Fact]
    public async System.Threading.Tasks.Task CloudSaveUploadsValuesAndThePageAndReadsThemBack()
    {
        var game = SignedIn();
        // The "false" argument is the read path; with cloudTime still at its nonzero default, the
        // read is refused as a cooldown.
        game.Click("Account", "BtnLeanCloud", "false");
        game.Frame();
        Assert.Equal("读取设备存档CD中，请稍候", game.Toasts.Last());
        GlobalData.SetValue("cloudTime", 0);
        game.Click("Account", "BtnLeanCloud", "false");
        game.Frame();
        Assert.Equal("云端没有存档", game.Toasts.Last());

        Page(game, "window.ShopItem1(2)");
        GlobalData.SetValue("mg", 500);
        GlobalData.SetValue("cz_nianshou1", 40);
        // Two uploads both report success but leave one save, so an upload replaces the current
        // user's save.
        game.Click("Account", "BtnLeanCloud", "true");
        game.Click("Account", "BtnLeanCloud", "true");
        Assert.True(game.WaitUntil(() => game.Toasts.Count(t => t == "云端存档上传成功") == 2));
        Assert.Single(await TapGameSave.GetCurrentUserGameSaves());
        // A failed upload keeps the earlier save instead of removing it.
        TapGameSave.nextSaveError = new IOException("network error");
        game.Click("Account", "BtnLeanCloud", "true");
        game.Frame();
        Assert.Equal("云端存档上传失败", game.Toasts.Last());
        Assert.Single(await TapGameSave.GetCurrentUserGameSaves());

        // Local values and the page storage are changed after the upload, so the read below has to
        // restore the uploaded 500, 40 and page gold.
        GlobalData.SetValue("mg", 1);
        GlobalData.SetValue("cz_nianshou1", 70);
        Page(game, "window.SetLocalStorage('{}')");
        GlobalData.SetValue("cloudTime", 0);
        game.Click("Account", "BtnLeanCloud", "false");
        Assert.True(game.WaitUntil(() => game.Toasts.Contains("云端存档读取成功")));
        Assert.Equal(500, (double)GlobalData.GetValue("mg"));
        Assert.Equal(40, (double)GlobalData.GetValue("cz_nianshou1"));
        Assert.Equal("2000", Page(game, "JSON.parse(window.GetLocalStorage()).gold"));
        // A successful read restarts the cooldown at 300 seconds.
        Assert.Equal(300, (double)GlobalData.GetValue("cloudTime"));

        GlobalData.SetValue("cloudTime", 0);
        // Deleting the file behind the save's URL keeps the save record but makes its download
        // fail.
        File.Delete(new System.Uri((await TapGameSave.GetCurrentUserGameSaves())[0].GameFile.Url).LocalPath);
        game.Click("Account", "BtnLeanCloud", "false");
        Assert.True(game.WaitUntil(() => game.Toasts.Last() == "云端存档读取失败"));
        // Once signed out, the upload path fails at fetching the saves.
        TDSUser.Logout();
        game.Click("Account", "BtnLeanCloud", "true");
        game.Frame();
        Assert.Equal("云端存档获取失败", game.Toasts.Last());
    }

    [Fact]
    public void LeaderboardListsEachRankingOrSaysNobodyHasOne()
    {
        var game = Setup.StartGame();
        var rows = game.Find("List").transform;
        // Child 1 is the first ranking row; with no file it holds the nobody-yet text.
        Assert.Equal("目前无人获得，实时更新", rows.GetChild(1).Find("Name").GetComponent<Text>().text);

        File.WriteAllText(Path.Combine(Application.persistentDataPath, "leaderboard_chongwu.json"), "[{\"nickname\":\"a\",\"value\":3},{\"nickname\":\"b\",\"value\":7}]");
        // Game.Build reuses the same persistentDataPath, so the file just written is read.
        game = Game.Build();
        game.Frame();
        rows = game.Find("List").transform;
        Assert.Equal(3, rows.childCount);
        // Rows run highest value first: b with 7 is rank 1, and a with 3 is the next row.
        Assert.Equal(new[] { "1", "b", "7 次" }, new[] { "Index", "Name", "Num" }.Select(n => rows.GetChild(1).Find(n).GetComponent<Text>().text));
        Assert.Equal("a", rows.GetChild(2).Find("Name").GetComponent<Text>().text);
    }
}
