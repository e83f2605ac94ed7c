/*
 * Redeems a code typed into InputFieldObj when BtnYes runs. The text is first matched against a
 * fixed set of literal codes. Any other text is decoded with ComFunc.StringDecoding, checked
 * against JiaoYan and the device identifier, and then scanned for reward tokens. Rewards are
 * applied through GlobalData values and JavaScript calls on GlobalData.nowWebView, and feedback
 * goes to MessageBoxV2. The GlobalData string "codeSR" holds the recorded one-off codes joined by
 * underscores, and it is read before such a code is granted.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and works only on InputFieldObj.text, so the field must hold the user's
    /// entry when this runs.
    /// </summary>
    public void BtnYes()
    {
        // Stays true for any literal case, even one rejected as already used, so the encoded path
        // below runs only for unrecognised text.
        bool matched = true;
        // The match is exact and case-sensitive against the raw text; "ab0001" or a trailing space
        // falls to the default case.
        switch (InputFieldObj.text)
        {
            // Each of these seven cases passes a fixed key and amount to commonFunc and does not
            // consult "codeSR" here.
            case "AB0001":
                commonFunc("exc1", 200);
                break;
            case "DC2021":
                commonFunc("exc2", 500);
                break;
            case "WO7777":
                commonFunc("exc3", 700);
                break;
            case "RT5050":
                commonFunc("exc4", 1000);
                break;
            case "DB2021":
                commonFunc("exc5", 1000);
                break;
            case "NC001":
                commonFunc("exc6", 3000);
                break;
            case "YQ001":
                commonFunc("exc7", 2000);
                break;

            case "GQKL2021":
                {
                    string str = GlobalData.GetStr("codeSR");
                    // Contains is a substring test on the whole joined history, so a code that
                    // appears inside any earlier recorded entry is also treated as used.
                    if (!str.Contains(InputFieldObj.text))
                    {
                        // The code is appended after an underscore; for example, an empty history
                        // becomes "_GQKL2021".
                        GlobalData.SetStr("codeSR", str + "_" + InputFieldObj.text);
                        GlobalData.nowWebView.EvaluateJavaScript("window.ExCode5();");
                        GlobalData.ChangeValue("mg", 3888);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("已经使用过该兑换码！", 3);
                    }
                    break;
                }
            case "ZQKL2021":
                {
                    string str = GlobalData.GetStr("codeSR");
                    if (!str.Contains(InputFieldObj.text))
                    {
                        GlobalData.SetStr("codeSR", str + "_" + InputFieldObj.text);
                        GlobalData.nowWebView.EvaluateJavaScript("window.ExCode4();");
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("已经使用过该兑换码！", 3);
                    }
                    break;
                }
            case "XCKL2022":
                {
                    string str = GlobalData.GetStr("codeSR");
                    if (!str.Contains(InputFieldObj.text))
                    {
                        GlobalData.SetStr("codeSR", str + "_" + InputFieldObj.text);
                        GlobalData.nowWebView.EvaluateJavaScript("window.ExCode7();");
                        GlobalData.ChangeValue("mg", 2888);
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("已经使用过该兑换码！", 3);
                    }
                    break;
                }
            case "A180":
                {
                    string str = GlobalData.GetStr("codeSR");
                    if (!str.Contains(InputFieldObj.text))
                    {
                        GlobalData.SetStr("codeSR", str + "_" + InputFieldObj.text);
                        GlobalData.nowWebView.EvaluateJavaScript("window.ShopItem6(10);");
                    }
                    else
                    {
                        MessageBoxV2.AddMessage("已经使用过该兑换码！", 3);
                    }
                    break;
                }
       
            default:
                matched = false;
                break;
        }
        // A recognised literal code ends the call here with the field cleared, whether or not it
        // was granted.
        if (matched)
        {
            InputFieldObj.text = "";
            return;
        }
        string code = ComFunc.StringDecoding(InputFieldObj.text);
        // The decoded text must contain an underscore. The JiaoYan result for the part before the
        // first underscore must equal the part after it. Parts after a second underscore are
        // ignored.
        if (!code.Contains("_") || !JiaoYan(code.Split('_')[0]).Equals(code.Split('_')[1]))
        {
            MessageBoxV2.AddMessage("兑换码不存在", 3);
            InputFieldObj.text = "";
            return;
        }
        // From here on, only the payload before the check value is used.
        code = code.Split('_')[0];
        // The payload must contain the first six characters of this device's unique identifier and
        // the marker "c1o2d3e" somewhere, which binds the code to one device.
        if (code.Contains(SystemInfo.deviceUniqueIdentifier.Substring(0, 6)) && code.Contains("c1o2d3e"))
        {
            // Removes the last seven characters (the marker's length) and the first six (the
            // device prefix's length). For example, "ABCDEFmg500c1o2d3e" becomes "mg500".
            string text = code.Remove(code.Length - 7, 7).Remove(0, 6);
            // Joins every digit in the text into one string. "mg500" gives "500", and "a1b2" gives
            // "12".
            string num = Regex.Replace(text, @"[^0-9]+", "");
            Regex.Replace(text, @"[0-9]", "", RegexOptions.IgnoreCase);
            string str = GlobalData.GetStr("codeSR");
            // As above, this is a substring test, so a payload contained in an earlier entry
            // counts as used.
            if (str.Contains(text))//处理已经使用过该兑换码的情况
            {
                MessageBoxV2.AddMessage("已经使用过该兑换码！", 3);
                return;

            }
            // The payload is recorded before any reward is applied.
            GlobalData.SetStr("codeSR", str + "_" + text);
            // These are independent ifs, not else-ifs, so one payload can trigger several rewards,
            // such as both "mg" and "zs".
            if (text.Contains("GQKL2021BC"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode5();");
            }
            if (text.Contains("ZQKL2021BC"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode4();");
            }
            if (text.Contains("XCKL2022BC"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode7();");
            }
            if (text.Contains("mg"))
            {
                // int.Parse needs at least one digit in the payload, and the digit string must fit
                // in an int.
                GlobalData.ChangeValue("mg", int.Parse(num));
                MessageBoxV2.AddMessage("芒果 + " + num + "\n老板大气！", 3);
            }
            if (text.Contains("zs"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode1(" + num + ");");
            }
            if (text.Contains("jc"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode2(" + num + ");");

            }
            if (text.Contains("lh"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCode3(" + num + ");");
            }
            // Each "zb" tier sets a vip level and resets videoTimes to videoTimesMax and videoNum
            // to videoNumDay.
            if (text.Contains("zb98"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(2);");
                GlobalData.SetValue("vip", 1);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb298"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3);");
                GlobalData.SetValue("vip", 2);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb168"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3.1);");
                GlobalData.SetValue("vip", 3.1);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb328"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3.2);");
                GlobalData.SetValue("vip", 3.2);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            // "zb1000" is a substring of "zb10000", so the exclusion keeps a "zb10000" payload
            // from also granting this tier.
            if (text.Contains("zb1000") && !text.Contains("zb10000"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(5);");
                GlobalData.SetValue("vip", 3);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb3000"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(6);");
                GlobalData.SetValue("vip", 4);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb10000"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(7);");
                GlobalData.SetValue("vip", 5);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            if (text.Contains("zb5888"))
            {
                GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(8);");
                GlobalData.SetValue("vip", 6);
                GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
                GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
            }
            // Appends the whole payload to the "cloudDev" list, using the same underscore-joined
            // format as "codeSR".
            if (text.Contains("dev"))
            {
                GlobalData.SetStr("cloudDev", GlobalData.GetStr("cloudDev") + "_" + text);
                MessageBoxV2.AddMessage("获得了1一个云存档设备的访问权限",3);
            }
           
            InputFieldObj.text = "";

        }
        else
        {
            // Reached when the decoded check passes but the device prefix or the marker is
            // missing.
            MessageBoxV2.AddMessage("兑换码不存在", 3);
            InputFieldObj.text = "";
        }
    }
}
