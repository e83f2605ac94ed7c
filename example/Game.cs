// The host: does Unity's part. Builds the scene as Unity's editor would hold it, runs the frame loop,
// and reads commands from stdin. Prints the Debug output and each toast.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using EasyExcel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the scene, then plays both Unity and the player: Frame advances the engine and collects
/// new toasts, while Click and Command drive the scripts through UI events and reflection.
/// </summary>
public class Game
{
    public GameObject Canvas, MainObject;
    public Main Main;
    public UniWebView WebView;
    public readonly List<string> Toasts = new List<string>();
    /// <summary>
    /// Toast objects already printed; HashSet.Add fails for one seen before, so a toast that stays
    /// up for many frames is printed and recorded once.
    /// </summary>
    readonly HashSet<GameObject> shown = new HashSet<GameObject>();
    public bool Quit;
    /// <summary>
    /// The Game that Build made last; the quitting handler sets Quit on it, so Build must have run
    /// before Application.Quit is called.
    /// </summary>
    static Game current;

    /// <summary>
    /// A static constructor runs once per process, so calling Build again adds no second handler;
    /// the single handler reads current when it fires and so reaches the newest game.
    /// </summary>
    static Game() => Application.quitting += () => { current.Quit = true; Console.WriteLine("[Quit]"); };

