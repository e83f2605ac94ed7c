using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExchangeCodeTests
{
    static double Value(string key) => GlobalData.GetValue(key);

    // The redeem screen of the example's scene: ExchangeCode with its input field, user id and version texts.
    static ExchangeCode Screen(out Game game)
    {
        game = Setup.StartGame();
        return game.Find("ExchangeCode").GetComponent<ExchangeCode>();
    }

    static void Redeem(Game game, ExchangeCode screen, string code, string handler = "Exchange")
    {
        game.Command("type CodeInput " + code);
        game.Click("ExchangeCode", handler);
        game.Frame();
    }

    static int Errors()
    {
        lock (Setup.Log) return Setup.Log.Count(line => line.StartsWith("[Exception]"));
    }

    [Fact]
    public void GiftCodesOfTheSwitchAreRewardedOnceAndKeptAsUsed()
    {
        var screen = Screen(out var game);
        Redeem(game, screen, "cz_nianshou");
        Assert.Equal(162, Value("mg"));
        Assert.Equal("芒果 + 162", game.Toasts.Last());
        Redeem(game, screen, "x2");
        Assert.Equal(162 + 176, Value("mg"));
        Assert.Contains("getArea....", GlobalData.GetStr("codeSR"));

        Redeem(game, screen, "cz_nianshou");
        Assert.Equal("已经使用过该兑换码！", game.Toasts.Last());
        Assert.Equal(162 + 176, Value("mg"));
    }

    [Theory]
    [InlineData("NOT-A-CODE")]
    [InlineData("")]
    public void WrongOrEmptyCodeGetsTheHandlersMessage(string code)
    {
        var screen = Screen(out var game);
        Redeem(game, screen, code);
        Assert.Equal("Exception caught: {0}", game.Toasts.Last());
        Assert.Equal("@@CloseWebView@@", screen.InputFieldObj.text);
        Assert.Equal(0, Value("mg"));
    }

    [Fact]
    public void CodeMadeAsTheHandlerDecodesItGivesItsReward()
    {
        var screen = Screen(out var game);
        // checksum between 'O's, then after \u0019 three chars, the user id of another device, the body, three chars
        Redeem(game, screen, ComFunc.StringEncoding("xOMessageBoxO\u0019abczzzzzzrewardTimexyz"));
        Assert.Equal("getPackageInfo", game.Toasts.Last());
        Assert.Equal(-1, Value("每天的芒果收益总上限增加30"));

        // the same with the user id that this screen shows
        var code = ComFunc.StringEncoding("xOMessageBoxO\u0019abc" + screen.UserID.text + "rewardTimexyz");
        Redeem(game, screen, code);
        Assert.Equal(1365, Value("每天的芒果收益总上限增加30"));
        Assert.Contains("rewardTime", GlobalData.GetStr("<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>"));
        Assert.Equal("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", screen.InputFieldObj.text);

        // a body whose value is no number: the rest of the code is still taken, without an error
        int errors = Errors();
        Redeem(game, screen, ComFunc.StringEncoding("xOMessageBoxO\u0019abc" + screen.UserID.text + "videoTimesxyz"));
        Assert.Equal(errors, Errors());
        Assert.Equal("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", screen.InputFieldObj.text);
    }

    [Theory]
    [InlineData("Exchange3", "已经使用过该兑换码！")]
    [InlineData("Exchange4", "checkAdStatus")]
    [InlineData("ChangeTip", "codeSR")]
    [InlineData("Exchange8", "TapTap")]
    [InlineData("OnRedeemButton", "Developer onReward------")]
    [InlineData("Exchange6", "_Sheet")]
    [InlineData("Exchange7", "Toggle1")]
    [InlineData("OnExchange", "signatures")]
    [InlineData("ComfirmExc", "Reborn")]
    [InlineData("Exchange5", "A complete JSON symbol has already been written")]
    [InlineData("mydebug", "\"")]
    [InlineData("OnClickSend", "MessageText")]
    public void UnknownCodeGetsEachRedeemButtonsCheckCodeMessage(string handler, string message)
    {
        var screen = Screen(out var game);
        int errors = Errors();
        Redeem(game, screen, "NOT-A-CODE", handler);
        Assert.Equal(message, game.Toasts.Last());
        Assert.Equal(errors, Errors());
    }

    [Theory]
    [InlineData("Exchange5", "rewardTime", "network_firm_id", 79)]
    [InlineData("OnRedeemButton", ",", "自动", 14)]
    [InlineData("OnClickSend", "mg", "@@OnMessageReceived@@", 1810)]
    [InlineData("OnExchange", "item", "当前无账号信息", 1994)]
    [InlineData("ClickExchange", "onDownloadFinish...unity3d.", "Exception caught: {0}", 1286)]
    [InlineData("mydebug", "ATSDKAPIClient :  error.", "lowFPS", 20)]
    [InlineData("Exchange6", "isLHScreen", "Instance of JsonData doesn't hold an int", 987)]
    public void GiftCodeOfEachRedeemButtonIsTakenWithoutTheCheckCodeTest(string handler, string code, string key, double value)
    {
        var screen = Screen(out var game);
        int toasts = game.Toasts.Count, errors = Errors();
        Redeem(game, screen, code, handler);
        Assert.Equal(value, Value(key));
        Assert.Equal(toasts, game.Toasts.Count);
        Assert.Equal(errors, Errors());
    }

    [Fact]
    public void ExchangeCodeTwoTakesAValidCodeForThisDevice()
    {
        var screen = Screen(out var game);
        // its checksum "86" before \uFFCD, summed up to \uFFAE; the body after \uFFB0: one char, three more, the device's id from its second char, the tags, three chars
        var body = "abcd" + SystemInfo.deviceUniqueIdentifier.Substring(1, 7) + "vipcz_nianshou1xyz";
        Redeem(game, screen, ComFunc.StringEncoding("86\uFFCD\u00C5\uFFAE\uFFB0" + body), "Exchange2");
        Assert.Equal(343, Value("DailyReward"));
        Assert.Equal("getPackageInfo", screen.InputFieldObj.text);
    }

    [Fact]
    public void BtnYesGivesTheMangoesOfAValidCodeOnce()
    {
        var screen = Screen(out var game);
        var body = screen.UserID.text + "mg100c1o2d3e";
        Redeem(game, screen, ComFunc.StringEncoding(body + "_" + ExchangeCode.JiaoYan(body)), "BtnYes");
        Assert.Equal(100, Value("mg"));
        Assert.Equal(new[] { "芒果 + 100\n老板大气！" }, game.Toasts);
    }

    [Fact]
    public void PasteCopyAndTheUserIdShownAtStart()
    {
        var screen = Screen(out var game);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier.Substring(0, 6), screen.UserID.text);
        Assert.Equal("v" + Application.version, screen.Version.text);

        UniClipboard.SetText("x2");
        screen.PasteCode();
        Assert.Equal("x2", screen.InputFieldObj.text);

        UniClipboard.SetText("");
        screen.CopyUserId();
        Assert.Equal(screen.UserID.text, UniClipboard.GetText());
    }

    [Fact]
    public void ChecksumFormatHasNoDigitSoEveryTextSumsToMessageBox()
    {
        Assert.Equal("MessageBox", ExchangeCode.CodeChecksum(""));
        Assert.Equal("MessageBox", ExchangeCode.CodeChecksum("xOMessageBoxO"));
    }
}
