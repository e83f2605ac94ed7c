// Stand-in for the game's server (GlobalData.url): VIP payments, login data, the current version, and the
// time (every answer carries a Date header, as the site ComFunc asks for the time does). Runs on 127.0.0.1;
// STUB_URL_MAP points the scripts' fixed addresses here. Billing answers unpaid: only a test's own
// in-process call to RecordPayment records a payment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class GameServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, List<int>> payments = new Dictionary<string, List<int>>();
    readonly Dictionary<string, Dictionary<string, string>> users;

    public string Version = "1.0.0";
    public Func<DateTime> Clock = () => DateTime.UtcNow;
    public string Url { get; }

    public GameServer(int port)
    {
        Url = "http://127.0.0.1:" + port;
        users = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")));
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void RecordPayment(string userID, int amount)
    {
        lock (payments)
        {
            if (!payments.ContainsKey(userID)) payments[userID] = new List<int>();
            payments[userID].Add(amount);
        }
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); } catch (Exception) { return; }
            var q = context.Request.QueryString;
            var (status, body) = context.Request.Url.AbsolutePath switch
            {
                "/" => (200, ""),
                "/paymentInfo" => (200, Payment(q["userID"] ?? "")),
                "/loginData" => users.TryGetValue(q["unionid"] ?? "", out var user) ? (200, JsonSerializer.Serialize(user)) : (404, "{}"),
                "/version" => (200, Version),
                _ => (404, ""),
            };
            var response = context.Response;
            response.StatusCode = status;
            response.Headers["Date"] = Clock().ToString("r");
            var bytes = Encoding.UTF8.GetBytes(body);
            if (context.Request.HttpMethod != "HEAD") response.OutputStream.Write(bytes);
            response.Close();
        }
    }

    string Payment(string userID)
    {
        lock (payments)
        {
            var list = payments.TryGetValue(userID, out var l) ? l : new List<int>();
            return JsonSerializer.Serialize(new { code = 0, data = new { total_amount = list.Sum(), payment_info = list } });
        }
    }

    public void Dispose() => listener.Close();

    public static void Main(string[] args)
    {
        using var server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : 5800);
        Console.WriteLine("game server stand-in on " + server.Url);
        Thread.Sleep(Timeout.Infinite);
    }
}
