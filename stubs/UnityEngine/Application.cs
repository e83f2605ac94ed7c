// Stand-in for Unity's runtime services the scripts call: Application, SystemInfo, Debug, Resources,
// Screen, Input, Random, JsonUtility, value types and attributes. Not Unity's code; the host sets the
// paths, the platform and what is pressed or reachable.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, LinuxPlayer, Android, IPhonePlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static string persistent = Path.Combine(Path.GetTempPath(), "Program");
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string version { get; set; } = "1.0.0";
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string persistentDataPath { get => Directory.CreateDirectory(persistent).FullName; set => persistent = value; }
        public static string dataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Assets");
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static event Action quitting;
        /// <summary>
        /// Here Quit only raises quitting within the call; a Unity player exits the application,
        /// and the Unity editor ignores the call.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, "device_id");
                if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file);
            }
        }
    }

    public static class Debug
    {
        /// <summary>Where the log goes; the host may replace it.</summary>
        public static Action<string> sink = Console.WriteLine;
        public static void Log(object message) => sink("[Log] " + message);
        public static void LogWarning(object message) => sink("[Warning] " + message);
        public static void LogError(object message) => sink("[Error] " + message);
        public static void LogException(Exception e) => sink("[Exception] " + e);
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Registers an asset under a Resources path; a GameObject becomes a prefab, outside the scene.</summary>
        public static void Add(string path, Object asset)
        {
            if (asset is GameObject go) { go.isPrefab = true; go.transform.SetParent(null); }
            assets[path] = asset;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;
        public static Object Load(string path) => assets.TryGetValue(path, out var a) ? a : null;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Input
    {
        public static readonly HashSet<int> pressedButtons = new HashSet<int>();
        public static bool GetMouseButton(int button) => pressedButtons.Contains(button);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerSettings fields = new JsonSerializerSettings { ContractResolver = new FieldsOnly() };
        class FieldsOnly : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type t) =>
                new List<System.Reflection.MemberInfo>(t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance));
        }
        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj, fields);
        /// <summary>
        /// Only public instance fields are read and written here; Unity's JsonUtility also handles
        /// private fields marked SerializeField.
        /// </summary>
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, fields);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

    public class ScriptableObject : Object { }

    public class AssetBundle : Object
    {
        /// <summary>
        /// Always null here, while Unity loads the bundle from the file and gives null only when
        /// that fails.
        /// </summary>
        public static AssetBundle LoadFromFile(string path) => null;
        public Object LoadAsset(string name) => null;
    }

    /// <summary>Java objects of an Android device, which is not here: off Android they throw, as Unity's do.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) => throw new Exception("AndroidJavaObject " + className + ": no Android device");
        public T Call<T>(string method, params object[] args) => throw new NotSupportedException();
        public void Call(string method, params object[] args) => throw new NotSupportedException();
        public T Get<T>(string field) => throw new NotSupportedException();
        public T GetStatic<T>(string field) => throw new NotSupportedException();
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
