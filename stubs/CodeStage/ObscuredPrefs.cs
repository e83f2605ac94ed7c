// Stand-in for Code Stage's Anti-Cheat Toolkit ObscuredPrefs (CodeStage.AntiCheat.Storage): doubles and
// strings by key, kept as plain JSON in a file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace CodeStage.AntiCheat.Storage
{
    public static class ObscuredPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(UnityEngine.Application.persistentDataPath, "ObscuredPrefs.json");

        // Loaded on first use and again whenever persistentDataPath points elsewhere.
        static Dictionary<string, object> Values
        {
            get
            {
                var file = FilePath;
                if (values == null || loadedFrom != file)
                {
                    values = File.Exists(file)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) ?? new Dictionary<string, object>()
                        : new Dictionary<string, object>();
                    loadedFrom = file;
                }
                return values;
            }
        }

        public static double GetDouble(string key, double defaultValue = 0)
        {
            return Values.TryGetValue(key, out var v) && v != null && !(v is string) ? Convert.ToDouble(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetDouble(string key, double value) { Values[key] = value; Save(); }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value) { Values[key] = value; Save(); }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
    }
}

namespace CodeStage.AntiCheat.Storage.Encrypted
{
    // Only named by a using directive (ExchangeCode.ChangeTip.cs); nothing in it is called, so this keeps the namespace.
    internal static class Placeholder { }
}
