// Stand-in for UnityEngine.WWW and WWWForm: real HTTP on a background task, so isDone turns true by
// itself. GAME_SERVER (e.g. http://127.0.0.1:8090), when set, replaces scheme and host of any URL
// whose host ends with ".example" (the game's own servers) or is www.google.com (the code's probe of
// the network). A request to that server is answered within the frame that first asks isDone, as
// the near server of a device answers within a few frames. POST bodies are form-urlencoded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, string value, Encoding e) => AddField(fieldName, value);
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        /// <summary>
        /// The bytes go as a Base64 text field of the urlencoded body; Unity sends them raw in a
        /// multipart form.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents) => AddField(fieldName, Convert.ToBase64String(contents ?? new byte[0]));
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType = null) => AddBinaryData(fieldName, contents);
        public Dictionary<string, string> headers => new Dictionary<string, string> { ["Content-Type"] = "application/x-www-form-urlencoded" };
        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&",
            fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = Timeout.InfiniteTimeSpan };
        readonly Task task;
        readonly bool ours;
        string m_Text = "", m_Error;
        byte[] m_Bytes = new byte[0];

        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            var target = Redirect(url, out ours);
            task = Task.Run(() => Fetch(target, postData, headers, ours ? 30 : 5));
        }

        public string url { get; }
        public bool isDone => ours ? task.Wait(TimeSpan.FromSeconds(30)) : task.IsCompleted;
        /// <summary>
        /// Jumps from 0 to 1 at completion; Unity reports the fraction received along the way.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public float uploadProgress => progress;
        public string text => isDone ? m_Text : "";
        public byte[] bytes => isDone ? m_Bytes : new byte[0];
        public int bytesDownloaded => bytes.Length;
        /// <summary>null on success; the status ("404 Not Found") or the failure's message otherwise.</summary>
        public string error => isDone ? m_Error : null;
        public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
        public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
        public override bool keepWaiting => !isDone;
        public void Dispose() { }

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
        public static string UnEscapeURL(string s) => WebUtility.UrlDecode(s);

        static string Redirect(string url, out bool ours)
        {
            ours = false;
            var server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server) || !Uri.TryCreate(url, UriKind.Absolute, out var u)) return url;
            if (!u.Host.EndsWith(".example", StringComparison.OrdinalIgnoreCase) && !u.Host.Equals("www.google.com", StringComparison.OrdinalIgnoreCase)) return url;
            ours = true;
            return server.TrimEnd('/') + u.PathAndQuery;
        }

        async Task Fetch(string target, byte[] postData, Dictionary<string, string> headers, int seconds)
        {
            try
            {
                using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(seconds)))
                using (var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target))
                {
                    if (postData != null)
                    {
                        req.Content = new ByteArrayContent(postData);
                        req.Content.Headers.TryAddWithoutValidation("Content-Type",
                            headers != null && headers.TryGetValue("Content-Type", out var ct) ? ct : "application/x-www-form-urlencoded");
                    }
                    if (headers != null)
                        foreach (var h in headers.Where(h => h.Key != "Content-Type")) req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (var resp = await client.SendAsync(req, cts.Token).ConfigureAwait(false))
                    {
                        var body = await resp.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
                        var rh = new Dictionary<string, string>();
                        // Keys are upper-cased as in Unity, but the status line that Unity files
                        // under STATUS is not added.
                        foreach (var h in resp.Headers.Concat(resp.Content.Headers)) rh[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        responseHeaders = rh;
                        m_Bytes = body;
                        m_Text = Encoding.UTF8.GetString(body);
                        if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException) { m_Error = "Request timeout"; }
            catch (Exception e) { m_Error = e.InnerException?.Message ?? e.Message; }
        }
    }
}