    static GameObject Node(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    static T Add<T>(string name, Transform parent) where T : Component, new() => Node(name, parent).AddComponent<T>();

    /// <summary>
    /// Assigns a field by name, private ones too, as the editor's serialized references would; a
    /// name matching no field makes GetField return null and SetValue throw.
    /// </summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>Unloads any earlier scene and builds the game's scene and prefabs.</summary>
    public static Game Build()
    {
        Engine.Reset();
        var game = current = new Game();

        // Prefabs that Resources loads.
        var messageText = Node("MessageText");
        messageText.AddComponent<Animator>();
        Add<Text>("Text", Node("Bg", messageText.transform).transform);
        Resources.Add("MessageText", messageText);
        Resources.Add("MessageBox", Node("MessageBox"));
        var canvasPrefab = Node("Canvas");
        Node("MessageBox", canvasPrefab.transform);
        Resources.Add("Canvas", canvasPrefab);
        var dialog = Node("CommonDialog");
        Node("UI", dialog.transform);
        var mask = Node("Mask", dialog.transform);
        mask.AddComponent<Image>();
        mask.AddComponent<CommonDialog>();
        Resources.Add("Dialog/CommonDialog", dialog);
        var table = new EERowDataCollection();
        table.rows.Add("row 1");
        Resources.Add("EasyExcelGenerated/EasyExcelGenerated", table);

        // The scene.
        var canvas = game.Canvas = Node("Canvas");
        var c = canvas.transform;
        // Frame looks this child up by this exact name each frame and treats its children as
        // toasts.
        Node("MessageBox", c);
        var login = Node("LoginView", c).transform;
        var mainView = Node("MainView", c).transform;
        var panels = Node("Panels", c).transform;
        var shop = Node("Shop", mainView).transform;
        var videoItem = Node("item0", shop);
        var shopItem = Node("shopItemM", shop).transform;
        Add<Text>("Desc", shopItem);
        Add<Text>("Name", shopItem);

        var mainObject = game.MainObject = Node("Main");
        var setUp = Add<SetUpControl>("SetUp", mainObject.transform);
        game.WebView = Add<UniWebView>("WebView", c);
        var main = game.Main = mainObject.AddComponent<Main>();
        // Each string must equal a field name on Main exactly as spelled there, because Set finds
        // the field by that name.
        Set(main, "webView", game.WebView);
        Set(main, "debuglog", Add<Text>("DebugLog", login));
        Set(main, "GameStart", Node("GameStart", login));
        Set(main, "AntiAddiction", Node("AntiAddiction", login));
        Set(main, "shopItemM", shopItem.gameObject);
        Set(main, "MianView", mainView.gameObject);
        Set(main, "LoginView", login.gameObject);
        Set(main, "ProgressView", Node("ProgressView", login));
        Set(main, "MG", Add<Text>("MG", mainView));
        Set(main, "VideoDescText", Add<Text>("VideoDesc", mainView));
        var videoBtn = Add<Button>("VideoBtn", mainView);
        // Clicking VideoBtn through Click reaches this listener only while the button is enabled
        // and interactable.
        videoBtn.onClick.AddListener(() => main.OnBtnBuy1(videoItem));
        Set(main, "VideoBtn", videoBtn);
        Set(main, "WXLoginBtn", Node("WXLoginBtn", login));
        Set(main, "QQLoginBtn", Node("QQLoginBtn", login));
        Set(main, "rewardTime", Add<Text>("RewardTime", mainView));
        Set(main, "setUp", setUp);

        var account = Node("Account", panels).AddComponent<Account>();
        var a = account.transform;
        account.Title = Add<Text>("Title", a);
        account.PlayerInfo = Add<Text>("PlayerInfo", a);
        account.cloudTime = Add<Text>("CloudTime", a);
        account.WXLoginBtn = Add<Button>("WXLogin", a);
        account.TapLoginBtn = Add<Button>("TapLogin", a);
        account.LeanCloudSaveBtn = Add<Button>("LeanCloudSave", a);
        account.LeanCloudReadBtn = Add<Button>("LeanCloudRead", a);
        account.Logout = Add<Button>("Logout", a);

        var userId = Add<Text>("UserID", panels);
        var exchange = Node("ExchangeCode", panels).AddComponent<ExchangeCode>();
        exchange.InputFieldObj = Add<InputField>("CodeInput", exchange.transform);
        exchange.UserID = userId;
        exchange.Version = Add<Text>("Version", exchange.transform);

        var explain = Node("GameExplain", panels).AddComponent<GameExplain>();
        explain.UserID = userId;
        explain.GameExplainText = Add<Text>("ExplainText", explain.transform);
        explain.QQTitleText = Add<Text>("QQTitle", explain.transform);
        explain.QQText = Add<Text>("QQText", explain.transform);

        var list = Node("NSList", panels).AddComponent<NSList>();
        list.player = Node("player", Node("List", list.transform).transform);
        foreach (var name in new[] { "Index", "Name", "Num" }) Add<Text>(name, list.player.transform);

        var view = Node("ViewChange", panels).AddComponent<ViewChange>();
        foreach (var i in Enumerable.Range(1, 5))
        {
            var toggle = Add<Toggle>("Toggle" + i, view.transform);
            // The listener ignores the new value and passes the toggle's name; toggle is declared
            // inside the loop, so each listener captures its own toggle.
            toggle.onValueChanged.AddListener(_ => view.isToggleOn(toggle.name));
            // The toggle's name doubles as the field name, so ViewChange needs fields Toggle1 to
            // Toggle5.
            Set(view, toggle.name, toggle);
        }

        var delay = Node("DelayButton", panels);
        delay.AddComponent<Button>();
        delay.AddComponent<ButtonDelay>();

        Node("ExcelLoader").AddComponent<ExampleCustomDataLoader>();
        return game;
    }

    /// <summary>One frame; each new toast is printed once.</summary>
    public void Frame(float dt = 0.1f)
    {
        Engine.Tick(dt);
        var box = Canvas.transform.Find("MessageBox");
        for (int i = 0; i < box.childCount; i++)
        {
            var message = box.GetChild(i).gameObject;
            if (!shown.Add(message)) continue;
            // Child 0 of child 0 is the Text that the MessageText prefab holds under Bg; a message
            // laid out otherwise throws here.
            var text = message.transform.GetChild(0).GetChild(0).GetComponent<Text>().text;
            Toasts.Add(text);
            Console.WriteLine("[Toast] " + text);
        }
    }

    /// <summary>Runs frames for the given seconds of game time, letting real work (HTTP, files) finish between them.</summary>
    public void Wait(float seconds)
    {
        // Each pass advances 0.1 s of game time, matching Frame's default dt, so Wait(3) runs
        // about 30 frames; the loop also stops as soon as Quit is set.
        for (float t = 0; t < seconds && !Quit; t += 0.1f)
        {
            Frame();
            Thread.Sleep(1);
        }
    }

    /// <summary>Runs frames until the condition holds, for at most timeout seconds of real time.</summary>
    public bool WaitUntil(Func<bool> condition, float timeout = 10f)
    {
        // The deadline is in real time, unlike Wait; the condition is tested before each frame, so
        // one that already holds returns true without running any frame.
        var end = DateTime.UtcNow.AddSeconds(timeout);
        while (!condition())
        {
            if (DateTime.UtcNow > end) return false;
            Frame();
            Thread.Sleep(2);
        }
        return true;
    }

    /// <summary>An object of the scene by name, active or not.</summary>
    public GameObject Find(string name) => Find(Canvas.transform, name) ?? Find(MainObject.transform, name);

    /// <summary>
    /// Depth-first, parent before children; the first match wins, so a name repeated in the tree
    /// resolves to the earliest one in that order.
    /// </summary>
    static GameObject Find(Transform t, string name)
    {
        if (t.name == name) return t.gameObject;
        for (int i = 0; i < t.childCount; i++)
        {
            var found = Find(t.GetChild(i), name);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>Presses the object's button, or calls a public method of one of its components as a button's onClick would.</summary>
    public void Click(string objectName, string method = null, string arg = null)
    {
        var target = Find(objectName) ?? throw new Exception("no object " + objectName);
        var button = target.GetComponent<Button>();
        // Without a method, the target acts as a button first, then as a toggle; otherwise the
        // first MonoBehaviour that has a public instance method of that name is used.
        if (string.IsNullOrEmpty(method) && button != null)
        {
            if (button.enabled && button.interactable) button.onClick.Invoke();
            return;
        }
        var toggle = target.GetComponent<Toggle>();
        if (string.IsNullOrEmpty(method) && toggle != null)
        {
            if (toggle.enabled) toggle.isOn = !toggle.isOn;
            return;
        }
        foreach (var component in target.GetComponents<MonoBehaviour>())
        {
            // With method null and neither a Button nor a Toggle, GetMethod(null) throws
            // ArgumentNullException, so a bare click needs one of them.
            var m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (m == null) continue;
            var p = m.GetParameters();
            // Only the first parameter is filled: a GameObject is found by name (click Main
            // OnBtnBuy1 item0 passes item0), a PointerEventData is made empty, and anything else
            // is converted from text, so "5" becomes 5 for an int.
            object value = p.Length == 0 ? null
                : p[0].ParameterType == typeof(GameObject) ? Find(arg) ?? throw new Exception("no object " + arg)
                : p[0].ParameterType == typeof(PointerEventData) ? new PointerEventData()
                : Convert.ChangeType(arg, p[0].ParameterType);
            // Exceptions inside the method arrive wrapped in TargetInvocationException; logging
            // the inner one shows the script's own error and the command still ends normally.
            try { m.Invoke(component, p.Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return;
        }
        throw new Exception(objectName + " has no method " + method);
    }

    /// <summary>Prints the text of every active Text and InputField under the object, one per line.</summary>
    static void PrintTexts(Transform t)
    {
        // Returning at an inactive node skips its whole subtree, so only objects active all the
        // way down print, and an inactive start prints nothing.
        if (!t.gameObject.activeSelf) return;
        foreach (var text in t.gameObject.GetComponents<Text>()) Console.WriteLine(t.name + ": " + text.text);
        foreach (var input in t.gameObject.GetComponents<InputField>()) Console.WriteLine(t.name + ": " + input.text);
        for (int i = 0; i < t.childCount; i++) PrintTexts(t.GetChild(i));
    }

    public void Command(string line)
    {
        // At most three parts: command, object, and the rest kept whole, so type can enter text
        // that contains spaces.
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string Arg(int i) => words.Length > i ? words[i] : null;
        switch (words[0])
        {
            // The rest splits again into method and argument: click Main OnBtnBuy1 item0 gives
            // Click("Main", "OnBtnBuy1", "item0"); with no rest the method is empty, so Click
            // presses the button or toggle.
            case "click": var rest = (Arg(2) ?? "").Split(' ', 2); Click(Arg(1), rest[0], rest.Length > 1 ? rest[1] : null); break;
            // A missing text clears the field; an unknown object makes Find return null and this
            // line throw, which Program prints.
            case "type": Find(Arg(1)).GetComponent<InputField>().text = Arg(2) ?? ""; break;
            case "text": PrintTexts(Find(Arg(1)).transform); break;
            case "wait": Wait(float.Parse(Arg(1))); break;
            case "focus": Engine.Broadcast("OnApplicationFocus", bool.Parse(Arg(1))); break;
            // Any word other than up counts as down, so mouse 0 x presses button 0.
            case "mouse": if (Arg(2) == "up") Input.pressedButtons.Remove(int.Parse(Arg(1))); else Input.pressedButtons.Add(int.Parse(Arg(1))); break;
            case "dialog": ComFunc.DialogShow(Arg(1)); break;
            // The script is the trimmed line after its first three characters, keeping its own
            // spaces; a bare js makes Substring throw.
            case "js": WebView.EvaluateJavaScript(line.Trim().Substring(3), r => Console.WriteLine("[JS] " + r.resultCode + " " + r.data)); break;
            case "close": WebView.Close(); break;
            default: Console.WriteLine("[Host] unknown command: " + words[0]); break;
        }
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        var game = Game.Build();
        Console.WriteLine("commands: click OBJECT METHOD [ARG] | type OBJECT TEXT | text OBJECT | wait SECONDS | focus true|false | mouse BUTTON down|up | dialog NAME | js CODE | close | quit");
        // Three seconds of game time, about 30 frames, let start-up work settle before the first
        // line is read.
        game.Wait(3);
        string line;
        while (!game.Quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            try { game.Command(line); } catch (Exception e) { Console.WriteLine("[Host] " + e.Message); }
            // Half a second of game time after each command lets its results show before the next
            // line is read.
            game.Wait(0.5f);
        }
    }
}
