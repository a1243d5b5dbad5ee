// Stand-in for the program's update server (stubs/UpdateServer), for local runs and tests.
// A small HttpListener server on http://127.0.0.1:PORT/ only, serving from one folder:
//   GET  api/files?type=app[&src=...]    app manifest, JSON list of AppQuery
//   GET  api/devices                     firmware manifest, JSON list of FirmwareQuery
//   GET  pub/app/{name}                  a file from the folder's app/
//   GET  pub/firmwaries/{token}/{name}   a file from the folder's firmwaries/
//   POST api/auth                        the program's login post, checked by its body's Bearer
// Every other request needs "Authorization: Bearer TOKEN" (401 otherwise); unknown paths and
// files are 404. Each request is logged to stdout as: time, method, path, status.
// Start: mono UpdateServer.exe --root DIR --token TOKEN [--port 8085]
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace UpdateServer
{
    public static class Program
    {
        const int DefaultPort = 8085;

        static Folder folder;
        static string token;
        static readonly object logLock = new object();

        public static int Main(string[] args)
        {
            string root = null;
            int port = DefaultPort;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (a)
                {
                    case "--root" when next != null: root = next; i++; break;
                    case "--token" when next != null: token = next; i++; break;
                    case "--port" when next != null:
                        if (!int.TryParse(next, NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                            return Usage($"bad port: {next}");
                        i++;
                        break;
                    case "-h":
                    case "--help":
                        Usage(null);
                        return 0;
                    default:
                        return Usage($"unknown or incomplete argument: {a}");
                }
            }
            if (string.IsNullOrEmpty(root))
                return Usage("--root is required");
            if (!Directory.Exists(root))
                return Usage($"no such folder: {root}");
            if (string.IsNullOrEmpty(token))
                return Usage("--token is required and must not be empty");

            folder = new Folder(root);
            var listener = new HttpListener();
            string prefix = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(prefix);
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"UpdateServer: can't listen on {prefix}: {ex.Message}");
                return 1;
            }
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; listener.Close(); };
            Log($"UpdateServer listening on {prefix} serving {folder.Root}");

            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Log("accept failed: " + ex.Message);
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
            Log("UpdateServer stopped");
            return 0;
        }

        static int Usage(string error)
        {
            if (error != null)
                Console.Error.WriteLine("UpdateServer: " + error);
            Console.Error.WriteLine("usage: mono UpdateServer.exe --root DIR --token TOKEN [--port " + DefaultPort + "]");
            return error == null ? 0 : 2;
        }

        internal static void Log(string line)
        {
            lock (logLock)
            {
                Console.Out.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + line);
                Console.Out.Flush();
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var res = ctx.Response;
            int status = 500;
            string shownPath = req.RawUrl ?? "";
            try
            {
                status = Route(req, res);
            }
            catch (Exception ex)
            {
                Log($"error in {req.HttpMethod} {shownPath}: {ex.GetType().Name}: {ex.Message}");
                status = TrySendJson(res, 500, new { error = "internal error" });
            }
            finally
            {
                try { res.Close(); } catch (Exception) { }
            }
            Log($"{req.HttpMethod} {shownPath} {status}");
        }

        static int Route(HttpListenerRequest req, HttpListenerResponse res)
        {
            string[] segments = PathSegments(req.Url.AbsolutePath);
            string method = req.HttpMethod;

            // The login post carries the token in its body instead of a header.
            if (segments != null && segments.Length == 2 && segments[0] == "api" && segments[1] == "auth" && method == "POST")
                return Login(req, res);

            if (!HasBearer(req))
                return SendJson(res, 401, new { error = "unauthorized" });
            if (segments == null)
                return SendJson(res, 404, new { error = "not found" });

            string path = string.Join("/", segments);
            bool known =
                path == "api/files" || path == "api/devices" ||
                (segments.Length == 3 && segments[0] == "pub" && segments[1] == "app") ||
                (segments.Length == 4 && segments[0] == "pub" && segments[1] == "firmwaries");
            if (!known)
                return SendJson(res, 404, new { error = "not found" });

            try
            {
                if (path == "api/files")
                {
                    // Only the program's own query is known: type=app (src is not checked).
                    if (req.QueryString["type"] != "app")
                        return SendJson(res, 404, new { error = "unknown type" });
                    return SendText(res, 200, Folder.Serialize(folder.AppManifest()));
                }
                if (path == "api/devices")
                    return SendText(res, 200, Folder.Serialize(folder.FirmwareManifest()));
            }
            catch (Folder.SourceException ex)
            {
                Log("manifest: " + ex.Message);
                return SendJson(res, ex.Status, new { error = ex.Status == 404 ? "not found" : "manifest unavailable" });
            }

            if (segments[1] == "app")
                return SendFile(res, folder.ResolveFile(Folder.AppDir, segments[2]));
            // pub/firmwaries/{token}/{name}: the path's token must be the server's too.
            if (segments[2] != token)
                return SendJson(res, 401, new { error = "unauthorized" });
            return SendFile(res, folder.ResolveFile(Folder.FirmwareDir, segments[3]));
        }

        /// <summary>
        /// The program's HttpPostLogin body: { "postData": { "Bearer", ... } }. 200 when Bearer
        /// is the token, 401 otherwise.
        /// </summary>
        static int Login(HttpListenerRequest req, HttpListenerResponse res)
        {
            string body = ReadBody(req);
            string bearer = null;
            if (body != null)
            {
                try
                {
                    using (var doc = JsonDocument.Parse(body))
                    {
                        if (doc.RootElement.ValueKind == JsonValueKind.Object &&
                            doc.RootElement.TryGetProperty("postData", out var post) && post.ValueKind == JsonValueKind.Object)
                        {
                            bearer = StringProperty(post, "Bearer");
                        }
                    }
                }
                catch (JsonException)
                {
                }
            }
            if (bearer != token)
                return SendJson(res, 401, new { status = "unauthorized" });
            return SendJson(res, 200, new { status = "ok", access = "full" });
        }

        static string StringProperty(JsonElement obj, string name) =>
            obj.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;

        static string ReadBody(HttpListenerRequest req)
        {
            if (!req.HasEntityBody)
                return null;
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        static bool HasBearer(HttpListenerRequest req)
        {
            string header = req.Headers["Authorization"];
            if (header == null)
                return false;
            header = header.Trim();
            const string scheme = "Bearer ";
            if (!header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
                return false;
            return header.Substring(scheme.Length).Trim() == token;
        }

        /// <summary>
        /// The path's segments, each percent-decoded, or null when the path has an empty
        /// segment, a "." or "..", or a decoded segment holding a slash or backslash.
        /// </summary>
        static string[] PathSegments(string absolutePath)
        {
            string p = absolutePath.StartsWith("/") ? absolutePath.Substring(1) : absolutePath;
            if (p.Length == 0)
                return null;
            string[] parts = p.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                string s;
                try { s = Uri.UnescapeDataString(parts[i]); }
                catch (Exception) { return null; }
                if (s.Length == 0 || s == "." || s == ".." || s.IndexOf('/') >= 0 || s.IndexOf('\\') >= 0)
                    return null;
                parts[i] = s;
            }
            return parts;
        }

        static int SendFile(HttpListenerResponse res, string path)
        {
            if (path == null)
                return SendJson(res, 404, new { error = "not found" });
            FileStream stream;
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 65536);
            }
            catch (Exception)
            {
                return SendJson(res, 404, new { error = "not found" });
            }
            using (stream)
            {
                res.StatusCode = 200;
                res.ContentType = "application/octet-stream";
                // The program's progress divides by Content-Length: always send it.
                res.ContentLength64 = stream.Length;
                try
                {
                    stream.CopyTo(res.OutputStream, 65536);
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
                {
                    Log($"transfer of {Path.GetFileName(path)} broken off: {ex.Message}");
                }
            }
            return 200;
        }

        static int SendJson(HttpListenerResponse res, int status, object value) =>
            SendText(res, status, JsonSerializer.Serialize(value));

        static int SendText(HttpListenerResponse res, int status, string json)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(json);
            res.StatusCode = status;
            res.ContentType = "application/json; charset=utf-8";
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            return status;
        }

        static int TrySendJson(HttpListenerResponse res, int status, object value)
        {
            try { return SendJson(res, status, value); }
            catch (Exception) { return status; }
        }
    }
}
