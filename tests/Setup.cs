using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// One collection: the game's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Setup
{
    static readonly Dictionary<string, ObscuredDouble> values = new Dictionary<string, ObscuredDouble>(GlobalData.dictionary);
    static readonly Dictionary<string, string> strings = new Dictionary<string, string>(GlobalData.dictionaryStr);

    /// <summary>A fresh save folder: ObscuredPrefs, localStorage and the sign-in state start empty.</summary>
    public static string FreshData()
    {
        var dir = Path.Combine(Path.GetTempPath(), "program-tests", Path.GetRandomFileName());
        Application.persistentDataPath = dir;
        GlobalData.dictionary = new Dictionary<string, ObscuredDouble>(values);
        GlobalData.dictionaryStr = new Dictionary<string, string>(strings);
        return dir;
    }
}
