/*
 * Checks ComFunc's pure helpers and GlobalData's value rules without building a scene.
 * ComFuncTests covers number formatting, random ranges, primality, digit extraction, the string
 * shift and MD5. GlobalDataTests starts each test on fresh data and covers mango multipliers,
 * caps, loading saved prefs and the VIP-based limits.
 */
using System;
using System.IO;
using CodeStage.AntiCheat.Storage;
using UnityEngine;
using Xunit;

public class ComFuncTests
{
    [Fact]
    public void ChangeUnitGroupsDigitsAndWritesHugeNumbersInScientificForm()
    {
        Assert.Equal("123", ComFunc.ChangeUnit("123"));
        Assert.Equal("1,234,567", ComFunc.ChangeUnit("1234567"));
        Assert.Equal("1,234,567,890,123", ComFunc.ChangeUnit("1234567890123"));
        // With the flag set, a 13-digit number switches to scientific form, while the 12-digit one
        // below stays grouped.
        Assert.Equal("1.23456e+12", ComFunc.ChangeUnit("1234567890123", true));
        Assert.Equal("123,456,789,012", ComFunc.ChangeUnit("123456789012", true));
    }

    [Fact]
    public void RandomNumStaysWithinOneToNum()
    {
        // Index 0 is never used; 2000 draws must land in 1 to 5 and reach both ends.
        var seen = new bool[6];
        for (int i = 0; i < 2000; i++)
        {
            var n = ComFunc.RandomNum(5);
            Assert.InRange(n, 1, 5);
            seen[(int)n] = true;
        }
        Assert.True(seen[1] && seen[5]);
    }

    [Fact]
    public void IsPrimeChecksSixNPlusOrMinusOne()
    {
        Assert.False(ComFunc.IsPrime(1));
        Assert.True(ComFunc.IsPrime(2));
        Assert.True(ComFunc.IsPrime(3));
        Assert.False(ComFunc.IsPrime(9));
        // 25 and 49 are squares of 6n±1 numbers, so a check over 6n±1 divisors has to reject them.
        Assert.False(ComFunc.IsPrime(25));
        Assert.False(ComFunc.IsPrime(49));
        Assert.True(ComFunc.IsPrime(97));
    }

    [Fact]
    public void GetNumberIntKeepsDigitsAndGivesZeroForWordsAndOverflow()
    {
        Assert.Equal(12, ComFunc.GetNumberInt("item12"));
        Assert.Equal(0, ComFunc.GetNumberInt("item"));
        Assert.Equal(0, ComFunc.GetNumberInt(null));
        // Eleven digits overflow an int, and that gives 0, just as no digits or null do.
        Assert.Equal(0, ComFunc.GetNumberInt("99999999999"));
    }

    [Fact]
    public void StringEncodingShiftsEachCharByItsIndexAndDecodingUndoesIt()
    {
        // Each character moves up by its index: a+0 stays a, b+1 becomes c, c+2 becomes e.
        Assert.Equal("ace", ComFunc.StringEncoding("abc"));
        Assert.Equal("芒果 code-42", ComFunc.StringDecoding(ComFunc.StringEncoding("芒果 code-42")));
    }

    [Fact]
    public void GetMD5HashFromFileHashesTheFileAndFailsOnAMissingOne()
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ComFunc.GetMD5HashFromFile(file));
        // Assert.Throws matches the exact type, so a missing file raises a plain Exception.
        Assert.Throws<Exception>(() => ComFunc.GetMD5HashFromFile(file + ".none"));
    }
}

public class GlobalDataTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test begins on fresh data.
    /// </summary>
    public GlobalDataTests() => Setup.FreshData();

    [Fact]
    public void ChangeValueMultipliesEarnedMangoesByCodeOpenAndNianshou()
    {
        // Earnings triple once codeOpen is set (+30, giving 40), and cz_nianshou adds 33 more,
        // giving 73. Hence the six-digit precision.
        GlobalData.ChangeValue("mg", 10, true);
        Assert.Equal(10, (double)GlobalData.GetValue("mg"));
        GlobalData.codeOpen = true;
        GlobalData.ChangeValue("mg", 10, true);
        Assert.Equal(40, (double)GlobalData.GetValue("mg"));
        GlobalData.SetValue("cz_nianshou", 1);
        GlobalData.ChangeValue("mg", 10, true);
        Assert.Equal(73, (double)GlobalData.GetValue("mg"), 6);
        // A negative amount, or a false flag, is added unmultiplied: 73 - 3 + 10 = 80.
        GlobalData.ChangeValue("mg", -3, true);
        GlobalData.ChangeValue("mg", 10, false);
        Assert.Equal(80, (double)GlobalData.GetValue("mg"), 6);
    }

    [Fact]
    public void ShareTimesIsCappedAt300()
    {
        GlobalData.ChangeValue("shareTimes", 299);
        GlobalData.ChangeValue("shareTimes", 5);
        Assert.Equal(300, (double)GlobalData.GetValue("shareTimes"));
    }

    [Fact]
    public void ReadValueFromLocalWritesDefaultsOnFirstRunAndReadsSavedValuesLater()
    {
        GlobalData.ReadValueFromLocal();
        Assert.True(ObscuredPrefs.HasKey("mg"));
        Assert.Equal(5, ObscuredPrefs.GetDouble("videoNum", 0));
        Assert.Equal(300, ObscuredPrefs.GetDouble("cloudTime", 0));

        // A saved 2e9 is read back as 1e9, the cap.
        ObscuredPrefs.SetDouble("mg", 2000000000);
        ObscuredPrefs.SetString("cloudDev", "phone");
        GlobalData.ReadValueFromLocal();
        Assert.Equal(1000000000, (double)GlobalData.GetValue("mg"));
        Assert.Equal("phone", GlobalData.GetStr("cloudDev"));
    }

    [Fact]
    public void ReadValueFromLocalDeletesCorruptDataAndQuits()
    {
        GlobalData.ReadValueFromLocal();
        // A negative saved mango count makes the next load delete the key and raise
        // Application.quitting.
        ObscuredPrefs.SetDouble("mg", -200000);
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        GlobalData.ReadValueFromLocal();
        Application.quitting -= onQuit;
        Assert.True(quit);
        Assert.False(ObscuredPrefs.HasKey("mg"));
    }

    [Fact]
    public void MangoLimitsRateAndCostFollowTheVipLevel()
    {
        // With 2 share times: at vip 0, 110 per day, rate 5, cost factor 1; codeOpen alone gives
        // 0.95. vip 3.1 and vip 3 give different limits.
        GlobalData.SetValue("shareTimes", 2);
        Assert.Equal(110, (double)GlobalData.mgDayMax);
        Assert.Equal(5, (double)GlobalData.mgRate);
        Assert.Equal(1, GlobalData.cjbs());
        GlobalData.codeOpen = true;
        Assert.Equal(0.95, GlobalData.cjbs());
        GlobalData.SetValue("vip", 3.1);
        Assert.Equal(8150, (double)GlobalData.mgDayMax);
        Assert.Equal(1, (double)GlobalData.mgRate);
        Assert.Equal(0.8, GlobalData.cjbs());
        GlobalData.SetValue("vip", 3);
        Assert.Equal(50150, (double)GlobalData.mgDayMax);
        Assert.Equal(0.7, GlobalData.cjbs());
    }
}
