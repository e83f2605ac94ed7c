using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class SetUpControl : MonoBehaviour
{
    /// <summary>
    /// 版本检测：服务器上的当前版本
    /// </summary>
    public IEnumerator VersionCheck()
    {
        using UnityWebRequest www = UnityWebRequest.Get(GlobalData.url + "/version");
        yield return www.SendWebRequest();
        if (www.result != UnityWebRequest.Result.Success)
        {
            Debug.Log(www.error);
            yield break;
        }
        // Trimmed so a trailing newline in the response does not count as a new version.
        string version = www.downloadHandler.text.Trim();
        GlobalData.SetStr("cloudVersion", version);
        // Exact text match, so "1.0" against "1.0.0" still shows the message.
        if (!version.Equals(Application.version))
        {
            MessageBoxV2.AddMessage("发现新版本 " + version + "，请更新游戏", 3f);
        }
    }
}
