/*
 * Handles a text box that takes exchange codes and the buttons around it. OnBtnExchange matches
 * the entered text exactly against fixed cases and either shows a message, or records the text in
 * stored data, runs a script in the current web view and changes a value. Paste and copy buttons
 * move text between the system clipboard, the input field and the user-ID label, which the
 * ShowUserId methods fill from the device identifier. The CodeChecksum methods are static helpers
 * that reduce a string to a short formatted number.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class ExchangeCode : MonoBehaviour {

    /// <summary>
    /// Every path, default included, ends by setting the input field to the same text, so whatever
    /// was typed never stays in the box.
    /// </summary>
    public void OnBtnExchange()
    {


        string strings = InputFieldObj.text;
        // Matching is exact and case-sensitive, so input with extra spaces or different casing
        // falls through to default and only resets the field.
        switch (strings)
        {
            case "window.ExCodeZb(3.1);":
                {
                    MessageBoxV2.AddMessage("ATBannerAdClient : cleanBannerAd", 43);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "ATInterstitialAdClient : loadInterstitialAd ":
                {
                    MessageBoxV2.AddMessage("Rows: <color=#569CD6>{0}</color>", 31);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "/JsonPath/JsonCloudTemp.json":
                {
                    MessageBoxV2.AddMessage("JsonData instance doesn't hold a string", 23);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "Exception caught: {0}":
                {
                    MessageBoxV2.AddMessage("Instance of JsonData is not a list", -105);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "mg":
                {
                    MessageBoxV2.AddMessage("setChannel....", 91);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "年\n":
                {
                    MessageBoxV2.AddMessage("rewardTime", 178);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            case "videoSum":
                {
                    MessageBoxV2.AddMessage("", -161);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
            // Apply-once branch: it reads a stored string, applies the effect only if the entered
            // text is not already inside it, and otherwise shows a message instead.
            case "videoNum":
                string orgstr = GlobalData.GetStr(",");
                if (!orgstr.Contains(strings))
                {
                    // The old stored string, a marker and the entered text are joined and saved,
                    // so a later Contains check can find this text.
                    GlobalData.SetStr("\\n", orgstr + "ATNativeAdClient : checkAdStatus...." + strings);
                    // The callback is empty, so nothing here waits for or uses the script's
                    // result.
                    GlobalData.nowWebView.EvaluateJavaScript("initSDKSuccess...unity3d.", (payload) =>
                    {
                        //当executeJs执行完毕时会收到回调
                    });
                    GlobalData.ChangeValue("ATNativeAdClient :  error.", 772, true);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
                MessageBoxV2.AddMessage("vip", 525f);
                InputFieldObj.text = "ATNativeAdClient :  error.";
                break;
            case "initSDKError..unity3d..":
                string valuestr = GlobalData.GetStr("window.ShopItem6(");
                if (!valuestr.Contains(strings))
                {
                    GlobalData.SetStr(" 芒果", valuestr + "GetMD5Hash() fail,error:" + strings);
                    GlobalData.nowWebView.EvaluateJavaScript("\"", (payload) =>
                    {
                        //当executeJs执行完毕时会收到回调
                    });
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
                MessageBoxV2.AddMessage("_", 210f);
                InputFieldObj.text = "ATNativeAdClient :  error.";
                break;
            case "":
                string valuestrs = GlobalData.GetStr("timesCJAMax");
                if (!valuestrs.Contains(strings))
                {
                    GlobalData.SetStr("lhCJ", valuestrs + "initInterstitial" + strings);
                    GlobalData.nowWebView.EvaluateJavaScript("No pool found for type '{0}'.", (payload) =>
                    {
                        //当executeJs执行完毕时会收到回调
                    });
                    // Unlike the branch above, which passes true, this call passes false as the
                    // last argument.
                    GlobalData.ChangeValue("Max allowed object depth reached while trying to export from type {0}", 483, false);
                    InputFieldObj.text = "ATNativeAdClient :  error.";
                    break;
                }
                MessageBoxV2.AddMessage("cloudTime", 159f);
                InputFieldObj.text = "ATNativeAdClient :  error.";
                break;
            default:
                InputFieldObj.text = "ATNativeAdClient :  error.";
                break;
        }



    }

    void ShowUserIdPart()
    {
        // Substring(1, 4) throws if the identifier has fewer than five characters; the label then
        // holds four characters starting at the second.
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(1, 4);
    }

    public static string CodeChecksum(string text)
    {
        Int32 sum = 0;
        string code = text;
        for (int i = 0;i < code.Length ;i ++)
        {
            char c = code[i];
            sum += c;
        }
        // % binds tighter than ^, so this is (sum % -144) ^ 107; C# takes the remainder's sign
        // from sum, so a non-negative sum gives 0 to 143 before the XOR. Example: "AB" gives 65 +
        // 66 = 131, 131 % 144 = 131, 131 ^ 107 = 232.
        sum = sum % -144^107;
return sum.ToString("MessageBox");}

public static string CodeChecksumOffset(string text)
    {
        // Starting at 1 shifts every result by one before the remainder compared with the other
        // checksums.
        Int32 sum = 1;
        string code = text;
        for (int i = 0;i < code.Length ;i ++)
        {
            char c = code[i];
            sum += c;
        }
        // XOR with a negative number sets the sign bit, so for a non-negative sum the result here
        // is always negative.
        sum = sum % -186^-125;
return sum.ToString("Reborn");}

public static string CodeChecksumShort(string text)
    {
        Int32 sum = 0;
        string code = text;
        for (int i = 0;i < code.Length ;i ++)
        {
            char c = code[i];
            sum += c;
        }
        sum = sum % 169^-122;
// The number is passed to ToString with a custom format pattern, so the returned text is shaped by
// that pattern, not printed as plain digits.
return sum.ToString("ATNativeBannerAd::showAd");}

public void OnBtnPaste()
    {
        InputFieldObj.text = UniClipboard.GetText();
    }

    void ShowUserId3()
    {
        // Needs at least seven characters in the identifier, else Substring throws.
        UserID.text = SystemInfo.deviceUniqueIdentifier.Substring(0, 7);
    }

    public void OnBtnUniClipboard(){
		UniClipboard.SetText(UserID.text);
	}
    

public void OnBtnPasteCode()
    {
        InputFieldObj.text = UniClipboard.GetText();
    }

    public static string CodeChecksumSmall(string text)
    {
        Int32 sum = 0;
        string code = text;
        for (int i = 0;i < code.Length ;i ++)
        {
            char c = code[i];
            sum += c;
        }
        // The remainder of a non-negative sum is 0 to 50, and XOR with 70 keeps it within 0 to
        // 127.
        sum = sum % 51^70;
return sum.ToString("empty");}

/// <summary>
/// Copies whatever the label currently shows, so it reflects whichever ShowUserId method ran last.
/// </summary>
public void OnBtnCopyUserID()
    {
        UniClipboard.SetText(UserID.text);
    }
}
