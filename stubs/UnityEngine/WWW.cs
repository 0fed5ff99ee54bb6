// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient. The code's server
// "http://server.example/" is rewritten to the address in the environment variable SERVER_URL (the
// local stand-in server); with no SERVER_URL, or for any other address, nothing is called and the
// request ends with an error.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        internal List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) { files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName, mimeType ?? "application/octet-stream")); }
    }

    public class WWW : IDisposable
    {
        public const string code_Server = "http://server.example/";
        static readonly HttpClient client = new HttpClient();
        volatile bool done;
        byte[] data;
        string _error;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            string mapped = Map(url);
            if (mapped == null) { _error = "no server for " + url + " (set SERVER_URL)"; done = true; return; }
            Task.Run(() => Load(mapped, form));
        }

        public static string Map(string url)
        {
            string server = Environment.GetEnvironmentVariable("SERVER_URL");
            if (string.IsNullOrEmpty(server) || url == null || !url.StartsWith(code_Server, StringComparison.Ordinal)) return null;
            if (!server.EndsWith("/")) server += "/";
            return server + url.Substring(code_Server.Length);
        }

        async Task Load(string address, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = form == null
                    ? await client.GetAsync(address)
                    : await client.PostAsync(address, Content(form));
                data = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) { _error = e.Message; }
            done = true;
        }

        // A form with binary data goes as multipart/form-data, as Unity sends it.
        static HttpContent Content(WWWForm form)
        {
            if (form.files.Count == 0) return new FormUrlEncodedContent(form.fields);
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in form.fields) content.Add(new StringContent(f.Value, Encoding.UTF8), f.Key);
            foreach (Tuple<string, byte[], string, string> f in form.files)
            {
                ByteArrayContent file = new ByteArrayContent(f.Item2);
                file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.Item4);
                content.Add(file, f.Item1, f.Item3);
            }
            return content;
        }

        public bool isDone { get { return done; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public string error { get { return done ? _error : null; } }
        public string text { get { return done && data != null ? Encoding.UTF8.GetString(data) : ""; } }
        /// <summary>
        /// Does nothing here, whereas Unity's Dispose also aborts a request that is still loading.
        /// </summary>
        public void Dispose() { }
    }
}
