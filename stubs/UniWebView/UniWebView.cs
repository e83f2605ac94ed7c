// Stand-in for the UniWebView plug-in's web view: reads local pages and runs their scripts in Jint.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Jint;
using Jint.Native;
using Jint.Runtime;
using Newtonsoft.Json;
using UnityEngine;

public enum UniWebViewTransitionEdge { None, Top, Left, Bottom, Right }

public class UniWebViewNativeResultPayload
{
    public string identifier;
    public string resultCode;
    public string data;
}

public class UniWebViewMessage
{
    public string RawMessage;
    public string Path;

    public UniWebViewMessage(string raw)
    {
        RawMessage = raw;
        Path = Uri.UnescapeDataString(raw.Substring(raw.IndexOf("://", StringComparison.Ordinal) + 3).Split('?')[0]);
    }
}

public static class UniWebViewHelper
{
    public static string StreamingAssetURLForPath(string path) => "file://" + Application.streamingAssetsPath + "/" + path;
}

public class UniWebView : MonoBehaviour
{
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);

    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;
    public event ShouldCloseDelegate OnShouldClose;

    public bool isVisible;
    public Rect Frame { get; set; }
    public int textZoom = 100;
    public string url;

    Jint.Engine engine;
    string next;      // page the running script navigated to
    bool loading;     // messages raised while a page loads wait for the frame loop

    /// <summary>
    /// skipEncoding and readAccessURL are ignored here, whereas UniWebView uses them for URL
    /// encoding and local file read access.
    /// </summary>
    public void Load(string url, bool skipEncoding = false, string readAccessURL = null) => Open(url);

    void Open(string pageUrl)
    {
        string html, dir;
        try
        {
            if (pageUrl.Contains("://") && !pageUrl.StartsWith("file://")) throw new NotSupportedException("only local pages can be loaded: " + pageUrl);
            var path = PathOf(pageUrl);
            html = File.ReadAllText(path);
            dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
        }
        catch (Exception e)
        {
            UnityEngine.Engine.Schedule(0, () => OnPageErrorReceived?.Invoke(this, e is FileNotFoundException || e is DirectoryNotFoundException ? 404 : -1, e.Message));
            return;
        }
        url = pageUrl;
        next = null;
        loading = true;
        engine = new Jint.Engine();
        engine.SetValue("window", engine.Global);
        engine.SetValue("location", new Location(this));
        engine.SetValue("localStorage", new LocalStorage());
        // Only script elements run, in page order, with window, location and localStorage as the
        // only browser objects; a script that touches document or other DOM APIs throws and is
        // logged, where a real web view would render the page.
        foreach (Match m in Regex.Matches(html, @"<script\b([^>]*)>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
        {
            var src = Regex.Match(m.Groups[1].Value, @"src\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);
            try { engine.Execute(src.Success ? File.ReadAllText(System.IO.Path.Combine(dir, src.Groups[1].Value)) : m.Groups[2].Value); }
            catch (Exception e) { Debug.LogError("UniWebView script error in " + pageUrl + ": " + e.Message); }
        }
        loading = false;
        var go = next;
        next = null;
        UnityEngine.Engine.Schedule(0, () =>
        {
            OnPageFinished?.Invoke(this, 200, pageUrl);
            if (go != null) Open(go);
        });
    }

    static string PathOf(string pageUrl) =>
        Uri.UnescapeDataString((pageUrl.StartsWith("file://") ? pageUrl.Substring(7) : pageUrl).Split('?', '#')[0]);

    // location.href = ... : a message for "uniwebview://", else the page to load next.
    void Navigate(string href)
    {
        if (href.StartsWith("uniwebview://"))
        {
            var message = new UniWebViewMessage(href);
            if (loading) UnityEngine.Engine.Schedule(0, () => OnMessageReceived?.Invoke(this, message));
            else OnMessageReceived?.Invoke(this, message);
        }
        else if (href.Contains("://")) next = href;
        else next = "file://" + System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(PathOf(url)), href));
    }

    /// <summary>
    /// Here the script runs at once and completionHandler is called before this method returns; in
    /// UniWebView the result arrives later from the native web view.
    /// </summary>
    public void EvaluateJavaScript(string jsString, Action<UniWebViewNativeResultPayload> completionHandler = null)
    {
        var payload = new UniWebViewNativeResultPayload { identifier = Guid.NewGuid().ToString(), resultCode = "0", data = "" };
        if (engine == null) { payload.resultCode = "-1"; payload.data = "no page loaded"; }
        else
        {
            next = null;
            try
            {
                var v = engine.Evaluate(jsString);
                payload.data = v.IsUndefined() || v.IsNull() ? ""
                    : v.IsObject() ? TextOf(new Jint.Native.Json.JsonSerializer(engine).Serialize(v))
                    : TypeConverter.ToString(v);
            }
            catch (Exception e) { payload.resultCode = "-1"; payload.data = e.Message; }
            var go = next;
            next = null;
            if (go != null) UnityEngine.Engine.Schedule(0, () => Open(go));
        }
        completionHandler?.Invoke(payload);
    }

    static string TextOf(JsValue v) => v.IsUndefined() ? "" : v.AsString();

    /// <summary>
    /// Fade, edge and duration are ignored and completionHandler runs at once, whereas UniWebView
    /// animates the transition first.
    /// </summary>
    public void Show(bool fade = false, UniWebViewTransitionEdge edge = UniWebViewTransitionEdge.None, float duration = 0.4f, Action completionHandler = null)
    {
        isVisible = true;
        completionHandler?.Invoke();
    }

    public void Hide(bool fade = false, UniWebViewTransitionEdge edge = UniWebViewTransitionEdge.None, float duration = 0.4f, Action completionHandler = null)
    {
        isVisible = false;
        completionHandler?.Invoke();
    }

    public void SetTextZoom(int textZoom) => this.textZoom = textZoom;

    /// <summary>What the user's close button (Android back key) does: asks OnShouldClose, hides the view when it agrees.</summary>
    public bool Close()
    {
        var close = OnShouldClose?.Invoke(this) ?? true;
        if (close) isVisible = false;
        return close;
    }

    public class Location
    {
        readonly UniWebView view;
        public Location(UniWebView view) => this.view = view;
        public string href { get => view.url; set => view.Navigate(value); }
    }

    // localStorage: one JSON file under persistentDataPath, shared by every page.
    public class LocalStorage
    {
        static string File => System.IO.Path.Combine(Application.persistentDataPath, "localStorage.json");

        static Dictionary<string, string> Read() => System.IO.File.Exists(File)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(System.IO.File.ReadAllText(File))
            : new Dictionary<string, string>();

        static void Write(Dictionary<string, string> items) => System.IO.File.WriteAllText(File, JsonConvert.SerializeObject(items));

        public string getItem(string key) => Read().TryGetValue(key, out var value) ? value : null;
        public void setItem(string key, JsValue value) { var items = Read(); items[key] = TypeConverter.ToString(value); Write(items); }
    }
}
