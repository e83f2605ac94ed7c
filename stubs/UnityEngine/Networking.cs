// Stand-in for UnityEngine.Networking's UnityWebRequest: real HTTP through HttpClient, and file:// URLs.
// Not Unity's code. STUB_URL_MAP="fromPrefix=toPrefix;..." rewrites request URLs, so that the servers the
// scripts name are reached on this machine.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task task;
        public override bool isDone { get => task.IsCompleted; internal set { } }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        /// <summary>
        /// A request that takes longer than 10 seconds fails with ConnectionError here;
        /// UnityWebRequest has no timeout by default.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly string method;
        HttpResponseMessage response;
        UnityWebRequestAsyncOperation operation;

        public string url { get; }
        public DownloadHandler downloadHandler { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone => operation != null && operation.isDone;

        public UnityWebRequest(string url) : this(url, "GET") { }
        UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public static UnityWebRequest Get(string url) => new UnityWebRequest(url) { downloadHandler = new DownloadHandlerBuffer() };
        public static UnityWebRequest Head(string url) => new UnityWebRequest(url, "HEAD");

        public static string MapUrl(string url)
        {
            foreach (var pair in (Environment.GetEnvironmentVariable("STUB_URL_MAP") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('=', 2);
                if (parts.Length == 2 && url.StartsWith(parts[0])) return parts[1] + url.Substring(parts[0].Length);
            }
            return url;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // Calling this a second time starts a new request here, whereas Unity throws if the
            // request has already been sent.
            operation = new UnityWebRequestAsyncOperation { task = Send(MapUrl(url)) };
            return operation;
        }

        async Task Send(string target)
        {
            try
            {
                string body;
                if (target.StartsWith("file://"))
                {
                    body = await File.ReadAllTextAsync(new Uri(target).LocalPath);
                    responseCode = 200;
                }
                else
                {
                    response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), target));
                    responseCode = (long)response.StatusCode;
                    body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        result = Result.ProtocolError;
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                }
                if (downloadHandler != null) downloadHandler.text = body;
                if (result == Result.InProgress) result = Result.Success;
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
        }

        public string GetResponseHeader(string name)
        {
            if (response == null) return null;
            if (response.Headers.TryGetValues(name, out var values) || response.Content.Headers.TryGetValues(name, out values))
                return string.Join(", ", values);
            return null;
        }

        public void Dispose() => response?.Dispose();
    }
}
