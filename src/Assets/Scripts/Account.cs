/*
 * Drives an account panel that logs a player in through TapTap, shows the login state, and uploads
 * or downloads one cloud save. Update polls GlobalData.loginInfo every frame to set labels and
 * button states, while cloudButtonsEnabled lets a running operation keep the save and read buttons
 * disabled until BtnCloudView(true) releases them. Saving asks the web view for its local storage,
 * bundles it with the numeric and string prefs into JSON in a temp file, uploads that file as a
 * new TapGameSave, then deletes the saves that existed before. Reading downloads the first save's
 * file, restores prefs and web view storage, and starts a cooldown kept under "cloudTime".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using DG.Tweening;

using UnityEngine.Networking;
using LeanCloud;
using LeanCloud.Storage;
using Newtonsoft.Json;

using TapTap.Bootstrap;
using TapTap.Login;

using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class Account : MonoBehaviour
{
    public Text Title;
    public Text PlayerInfo;
    public Text cloudTime;
    public Button WXLoginBtn;
    public Button TapLoginBtn;

    public Button LeanCloudSaveBtn;
    public Button LeanCloudReadBtn;
    
    public Button Logout;

    private LCUser user;

    /// <summary>
    /// Checked by Update: while false, the logged-in branch leaves the cloud buttons as
    /// BtnCloudView set them, so they stay disabled during an operation.
    /// </summary>
    private bool cloudButtonsEnabled = true;
    // Start is called before the first frame update
    void Start()
    {
        LoginCheck();
    }

    // Update is called once per frame
    void Update()
    {
        // Adds the cloudTime seconds to a fixed base time and shows only minutes and seconds, e.g.
        // 300 gives 12:05:00 and displays 05:00; an hour or more wraps because the hour is not
        // shown.
        cloudTime.text = DateTime.Parse("11/11/2020 12:00:00").AddSeconds(GlobalData.GetValue("cloudTime")).ToString("mm:ss");
        if (GlobalData.loginInfo.isLogin)
        {
            Title.text = "已登录TapTap";
            TapLoginBtn.interactable = false;
            PlayerInfo.text = "玩家名：" + GlobalData.loginInfo.userName;
            Logout.interactable = true;

            if (cloudButtonsEnabled)
            {
                LeanCloudSaveBtn.interactable = true;
                LeanCloudReadBtn.interactable = true;
            }
        }
        else
        {
            Title.text = "账号登录";
            PlayerInfo.text = "当前无账号信息";
            TapLoginBtn.interactable = true;
            Logout.interactable = false;

            // The logged-out branch disables both cloud buttons whatever cloudButtonsEnabled
            // holds.
            LeanCloudSaveBtn.interactable = false;
            LeanCloudReadBtn.interactable = false;
        }
    }

    /// <summary>
    /// Sets the buttons and the flag together so Update does not re-enable the buttons on the next
    /// frame.
    /// </summary>
    private void BtnCloudView(bool isEnable)
    {
        LeanCloudSaveBtn.interactable = isEnable;
        LeanCloudReadBtn.interactable = isEnable;
        cloudButtonsEnabled = isEnable;
    }

    /// <summary>
    /// Looks for a cached session and, if one exists, awaits the TapTap profile before setting the
    /// login flag, so the panel switches to logged-in only after the name is known.
    /// </summary>
    public async void LoginCheck()
    {
        TDSUser currentUser = await TDSUser.GetCurrent();
        if (currentUser != null)
        {
            Debug.Log("已登录");
            Profile profile = await TapLogin.FetchProfile();
            BtnCloudView(true);
            GlobalData.loginInfo.isLogin = true;
            GlobalData.loginInfo.userName = profile.name;
        }
        else
        {
            Debug.Log("当前未登录");
            GlobalData.loginInfo.isLogin = false;
            GlobalData.loginInfo.userName = "无用户信息";
        }
    }

    /// <summary>
    /// Cloud buttons are disabled while logging in; on success the un-awaited LoginCheck re-enables
    /// them and sets the login state, on failure the catch block re-enables them.
    /// </summary>
    public async void BtnTapLogin()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            MessageBoxV2.AddMessage("当前网络质量有问题", 3f);
            return;
        }
        try
        {
            BtnCloudView(false);
            TDSUser userWithProfile = await TDSUser.LoginWithTapTap();
            MessageBoxV2.AddMessage("账号登录成功", 3f);
            LoginCheck();

            Debug.Log("login sucess:" + userWithProfile);
        }
        catch (Exception exception)
        {
            // Only a TapException carries a code and message to log; every failure still gets the
            // same user-facing message.
            TapTap.Common.TapException tapException = exception as TapTap.Common.TapException;
            if (tapException != null)
            {
                Debug.Log($"encounter exception:{tapException.code} message:{tapException.message}");
            }
            MessageBoxV2.AddMessage("账号登录失败，请重新登录", 3f);
            BtnCloudView(true);
        }
    }

    /// <summary>
    /// true uploads, false downloads. Both paths first fetch the user's existing saves, because an
    /// upload needs that list to delete the old saves afterwards.
    /// </summary>
    public async void BtnLeanCloud(bool isSave)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            MessageBoxV2.AddMessage("当前网络质量有问题", 3f);
            return;
        }
        BtnCloudView(false);
        ReadOnlyCollection<TapGameSave> collection;
        try
        {
            collection = await TapGameSave.GetCurrentUserGameSaves();
        }
        catch (Exception)
        {
            MessageBoxV2.AddMessage("云端存档获取失败", 3f);
            BtnCloudView(true);
            return;
        }
        TapGameSave gameSave = new TapGameSave();
        if (isSave)
        {
            // The upload continues in the callback once the page returns its local storage, so
            // this method returns before saving finishes and the buttons stay disabled until
            // SaveCloudSave ends.
            GlobalData.nowWebView.EvaluateJavaScript("window.GetLocalStorage();", (payload) => {
                SaveCloudSave(collection, gameSave, payload);
            });
        }
        else
        {
            // A positive cloudTime means the 300-second cooldown set after the last successful
            // read is still running.
            if (GlobalData.GetValue("cloudTime") > 0)
            {
                MessageBoxV2.AddMessage("读取设备存档CD中，请稍候", 3f);
                BtnCloudView(true);
                return;
            }
            // Only the first save in the list is read.
            if (collection.Count > 0)
                gameSave = collection[0];
            else
            {
                MessageBoxV2.AddMessage("云端没有存档", 3f);
                BtnCloudView(true);
                return;
            }
            StartCoroutine(ReadCloudSave(gameSave.GameFile.Url));
        }
    }

    private IEnumerator ReadCloudSave(string gameFileUrl)
    {
        using UnityWebRequest request = new UnityWebRequest(gameFileUrl);
        DownloadHandlerBuffer download = new DownloadHandlerBuffer();
        request.downloadHandler = download;
        yield return request.SendWebRequest();

        while (!request.isDone)
        {
            yield return null;
        }

        if (string.IsNullOrEmpty(request.error))  // 当请求返回的数据中不存在错误时
        {
            // The file is a JSON object of strings whose piStr and piValue entries are themselves
            // JSON-encoded dictionaries, as SaveCloudSave writes them; a missing key throws
            // KeyNotFoundException from the indexer.
            Dictionary<string,string> cloudDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(download.text);
            
            GlobalData.dictionaryStr = JsonConvert.DeserializeObject<Dictionary<string, string>>(cloudDict["piStr"]);
            GlobalData.dictionary = JsonConvert.DeserializeObject<Dictionary<string, ObscuredDouble>>(cloudDict["piValue"]);
            foreach (var item in GlobalData.dictionaryStr)
            {
                ObscuredPrefs.SetString(item.Key, item.Value);
            }
            foreach (var item in GlobalData.dictionary)
            {
                // For keys containing cz_ the smaller of the local and cloud values is kept, e.g.
                // local 12.5 and cloud 14.0 keep 12.5.
                if (item.Key.Contains("cz_"))
                {
                    double bestRecord = Math.Min(ObscuredPrefs.GetDouble(item.Key), item.Value);
                    ObscuredPrefs.SetDouble(item.Key, bestRecord);
                }
                else
                    ObscuredPrefs.SetDouble(item.Key, item.Value);
            }
            // gameData is serialized again so the page receives it as a quoted JavaScript string
            // literal; a null entry becomes an empty string.
            GlobalData.nowWebView.EvaluateJavaScript("window.SetLocalStorage(" + JsonConvert.SerializeObject(cloudDict["gameData"] ?? "") + ");", (payload) => { });
            
            MessageBoxV2.AddMessage("云端存档读取成功", 3f);
            BtnCloudView(true);
            // Starts the read cooldown that Update shows and that blocks the next read until it
            // reaches zero.
            GlobalData.SetValue("cloudTime",300);      //读档倒计时
        }
        else
        {
            MessageBoxV2.AddMessage("云端存档读取失败", 3f);
            BtnCloudView(true);
        }
    }

    
    private async void SaveCloudSave(ReadOnlyCollection<TapTap.Bootstrap.TapGameSave> collection, TapGameSave gameSave, UniWebViewNativeResultPayload payload)
    {
        Dictionary<string, string> value = new Dictionary<string, string>();
        Dictionary<string, double> tempPiValue = new Dictionary<string, double>();
        // Uploads the current ObscuredPrefs value only for keys already present in
        // GlobalData.dictionary.
        foreach (var data in GlobalData.dictionary)
        {
            tempPiValue.Add(data.Key, ObscuredPrefs.GetDouble(data.Key));
        }
        GlobalData.ReadValueFromLocal();
        value.Add("piValue", JsonConvert.SerializeObject(tempPiValue));
        value.Add("piStr", JsonConvert.SerializeObject(GlobalData.dictionaryStr));
        value.Add("gameData", payload.data);
        // Written before the TapGameSave is built because GameFilePath points at this file.
        SaveJsonCloud(value);
        // The name is the first six characters of the device identifier; progress is vip times ten
        // truncated, e.g. 2.37 gives 23.
        gameSave = new TapGameSave
        {
            Name = SystemInfo.deviceUniqueIdentifier.Substring(0, 6),
            Summary = GlobalData.loginInfo.userName,
            ModifiedAt = DateTime.Now.ToLocalTime(),
            GameFilePath = JsonFile(),
            PlayedTime = 60000,
            ProgressValue = (int)((double)GlobalData.GetValue("vip") * 10),
        };      
        try
        {
            await gameSave.Save();
        }
        catch (Exception)
        {
            MessageBoxV2.AddMessage("云端存档上传失败", 3f);
            BtnCloudView(true);
            return;
        }
        // The old saves are deleted only after the new save uploads, so a failed upload leaves the
        // previous saves in place.
        if (collection.Count > 0)
        {
            Debug.Log("有存档");
            foreach (var data in collection)
            {
                await data.Delete();
            }
        }

        BtnCloudView(true);
        MessageBoxV2.AddMessage("云端存档上传成功", 3f);
    }
    /// <summary>
    /// Only clears the flag; Update shows the logged-out texts and button states on the next frame.
    /// </summary>
    public void BtnTapLoginOut()
    {
        TDSUser.Logout();
        MessageBoxV2.AddMessage("当前账号已退出，请重新登录", 3f);
        GlobalData.loginInfo.isLogin = false;
    }

    private string JsonPath()
    {
        return Application.persistentDataPath + "/JsonPath";
    }

    private string JsonFile()
    {
        return Application.persistentDataPath + "/JsonPath/JsonCloudTemp.json";
    }

    /// <summary>
    /// Creates the directory and file when missing, then overwrites the whole file with the
    /// serialized object.
    /// </summary>
    private void SaveJsonCloud(object data)
    {
        //先判断文件路径是否存在
        if (!System.IO.Directory.Exists(JsonPath()))
        {
            System.IO.Directory.CreateDirectory(JsonPath());
        }

        //判断文件是否存在
        if (!System.IO.File.Exists(JsonFile()))
        {
            System.IO.File.Create(JsonFile()).Close();
        }

        //把对象json转换成字符串
        string content = JsonConvert.SerializeObject(data);

        System.IO.File.WriteAllText(JsonFile(), content);

        Debug.Log("保存成功");

    }

    /// <summary>
    /// WeChat login only shows a notice.
    /// </summary>
    public void BtnWXLogin()
    {
        MessageBoxV2.AddMessage("当前暂不支持微信登录", 3f);
    }
}
