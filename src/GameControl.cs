/*
 * Fetches this device's payment total from the server, maps it to a VIP tier, keeps the higher of
 * that tier and the stored one, saves it through GlobalData and tells the web view which tier is
 * active. GameControl is a lazily created singleton, but the check is a static coroutine that a
 * MonoBehaviour must run, for example with StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using Newtonsoft.Json;
using UnityEngine.UI;
using UnityEngine.Networking;
using Newtonsoft.Json.Linq;


public class GameControl
{
    private static volatile GameControl instance;
    private static object game = new object();
    
    public static GameControl Instance
    {
        get
        {
			// The outer null check skips locking once the instance exists; the inner check keeps
			// two threads that both saw null from each creating one.
			if (instance == null)
			{
				lock (game)
				{
					if (instance == null)
					{
						instance = new GameControl();
					}
				}
			}
			return instance;
        }
    }

    private GameControl()
    {

    }

    public static IEnumerator VipCheck()
    {
		// The user ID is only the first six characters of the device identifier.
		string url = GlobalData.url + "/paymentInfo?userID=" + SystemInfo.deviceUniqueIdentifier.Substring(0, 6) + "&product=1002&password=YOUR_PAYMENT_PASSWORD";
		using UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
		// On a failed request only the error is logged and all stored values stay unchanged.
		if (www.result == UnityWebRequest.Result.ProtocolError || www.result == UnityWebRequest.Result.ConnectionError)
		{
			Debug.Log(www.error);
		}
		else
		{
			Debug.Log(www.downloadHandler.text);
			JObject json = JObject.Parse(www.downloadHandler.text);
			double paidVip = 0;
			double vip = GlobalData.GetValue("vip");
			// A nonzero code leaves paidVip at 0, so the stored tier is kept.
			if (json["code"].ToObject<int>() == 0)
			{
				int total = json["data"]["total_amount"].ToObject<int>();
				json["data"]["payment_info"].ToObject<List<int>>();
				// Thresholds are checked in ascending order so the last one reached wins; a total
				// of 500 passes 38, 98, 158 and 328 and ends at 3.2.
				if (total >= 38)
					paidVip = 1.0;
				if (total >= 98)
					paidVip = 2.0;
				if (total >= 158)
					paidVip = 3.1;
				if (total >= 328)
					paidVip = 3.2;
				if (total >= 888)
					paidVip = 3.9;
				if (total >= 1888)
					paidVip = 4.0;
				if (total >= 3888)
					paidVip = 5.0;
				if (total >= 5888)
					paidVip = 6.0;
			}
			// Stored tier 3 is compared as 3.9, so paid tiers 3.1 and 3.2 cannot replace it;
			// below, 3.9 is mapped back to 3 before saving.
			vip = vip == 3 ? 3.9 : vip;

			if (paidVip > vip)
			{
				vip = paidVip;
				// Only an upgrade resets videoNum to the daily amount.
				GlobalData.SetValue("videoNum", GlobalData.videoNumDay);
			}
			vip = vip == 3.9 ? 3 : vip;
			GlobalData.SetValue("vip", vip);
			// Each listed tier sends its own code to the web view and refills videoTimes; tier 0
			// does neither.
			if (vip == 1)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(2);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 2)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 3)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(5);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 3.1)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3.1);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 3.2)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(3.2);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 4)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(6);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 5)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(7);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
			if (vip == 6)
			{
				GlobalData.nowWebView.EvaluateJavaScript("window.ExCodeZb(8);", (UniWebViewNativeResultPayload payload) => { });
				GlobalData.SetValue("videoTimes", GlobalData.videoTimesMax);
			}
		}
    }
}
