/*
 * Redeems a code typed into InputFieldObj. mydebug first compares the raw text with a chain of
 * literal codes and hands each match to a helper or to an inline one-time check. Any other text is
 * decoded, checked against a checksum and part of this device's identifier, and then granted every
 * reward whose marker its payload contains. Used codes are appended to strings kept through
 * GlobalData.GetStr/SetStr, so a repeat is caught by Contains and answered with a message instead
 * of a reward. Webview rewards show their message only when the script's result code is "0".
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class ExchangeCode : MonoBehaviour
{
	/// <summary>
	/// Reads InputFieldObj.text once and uses that value as the code for the whole call.
	/// </summary>
	public void mydebug()
	{
		string text = InputFieldObj.text;
		// Every branch that uses text2 first reassigns it from GlobalData.GetStr, so this starting
		// literal is never compared against.
		string text2 = "GetATSDKAPIClient";
		string text3;
		// Stays true unless the final else runs; a true value returns before any decoding, so
		// literal codes never reach the checksum path.
		bool matched = true;
		// Comparisons use == on exact strings, so case and spacing must match, and only the first
		// matching branch in the chain runs.
		if (text == "MessageBox")
		{
			GrantCodeReward2("Exception caught: {0}", -117);
		}
		else if (text == "WO7777")
		{
			GrantCodeReward5("invalid key block size (requested {0}, max legal {1})", 52);
		}
		else if (text == "F2")
		{
			commonFunc("ATNativeAdClient : checkAdStatus....", 158);
		}
		else if (text == ".xls")
		{
			commonFunc("XCKL2022", -36);
		}
		else if (text == "MessageBox")
		{
			commonFunc("Exception caught: {0}", -175);
		}
		else if (text == "Exception caught: {0}")
		{
			commonFunc("timesCJAMax", 104);
		}
		else if (text == "双倍时间：")
		{
			RedeemTimeReward("setExcludeAdSourceIdArrayForPlacementID", 101);
		}
		else if (text == "ATSDKAPIClient :  error.")
		{
			// One-time pattern: read the stored list, and if the code is not a substring of it,
			// append a separator plus the code, then grant. Because Contains matches substrings, a
			// code that appears inside any earlier entry counts as already used.
			text2 = GlobalData.GetStr("ATNativeAdClient :  error.");
			if (!text2.Contains(text))
			{
				GlobalData.SetStr("item", text2 + "MessageBox" + text);
				// The delegate receives the script result; the message appears only when
				// resultCode equals "0".
				GlobalData.nowWebView.EvaluateJavaScript("_", delegate(UniWebViewNativeResultPayload payload)
				{
					if (payload.resultCode.Equals("0"))
					{
						MessageBoxV2.AddMessage("国庆快乐！\n获取3888芒果\n获得国庆祝福成就", 3f);
					}
				});
				// This value change runs right after the script call and does not depend on the
				// callback's result.
				GlobalData.ChangeValue("lowFPS", 20.0, true);
			}
			else
			{
				MessageBoxV2.AddMessage("isAdReady", 351f);
			}
		}
		else if (text == "")
		{
			text2 = GlobalData.GetStr("{");
			// An empty input lands in this branch, and string.Contains("") is always true in .NET,
			// so empty input always takes the else message.
			if (!text2.Contains(text))
			{
				GlobalData.SetStr("onInterstitialAdPlayEnd...unity3d.", text2 + "ZQKL2021" + text);
				GlobalData.nowWebView.EvaluateJavaScript("", delegate(UniWebViewNativeResultPayload payload)
				{
					if (payload.resultCode.Equals("0"))
					{
						MessageBoxV2.AddMessage("中秋快乐！\n获得中秋祝福成就", 3f);
					}
				});
			}
			else
			{
				MessageBoxV2.AddMessage("ATInterstitialAdClient :  error.", 1740f);
			}
		}
		else if (text == "window.ShopItem6(10);")
		{
			text2 = GlobalData.GetStr("Exception caught: {0}");
			if (!text2.Contains(text))
			{
				GlobalData.SetStr("onDownloadUpdate...unity3d.", text2 + "b61af432251cf9" + text);
				GlobalData.nowWebView.EvaluateJavaScript("", delegate(UniWebViewNativeResultPayload payload)
				{
					if (payload.resultCode.Equals("0"))
					{
						MessageBoxV2.AddMessage("新春快乐！\n获取2888芒果\n获得新春祝福成就", 3f);
					}
				});
				GlobalData.ChangeValue(",", 1354.0, true);
			}
			else
			{
				MessageBoxV2.AddMessage("\"", 539f);
			}
		}
		else if (text == "scenario_reward_name")
		{
			text2 = GlobalData.GetStr("CJAuto");
			if (!text2.Contains(text))
			{
				GlobalData.SetStr("ATInterstitialAdClient :  error.", text2 + "Exception caught: {0}" + text);
				GlobalData.nowWebView.EvaluateJavaScript("vip", delegate(UniWebViewNativeResultPayload payload)
				{
					if (payload.resultCode.Equals("0"))
					{
						MessageBoxV2.AddMessage("获得【星舰】副本门票 * 10", 3f);
					}
				});
			}
			else
			{
				MessageBoxV2.AddMessage("已登录TapTap", 924f);
			}
		}
		else
		{
			matched = false;
		}
		if (matched) return;
		text3 = ComFunc.StringDecoding(text);
		if (!CodeChecksum6(text3.Split('\u001b').ElementAtOrDefault(1) ?? "").Equals(text3.Split('\u001a')[0]))
		{
			MessageBoxV2.AddMessage("\"", 1876f);
			// A checksum mismatch replaces the field text, so the rejected code is not left in
			// place.
			InputFieldObj.text = "Developer onRewardedVideoAdPlayEnd------";
		}
		else
		{
			string text4 = text3.Split('\u001a')[0];
			// Substring(1, 4) takes characters 1 to 4 of the device identifier; for an identifier
			// starting "a1b2c3" that is "1b2c". A payload made for one device therefore fails on
			// others, and an identifier shorter than five characters would throw here.
			if (text4.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 4)) && text4.Contains("initSDKError..unity3d.."))
			{
				// num2 is the payload without its first eight characters; for "ABCDEFGH123" it is
				// "123". This is the string recorded as used.
				string num2 = text4.Remove(text4.Length - 3, 0).Remove(0, 8);
				// number is num2 with every match of the pattern removed, and it supplies the
				// amounts used by the numeric rewards below.
				string number = Regex.Replace(num2, "shareTimes", "");
				Regex.Replace(num2, " \n今天剩余: ", "\"", RegexOptions.None);
				text2 = GlobalData.GetStr("cleanView");
				// The used-check covers the whole trimmed payload, so a second redemption of the
				// same payload is refused before any reward.
				if (text2.Contains(num2))
				{
					MessageBoxV2.AddMessage("mg", 1420f);
				}
				else
				{
					// The payload is recorded before any reward is granted, so it counts as used
					// even if none of the script calls succeed.
					GlobalData.SetStr("Argument 'frames' cannot be less than 0.", text2 + "ATInterstitialAdClient :  error." + num2);
					// Markers are tested with separate if statements rather than else-if, so one
					// payload can carry several markers and collect each of them in this order.
					if (num2.Contains("Rows: <color=#569CD6>{0}</color>"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("cloudSave", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("国庆快乐！\n获得国庆祝福成就", 3f);
							}
						});
					}
					if (num2.Contains(" > 需要下载文件(mb): "))
					{
						GlobalData.nowWebView.EvaluateJavaScript("\"", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("中秋快乐！\n获得中秋祝福成就", 3f);
							}
						});
					}
					if (num2.Contains("joinQQGroup"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("cz_nianshou", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("新春快乐！\n获得新春祝福成就", 3f);
							}
						});
					}
					// TryParse guards the later int.Parse, so a non-numeric or out-of-range number
					// skips this reward instead of throwing.
					if (num2.Contains("Exception caught: {0}") && int.TryParse(number, out _))
					{
						GlobalData.ChangeValue("HH:mm:ss", int.Parse(number), true);
						MessageBoxV2.AddMessage(")" + number + "empty", 1477f);
					}
					if (num2.Contains("clean") && int.TryParse(number, out _))
					{
						GlobalData.ChangeValue("NSList", int.Parse(number), false);
						MessageBoxV2.AddMessage("Exception caught: {0}" + number + "JsonData instance doesn't hold a string", 30f);
					}
					if (num2.Contains("onInterstitialAdLoaded...unity3d."))
					{
						// The script text is built by concatenating number, so the amount travels
						// inside the script and the message echoes the same number.
						GlobalData.nowWebView.EvaluateJavaScript("videoTimes" + number + "shareTimes", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("转生点数 + " + number + "\n老板大气！", 3f);
							}
						});
					}
					if (num2.Contains("setExcludeBundleIdArray"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("exc7" + number + "ATInterstitialAdClient :  error.", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("精粹 + " + number + "\n老板大气！", 3f);
							}
						});
					}
					if (num2.Contains("getValidAdCaches"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("_" + number + "false", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("轮回 + " + number + "\n老板大气！", 3f);
							}
						});
					}
					if (num2.Contains("2.Find a XXXData by id (int or string):\n    <color=#569CD6>EEDataManager.Get<XXXData>(id);</color>"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("window.ExCode2(", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("解锁38元赞助功能！\n老板大气！", 3f);
							}
						});
						// Beyond the script call, this reward writes three GlobalData values
						// directly, two of them taken from GlobalData.nsMg() at this moment.
						GlobalData.SetValue("showGDPRAuth", 17.0);
						GlobalData.SetValue("当前无法观看广告,网络不正常", GlobalData.nsMg());
						GlobalData.SetValue("vip", GlobalData.nsMg());
					}
					if (num2.Contains("UI"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("ATBannerAdClient :  error.", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("解锁98元赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("renderAdToScene....showconfig >>>:", 1312.0);
						GlobalData.SetValue("videoTime", GlobalData.nsMg());
						GlobalData.SetValue("[^0-9]+", GlobalData.nsMg());
					}
					if (num2.Contains("window.ExCodeZb(6);"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("2.Find a XXXData by id (int or string):\n    <color=#569CD6>EEDataManager.Get<XXXData>(id);</color>", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("解锁158元赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("@@OnMessageReceived@@", 774.0);
						GlobalData.SetValue("", GlobalData.nsMg());
						GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
					}
					if (num2.Contains("DC2021"))
					{
						GlobalData.nowWebView.EvaluateJavaScript(")", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("解锁328元赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("initSDKSuccess...unity3d.", 1165.0);
						GlobalData.SetValue("双倍时间：", GlobalData.nsMg());
						GlobalData.SetValue("vip", GlobalData.nsMg());
					}
					if (num2.Contains("ZQKL2021"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("ATNativeBannerAd::adReady(", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("解锁888赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("Developer callback didGetUserLocation(): ", 1281.0);
						GlobalData.SetValue("获得芒果奖励：", GlobalData.nsMg());
						// This reward copies GlobalData.videoNumDay instead of nsMg() into its
						// third value.
						GlobalData.SetValue("ATRewardedVideoAdClient : loadVideoAd ", GlobalData.videoNumDay);
					}
					if (num2.Contains("[^\\d.\\d]"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("DamageRanking", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("大佬赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("onInterstitialAdLoaded...unity3d.", 952.0);
						GlobalData.SetValue("Exception caught: {0}", GlobalData.nsMg());
						GlobalData.SetValue("ATNativeAdClient :  error.", GlobalData.nsMg());
					}
					if (num2.Contains("ATNativeAdClient : getValidAdCaches...."))
					{
						GlobalData.nowWebView.EvaluateJavaScript(" * ", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("大佬赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("onPause", 570.0);
						GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
						GlobalData.SetValue("onDownloadStart...unity3d.", GlobalData.videoNumDay);
					}
					if (num2.Contains("\\b"))
					{
						GlobalData.nowWebView.EvaluateJavaScript("GetInstance", delegate(UniWebViewNativeResultPayload payload)
						{
							if (payload.resultCode.Equals("0"))
							{
								MessageBoxV2.AddMessage("大佬赞助功能！\n老板大气！", 3f);
							}
						});
						GlobalData.SetValue("_", 1256.0);
						GlobalData.SetValue("timesCJAMax", GlobalData.nsMg());
						GlobalData.SetValue("vip", GlobalData.nsMg());
					}
					if (num2.Contains("setLogDebug...."))
					{
						// This marker also appends the payload to a second stored string built
						// from the value under "vip", then shows a message instead of running a
						// script.
						GlobalData.SetStr("SuperInvoke: '[SuperInvoke]' gameobject could not be found in scene. It could have been accidentally destroyed.", GlobalData.GetStr("vip") + "Exception caught: {0}" + num2);
						MessageBoxV2.AddMessage("已经使用过该兑换码！", 706f);
					}
					// Reached after any unused payload, whether or not a marker matched, so the
					// field is reset once processing ends.
					InputFieldObj.text = "ATNativeAdClient :  error.";
				}
			}
			else
			{
				// Reached when the checksum passes but the payload lacks the device fragment or
				// the required literal.
				MessageBoxV2.AddMessage("vip", 480f);
				InputFieldObj.text = "cleanBannerAd";
			}
		}
	}

	/// <summary>
	/// Same one-time pattern as the inline branches: return early if code is already in the stored
	/// list, otherwise append it, change the value and show a message. For value 101 the message is
	/// the literal followed by "101".
	/// </summary>
	private void RedeemTimeReward(string code, int value)
	{
		string text = GlobalData.GetStr(");");
		if (text.Contains(code))
		{
			MessageBoxV2.AddMessage("The key has to be a string", 1306f);
			return;
		}
		GlobalData.SetStr("11/11/2020 12:00:00", text + "Input doesn't evaluate to proper JSON text" + code);
		GlobalData.ChangeValue(":", value, false);
		MessageBoxV2.AddMessage("rewardTime" + value, 1415f);
		// Logs a stored string read under a different key from the one just written.
		Debug.Log(GlobalData.GetStr("."));
	}

	/// <summary>
	/// Only copies clipboard text into the field; redeeming it still needs a separate call to
	/// mydebug.
	/// </summary>
	public void InputCode()
	{
		InputFieldObj.text = UniClipboard.GetText();
	}

	/// <summary>
	/// Starts at 1 and adds the character codes from index 1 on, skipping the first character, then
	/// takes the sum modulo 85 and XORs it with 0x6C. For "AB", 1 + 66 = 67, 67 % 85 = 67, and 67 ^
	/// 108 = 47. A string of zero or one characters skips the loop and gives 1 ^ 108 = 109.
	/// </summary>
	public static string CodeChecksum14(string str)
	{
		int num = 1;
		string text = str;
		for (int i = 1; i < text.Length; i++)
		{
			num += text[i];
		}
		num = (num % 85) ^ 0x6C;
		return num.ToString("_");
	}
}
