// Stands in for xsp4 (package mono-xsp4): Debian's xsp4 4.2 dies at start under Mono 6.8 with a
// TypeLoadException (Mono.Security.Protocol.Tls types it was built against are gone). This host takes
// the same arguments (--port, --address, --root) and runs the site through ASP.NET's own hosting
// (ApplicationHost, HttpWorkerRequest), answering HTTP on an HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace XspHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            string address = "127.0.0.1";
            string root = ".";
            // The check i + 1 < args.Length ignores a trailing option that has no value, and
            // unknown arguments are skipped. A port that is not a number throws here.
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--address") address = args[++i];
                else if (args[i] == "--root") root = args[++i];
            }
            root = Path.GetFullPath(root);
            // ASP.NET loads the host type from the site's bin folder.
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string self = typeof(Program).Assembly.Location;
            // The copy overwrites any earlier one, so the site's domain loads the same assembly as
            // this process.
            File.Copy(self, Path.Combine(bin, Path.GetFileName(self)), true);

            // AppHost lives in another application domain; calls go through a proxy, and the
            // serializable Response is copied back.
            AppHost host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", root);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://" + address + ":" + port + "/ root " + root);
            // GetContext blocks, so requests are served one at a time and the loop never ends.
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Serve(host, ctx);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    // The response may already be closed or partly sent, so a failure here is
                    // ignored.
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                }
            }
        }

        private static void Serve(AppHost host, HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            // The whole request body is buffered in memory before ASP.NET sees it.
            byte[] body = new byte[0];
            if (req.HasEntityBody)
            {
                MemoryStream ms = new MemoryStream();
                req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            // Headers are flattened into name, value pairs. NameValueCollection joins repeated
            // values of one key with commas.
            List<string> headers = new List<string>();
            foreach (string key in req.Headers.AllKeys)
            {
                headers.Add(key);
                headers.Add(req.Headers[key]);
            }
            string path = req.Url.AbsolutePath;
            // The query is passed without its leading '?'.
            string query = req.Url.Query.Length > 0 ? req.Url.Query.Substring(1) : String.Empty;
            Response r = host.Process(req.HttpMethod, path, query, headers.ToArray(), body,
                req.RemoteEndPoint.Address.ToString(), req.LocalEndPoint.Port);
            HttpListenerResponse res = ctx.Response;
            res.StatusCode = r.Status;
            // Response headers arrive as name, value pairs; a lone trailing name is dropped.
            for (int i = 0; i + 1 < r.Headers.Length; i += 2)
            {
                string name = r.Headers[i];
                // The body is fully buffered and its length is set below, so HttpListener takes
                // over these two headers.
                if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) ||
                    name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    res.ContentType = r.Headers[i + 1];
                else
                    res.AppendHeader(name, r.Headers[i + 1]);
            }
            // Content length is set before writing, so the response is sent without chunking.
            res.ContentLength64 = r.Body.Length;
            res.OutputStream.Write(r.Body, 0, r.Body.Length);
            res.Close();
        }
    }

    [Serializable]
    public class Response
    {
        public int Status = 200;
        public string[] Headers = new string[0];
        public byte[] Body = new byte[0];
    }

    /// <summary>Lives in the site's application domain and runs one request at a time through ASP.NET.</summary>
    public class AppHost : MarshalByRefObject
    {
        /// <summary>
        /// A null lease keeps the proxy alive for the life of the domain; otherwise remoting would
        /// disconnect it after an idle period.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        public Response Process(string verb, string path, string query, string[] headers, byte[] body, string remote, int port)
        {
            Worker w = new Worker(verb, path, query, headers, body, remote, port);
            HttpRuntime.ProcessRequest(w);
            // Waits at most 60 seconds for EndOfRequest; on a timeout it returns whatever status,
            // headers and body exist so far.
            w.Done.WaitOne(TimeSpan.FromSeconds(60));
            Response r = new Response();
            r.Status = w.Status;
            r.Headers = w.OutHeaders.ToArray();
            r.Body = w.OutBody.ToArray();
            return r;
        }
    }

    internal class Worker : SimpleWorkerRequest
    {
        private readonly string verb, path, query, remote;
        private readonly string[] headers;
        private readonly byte[] body;
        private readonly int port;
        internal int Status = 200;
        internal readonly List<string> OutHeaders = new List<string>();
        internal readonly MemoryStream OutBody = new MemoryStream();
        internal readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);

        internal Worker(string verb, string path, string query, string[] headers, byte[] body, string remote, int port)
            : base(path.TrimStart('/'), query, new StringWriter())
        {
            this.verb = verb; this.path = path; this.query = query; this.headers = headers;
            this.body = body; this.remote = remote; this.port = port;
        }

        public override string GetHttpVerbName() { return verb; }
        public override string GetUriPath() { return path; }
        // SimpleWorkerRequest takes what follows the first folder of the page for path info; here the
        // file ends at the first segment with an extension (Default.aspx, js/crv.js, Service.asmx), so
        // files in subfolders are found and a web service still gets its method as path info.
        private int FileEnd()
        {
            int dot = path.IndexOf('.');
            int slash = dot < 0 ? -1 : path.IndexOf('/', dot);
            return slash < 0 ? path.Length : slash;
        }
        public override string GetFilePath() { return path.Substring(0, FileEnd()); }
        public override string GetPathInfo() { return path.Substring(FileEnd()); }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetRawUrl() { return query.Length > 0 ? path + "?" + query : path; }
        public override string GetQueryString() { return query; }
        public override string GetRemoteAddress() { return remote; }
        public override int GetLocalPort() { return port; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        /// <summary>
        /// The whole body is preloaded, so ASP.NET never asks this request for more.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }

        /// <summary>
        /// The match is case-insensitive and the first one wins; null means the header is absent.
        /// </summary>
        private string Header(string name)
        {
            for (int i = 0; i + 1 < headers.Length; i += 2)
                if (String.Equals(headers[i], name, StringComparison.OrdinalIgnoreCase))
                    return headers[i + 1];
            return null;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return Header(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name) { return Header(name); }

        /// <summary>
        /// Only headers that ASP.NET has no known index for belong here; the rest go through
        /// GetKnownRequestHeader.
        /// </summary>
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> list = new List<string[]>();
            for (int i = 0; i + 1 < headers.Length; i += 2)
                if (GetKnownRequestHeaderIndex(headers[i]) < 0)
                    list.Add(new string[] { headers[i], headers[i + 1] });
            return list.ToArray();
        }

        /// <summary>
        /// Only the code is kept; the status description is dropped.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value)
        {
            OutHeaders.Add(GetKnownResponseHeaderName(index));
            OutHeaders.Add(value);
        }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            OutHeaders.Add(name);
            OutHeaders.Add(value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) { OutBody.Write(data, 0, length); }
        /// <summary>
        /// Unmanaged data is copied into a managed buffer before it goes into the body stream.
        /// </summary>
        public override void SendResponseFromMemory(IntPtr data, int length)
        {
            byte[] copy = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy(data, copy, 0, length);
            OutBody.Write(copy, 0, length);
        }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream fs = File.OpenRead(filename))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                // A negative length means the rest of the file from offset.
                byte[] buf = new byte[length < 0 ? fs.Length - offset : length];
                int n = fs.Read(buf, 0, buf.Length);
                OutBody.Write(buf, 0, n);
            }
        }
        /// <summary>
        /// Setting Done releases the wait in AppHost.Process.
        /// </summary>
        public override void EndOfRequest() { Done.Set(); }
    }
}
