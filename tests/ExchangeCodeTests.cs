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

    static void Redeem(Game game, ExchangeCode screen, string code)
    {
        game.Command("type CodeInput " + code);
        game.Click("ExchangeCode", "Exchange");
        game.Frame();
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
        // checksum between 'O's, then after \u0019 three chars, the body, three chars
        var code = ComFunc.StringEncoding("xOMessageBoxO\u0019abcrewardTimexyz");
        Redeem(game, screen, code);
        Assert.Equal(1365, Value("每天的芒果收益总上限增加30"));
        Assert.Contains("rewardTime", GlobalData.GetStr("<color=#FF5555>No data loaded, you need to import excel files first by Tools->EasyExcel->Import.</color>"));
        Assert.Equal("\n每看一次视频，下次获得芒果数永久 +1\n广告叠加次数收益：", screen.InputFieldObj.text);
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
