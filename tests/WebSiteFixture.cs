/*
 * Starts the example web site in a child mono process on a loopback port, waits until it answers,
 * and gives tests Get and Post helpers. These return status, content type and body and do not
 * throw on error statuses. xUnit makes one instance for the WebSite collection, so the process,
 * the base URL and the one cookie container are shared by every test class in it, and a session
 * opened by one request carries over to later ones. Dispose kills the host when the collection is
 * done.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// Serves examples/WebSite on a free loopback port for the Web* tests (through the xsp4
    /// stand-in examples/XspHost) and stops it when they are done.
    /// </summary>
    public class WebSiteFixture : IDisposable
    {
        private readonly Process _host;
        public readonly string BaseUrl;
        /// <summary>
        /// Four levels up from the folder holding the test assembly. For an assembly under
        /// tests/bin/Debug/net48, that is the folder that holds tests and examples.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(WebSiteFixture).Assembly.Location), "..", "..", "..", ".."));

        public WebSiteFixture() : this(0) { }

        /// <summary>Serves the site on the given port, or on a free one for 0.</summary>
        protected WebSiteFixture(int fixedPort)
        {
            // Port 0 makes the operating system pick a free port. The probe is stopped at once so
            // that the host can bind that port, and a non-zero fixedPort is used as given instead.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = fixedPort != 0 ? fixedPort : ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            // Both paths are quoted so that folders with spaces stay single arguments.
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(Root, "examples/XspHost/bin/Debug/net48/XspHost.exe") + "\" --address 127.0.0.1 --port " + port +
                " --root \"" + Path.Combine(Root, "examples/WebSite") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
            _host = Process.Start(start);
            // Standard error is read asynchronously so that its pipe is drained while the host
            // runs.
            _host.BeginErrorReadLine();
            // Tries up to 60 times, 500 ms apart. Send only throws WebException when no response
            // came (for example, connection refused), so any answer, even an error status, counts
            // as started. A host that has exited ends the wait at once.
            for (int i = 0; i < 60; i++)
            {
                if (_host.HasExited) break;
                try { Get("Default.aspx"); return; }
                catch (WebException) { Thread.Sleep(500); }
            }
            // A constructor that throws leaves no object for xUnit to dispose, so the host is
            // killed here before the throw.
            Dispose();
            throw new InvalidOperationException("the web site did not start");
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the Get calls in the startup loop
        /// already have this container.
        /// </summary>
        private readonly CookieContainer _cookies = new CookieContainer();

        /// <summary>GET a site-relative URL; returns status, content type and body (4xx/5xx included).</summary>
        public (int Status, string ContentType, byte[] Body) Get(string url)
        {
            return Send(url, null);
        }

        /// <summary>POST form fields to a site-relative URL, keeping the session cookie.</summary>
        public (int Status, string ContentType, byte[] Body) Post(string url, System.Collections.Generic.IDictionary<string, string> form)
        {
            var body = new System.Text.StringBuilder();
            foreach (var field in form)
                body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(field.Key)).Append('=').Append(Uri.EscapeDataString(field.Value ?? ""));
            return Send(url, System.Text.Encoding.UTF8.GetBytes(body.ToString()));
        }

        private (int Status, string ContentType, byte[] Body) Send(string url, byte[] form)
        {
            var req = (HttpWebRequest)WebRequest.Create(BaseUrl + url);
            req.Timeout = 30000;
            req.CookieContainer = _cookies;
            if (form != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (var s = req.GetRequestStream())
                    s.Write(form, 0, form.Length);
            }
            HttpWebResponse res;
            try { res = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
            using (res)
            using (var ms = new MemoryStream())
            {
                res.GetResponseStream().CopyTo(ms);
                return ((int)res.StatusCode, res.ContentType, ms.ToArray());
            }
        }

        public void Dispose()
        {
            // The host can exit between the check and Kill, which then throws
            // InvalidOperationException; that is ignored, and the wait is bounded to five seconds.
            try { if (!_host.HasExited) _host.Kill(); } catch (InvalidOperationException) { }
            _host.WaitForExit(5000);
        }
    }

    /// <summary>
    /// Binds the collection name to the fixture, so that classes marked Collection("WebSite") share
    /// one instance and do not run in parallel with each other.
    /// </summary>
    [CollectionDefinition("WebSite")]
    public class WebSiteCollection : ICollectionFixture<WebSiteFixture> { }
}
