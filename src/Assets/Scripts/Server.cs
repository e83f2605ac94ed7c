/*
 * Keeps one shared Server instance, created lazily under a lock, and offers a coroutine that
 * fetches login data for a unionid with an HTTP GET. The coroutine turns the JSON reply into a
 * string dictionary and hands it to the caller's callback; on a connection or protocol error it
 * only logs, and the callback never runs. It must be run as a Unity coroutine.
 */
using System.Net.Sockets;
using System.Threading;
using System;
using System.Collections;
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine.Networking;

public class Server
{
    //申明成员属性
    public static Server Instance
    {
        //属性get方法
        get
        {
            if (Server.instance == null)
            {
                object lockObject;
                Monitor.Enter(lockObject = Server.syncRoot);
                try
                {
                    // Checks again inside the lock so two threads that both passed the outer check
                    // create only one instance.
                    bool flag = Server.instance == null;
                    if (flag)
                    {
                        //实例化当前类
                        Server.instance = new Server();
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }
            return Server.instance;
        }
    }
    //私有构造函数，防止外部实例化
    private Server()
    {
    }

    //协程
	public static IEnumerator GetLoginData(string unionid,Action<Dictionary<string,string>> res)
	{
        //Get方式请求的地址，带上unionid与数据类型参数
        string path = GlobalData.loginDataUrl + "?unionid=" + unionid;
        path += "&dataType=login";
        //构造一个Get请求
        using UnityWebRequest post = UnityWebRequest.Get(path);
        //等待请求完成
        yield return post.SendWebRequest();
        //判断这个响应如果结果为错误或者协议错误
        if (post.result == UnityWebRequest.Result.ConnectionError || post.result == UnityWebRequest.Result.ProtocolError)
        {
            // The callback is skipped here, so callers get no result on failure.
            Debug.LogError(post.error);
        }
        else
        {
           //反序列化Json返回字符串到Dictionary
            res(JsonConvert.DeserializeObject<Dictionary<string, string>>(post.downloadHandler.text));
        }
	}
    /// <summary>
    /// Volatile so the unlocked first read sees a fully built instance.
    /// </summary>
    private static volatile Server instance;

    private static object syncRoot = new object();
}
