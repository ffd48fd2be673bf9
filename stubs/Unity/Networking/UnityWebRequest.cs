// Stands in for Unity's UnityEngine.Networking.UnityWebRequest: real HTTP (3 s timeout); the game's server address maps to env var SCOREBOARD_URL.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using UnityEngine.Stubs;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        /// <summary>The address the game names for its scoreboard server.</summary>
        const string GameServer = "https://scoreboard.example/";
        /// <summary>
        /// Unity's requests wait without limit unless timeout is set. Here each request gives up
        /// after 3 seconds and reports "Request timeout" as a network error.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };

        readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isDone { get; private set; }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        }

        public static UnityWebRequest Put(string uri, string bodyData)
        {
            return new UnityWebRequest(uri, "PUT") {
                downloadHandler = new DownloadHandlerBuffer(),
                uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(bodyData))
            };
        }

        public void SetRequestHeader(string name, string value)
        {
            headers.Add(new KeyValuePair<string, string>(name, value));
        }

        /// <summary>Sends the request at once and waits for the answer; the returned operation is already done.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            string address = url;
            if (address.StartsWith(GameServer)) {
                string target = Environment.GetEnvironmentVariable("SCOREBOARD_URL") ?? "http://127.0.0.1:5080/";
                address = target.TrimEnd('/') + "/" + address.Substring(GameServer.Length);
            }
            try {
                var request = new HttpRequestMessage(new HttpMethod(method), address);
                if (uploadHandler != null) request.Content = new ByteArrayContent(uploadHandler.data);
                foreach (var h in headers) {
                    if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using (var response = client.Send(request)) {
                    responseCode = (long)response.StatusCode;
                    var body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    if (downloadHandler != null) downloadHandler.data = body;
                    if (responseCode >= 400) {
                        isHttpError = true;
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                }
            } catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException) {
                isNetworkError = true;
                error = e is HttpRequestException ? "Cannot connect to destination host" : "Request timeout";
            }
            isDone = true;
            StubLog.Write("Http", method + " " + address + " -> " + (error ?? responseCode.ToString()));
            return new UnityWebRequestAsyncOperation(this);
        }

        /// <summary>
        /// This does nothing, so the request and its handlers stay readable after it. Unity's
        /// Dispose releases the request's native resources.
        /// </summary>
        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; private set; }

        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
            isDone = request.isDone;
        }
    }

    public abstract class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text { get { return data == null ? null : Encoding.UTF8.GetString(data); } }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public abstract class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
}
