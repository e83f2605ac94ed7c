using System;
using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// One collection: the game's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Setup
{
    public static readonly List<string> Log = new List<string>();
    /// <summary>The game's server stand-in; the code's fixed addresses reach it through STUB_URL_MAP.</summary>
    public static readonly GameServer Server = StartServer();
    /// <summary>
    /// These are snapshots of the values as the code first starts them. FreshData copies them so
    /// changes in one test don't leak into the next.
    /// </summary>
    static readonly Dictionary<string, ObscuredDouble> values = new Dictionary<string, ObscuredDouble>(GlobalData.dictionary);
    static readonly Dictionary<string, string> strings = new Dictionary<string, string>(GlobalData.dictionaryStr);

    static GameServer StartServer()
    {
        // Coroutines and the server may log from other threads, so the list is locked.
        Debug.sink = line => { lock (Log) Log.Add(line); };
        // The port depends on the process id so that separate test processes don't collide.
        var server = new GameServer(5900 + Environment.ProcessId % 1000);
        Environment.SetEnvironmentVariable("STUB_URL_MAP", GlobalData.url + "=" + server.Url + ";https://www.baidu.com=" + server.Url);
        return server;
    }

    /// <summary>A fresh save folder (ObscuredPrefs, localStorage, sign-in and saves start empty), and the game's values as the code starts them.</summary>
    public static string FreshData()
    {
        // A random folder per call gives every test an empty save.
        var dir = Path.Combine(Path.GetTempPath(), "program-tests", Path.GetRandomFileName());
        Application.persistentDataPath = dir;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Server.Version = Application.version;
        Server.Clock = () => DateTime.UtcNow;
        GlobalData.dictionary = new Dictionary<string, ObscuredDouble>(values);
        GlobalData.dictionaryStr = new Dictionary<string, string>(strings);
        GlobalData.codeOpen = false;
        // Toasts from an earlier test would otherwise satisfy the waits.
        MessageBoxV2.messageList.Clear();
        return dir;
    }

    /// <summary>The example's scene on fresh data, run until the game has started (the shop filled from the page).</summary>
    public static Game StartGame()
    {
        FreshData();
        var game = Game.Build();
        Assert.True(game.WaitUntil(() => game.Find("item1") != null));
        return game;
    }

    public static bool Logged(string text)
    {
        lock (Log) return Log.Exists(line => line.Contains(text));
    }
}
