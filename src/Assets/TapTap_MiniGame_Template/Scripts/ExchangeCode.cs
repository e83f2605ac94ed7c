using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class ExchangeCode : MonoBehaviour
{
    public void OnRedeemButton()
    {
        bool flag = true;
        string text = this.InputFieldObj.text;
        string content;
        switch (text)
        {
            case "isLHScreen":
                this.RunScreenPreset("vip", 104);
                break;
            case "loadNative":
                this.commonFunc(")", 189);
                break;
            case "id":
                this.RunIdPreset("ATBannerAdClient : no exit helper ,create helper ", -21);
                break;
            case "checkAdStatus":
                this.RunAdStatusPreset("ATSDKAPIClient :  error.", 18);
                break;
            case "\"":
                this.RunQuotePreset(",", 117);
                break;
            case "ATNativeAdClient : getValidAdCaches....":
                this.RunRewardPreset("Exception caught: {0}", 37);
                break;
            case "reward_custom_data":
                this.RunRewardPreset(",", -71);
                break;
            case ",":
                content = GlobalData.GetSavedText("zb168");
                if (!content.Contains(text))
                {
                    GlobalData.SetSavedText("setExcludeBundleIdArray, bundleIdsString === ", content + "EEDataManager: Cannot find Key field in sheet " + text);
                    GlobalData.WebView.EvaluateJavaScript("loadSuccess",
                        new Action<UniWebViewNativeResultPayload>(OnCodeSaved));
                    GlobalData.SetNumber("自动", 14d, false);
                    break;
                }
                MessageBoxV2.ShowNotice("item", 1230f);
                break;
            case "zb10000":
                content = GlobalData.LoadSavedText("initVideo");
                if (!content.Contains(text))
                {
                    GlobalData.StoreSavedText("Exception caught: {0}", content + "Exception caught: {0}" + text);
                    GlobalData.WebView.EvaluateJavaScript("Exception caught: {0}",
                        new Action<UniWebViewNativeResultPayload>(OnCodeStored));
                    break;
                }
                MessageBoxV2.ShowHint("ATNativeBannerAd::loadAd(", 1394f);
                break;
            case "Exception caught: {0}":
                content = GlobalData.ReadSavedText(" 芒果");
                if (!content.Contains(text))
                {
                    GlobalData.SetStr("onInterstitialAdPlayStart...unity3d.", content + "cz_nianshou2" + text);
                    GlobalData.WebView.EvaluateJavaScript("onApplicationForces.... ",
                        new Action<UniWebViewNativeResultPayload>(OnCodeRecorded));
                    GlobalData.StoreNumber("setExcludeBundleIdArray, bundleIdsString = null", 355d, false);
                    break;
                }
                MessageBoxV2.ShowWarning("window.ShopInit(", 227f);
                break;
            case "188054a31e1e621d3fcfc3813fa80c5d":
                content = GlobalData.GetSavedText("initBanner");
                if (!content.Contains(text))
                {
                    GlobalData.WriteSavedText("cost", content + "window.ExCodeZb(2);" + text);
                    GlobalData.WebView.EvaluateJavaScript("\"",
                        new Action<UniWebViewNativeResultPayload>(OnCodeWritten));
                    break;
                }
                MessageBoxV2.ShowInfo("videoTime", 305f);
                break;
            default:
                flag = false;
                break;
        }

        if (flag)
        {
            this.InputFieldObj.text = "rewardTime";
            return;
        }

        string decoded = ComFunc.DecodeExchangeCode(text);
        string checksum = this.ComputeChecksum(decoded.Split(new char[] { '\u0002' }).ElementAtOrDefault(1) ?? "");
        string whole = decoded;
        char[] separator = new char[1];
        separator[0] = '\uFFA8';
        if (!checksum.Equals(whole.Split(separator).ElementAtOrDefault(1)))
        {
            MessageBoxV2.ShowError("Developer onReward------", 1815f);
            this.InputFieldObj.text = "videoTime";
            return;
        }

        string body = decoded;
        char[] separator2 = new char[1];
        separator2[0] = 'E';
        decoded = body.Split(separator2)[1];
        if (decoded.Contains(SystemInfo.deviceUniqueIdentifier.Substring(1, 7)) &&
            decoded.Contains("setExcludeBundleIdArray...."))
        {
            RewardPack pack = new RewardPack();
            string codeBody = decoded.Remove(decoded.Length - 4, 4).Remove(1, 8);
            pack.num = Regex.Replace(codeBody, "cloudTime", "获得芒果奖励：");
            content = GlobalData.GetStr("mm:ss");
            if (content.Contains(codeBody))
            {
                MessageBoxV2.ShowWarning("System.Collections.IDictionary", 238f);
                return;
            }

            GlobalData.PutSavedText("Canvas", content + "videoNum" + codeBody);
            bool numIsNumber = int.TryParse(pack.num, out _);
            if (codeBody.Contains("lowFPS"))
            {
                GlobalData.WebView.EvaluateJavaScript("Exception caught: {0}",
                    new Action<UniWebViewNativeResultPayload>(OnDeviceChecked));
            }

            if (codeBody.Contains("Builder can not be set when imageType is not FILLED"))
            {
                GlobalData.WebView.EvaluateJavaScript("mm:ss",
                    new Action<UniWebViewNativeResultPayload>(OnMarkerChecked));
            }

            if (codeBody.Contains("获得了1一个云存档设备的访问权限"))
            {
                GlobalData.WebView.EvaluateJavaScript("ATSDKAPIClient :  error.",
                    new Action<UniWebViewNativeResultPayload>(OnCloudAccessGranted));
            }

            if (codeBody.Contains("onInterstitialAdShow...unity3d.") && numIsNumber)
            {
                GlobalData.AddNumber("onBannerAutoRefreshFail...unity3d.", int.Parse(pack.num), false);
                MessageBoxV2.ShowReward("Exception caught: {0}" + pack.num + ":", 540f);
            }

            if (codeBody.Contains("【正在加载游戏，请稍等...（第一次进游戏会稍微慢点）】") && numIsNumber)
            {
                GlobalData.AddNumber("Exception caught: {0}", int.Parse(pack.num), true);
                MessageBoxV2.ShowBonus("ATNativeAdClient :  error." + pack.num + "cloudDev", 1127f);
            }

            if (codeBody.Contains("videoNum") && numIsNumber)
            {
                GlobalData.WebView.EvaluateJavaScript("share" + pack.num + "",
                    new Action<UniWebViewNativeResultPayload>(pack.OnShareResult));
            }

            if (codeBody.Contains("Exception caught: {0}") && numIsNumber)
            {
                GlobalData.WebView.EvaluateJavaScript("vip" + pack.num + ":",
                    new Action<UniWebViewNativeResultPayload>(pack.OnVipResult));
            }

            if (codeBody.Contains("DC2021") && numIsNumber)
            {
                GlobalData.WebView.EvaluateJavaScript("已经使用过该兑换码！" + pack.num + "adsource_index",
                    new Action<UniWebViewNativeResultPayload>(pack.OnCodeUsedResult));
            }

            if (codeBody.Contains("Developer onReward------"))
            {
                GlobalData.WebView.EvaluateJavaScript("initInterstitial",
                    new Action<UniWebViewNativeResultPayload>(OnRewardApplied));
                GlobalData.SaveValue(",", 488d);
                GlobalData.StoreValue("adsource_isheaderbidding", GlobalData.GetStateValue());
                GlobalData.WriteValue("setSubChannel", GlobalData.GetStateStamp());
            }

            if (codeBody.Contains("initInterstitial"))
            {
                GlobalData.WebView.EvaluateJavaScript("ATInterstitialAdClient : clean",
                    new Action<UniWebViewNativeResultPayload>(OnInterstitialApplied));
                GlobalData.PutValue("Instance of JsonData doesn't hold a long", 1714d);
                GlobalData.PutValue("RT5050", GlobalData.GetStateDay());
                GlobalData.AssignValue("c1o2d3e", GlobalData.GetStateNow());
            }

            if (codeBody.Contains("\""))
            {
                GlobalData.WebView.EvaluateJavaScript("share",
                    new Action<UniWebViewNativeResultPayload>(OnQuoteApplied));
                GlobalData.RecordValue("codeSR", 849d);
                GlobalData.UpdateValue("ATNativeBannerAd::removeAd", GlobalData.GetStateValue());
                GlobalData.KeepValue("videoNum", GlobalData.GetStateNow());
            }

            if (codeBody.Contains("ATSDKAPIClient :  error."))
            {
                GlobalData.WebView.EvaluateJavaScript("\"",
                    new Action<UniWebViewNativeResultPayload>(OnErrorApplied));
                GlobalData.CacheValue("ATNativeBannerAd::removeAd", 956d);
                GlobalData.WriteValue("\\n", GlobalData.GetStateDay());
                GlobalData.SaveValue("ATInterstitialAdClient : showAd ", GlobalData.GetStateElapsed());
            }

            if (codeBody.Contains("Rows: <color=#569CD6>{0}</color>"))
            {
                GlobalData.WebView.EvaluateJavaScript("pirntMsg",
                    new Action<UniWebViewNativeResultPayload>(OnRowsApplied));
                GlobalData.WriteValue("Exception caught: {0}", 752d);
                GlobalData.SaveValue("onInterstitialAdFailed...unity3d.", GlobalData.GetStateToday());
                GlobalData.CacheValue("已经使用过该兑换码！", GlobalData.GetStateNow());
            }

            if (codeBody.Contains(","))
            {
                GlobalData.WebView.EvaluateJavaScript("\"",
                    new Action<UniWebViewNativeResultPayload>(OnCommaApplied));
                GlobalData.KeepValue("mg", 1931d);
                GlobalData.UpdateValue("ATInterstitialAdClient :  error.", GlobalData.GetStateSession());
                GlobalData.UpdateValue("ATNativeBannerAd::setListener", GlobalData.GetStateStamp());
            }

            if (codeBody.Contains("cloudTime"))
            {
                GlobalData.WebView.EvaluateJavaScript("Exception caught: {0}",
                    new Action<UniWebViewNativeResultPayload>(OnCloudTimeApplied));
                GlobalData.SetAmount("Developer onRewardVideoAdPlayClicked------", 837d);
                GlobalData.UpdateValue("_", GlobalData.GetStateToday());
                GlobalData.SetValue("0", GlobalData.GetStateNow());
            }

            if (codeBody.Contains("exc3"))
            {
                GlobalData.WebView.EvaluateJavaScript("x",
                    new Action<UniWebViewNativeResultPayload>(OnExchangeThreeApplied));
                GlobalData.SaveAmount(");", 355d);
                GlobalData.StoreAmount("cloudSave", GlobalData.GetStateAmount());
                GlobalData.WriteAmount("videoNum", GlobalData.GetStateCounter());
            }

            if (codeBody.Contains("Exception caught: {0}"))
            {
                GlobalData.SetSavedText("已经使用过该兑换码！", GlobalData.FetchSavedText("lhCJ") + "adunit_format" + codeBody);
                MessageBoxV2.ShowTip("window.ExCodeZb(8);", 793f);
            }

            this.InputFieldObj.text = "adunit_id";
            return;
        }

        MessageBoxV2.AddMessage("Instance of JsonData doesn't hold a double", 155f);
        this.InputFieldObj.text = "zbCJ";
    }
}
