using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace AlraLios.Tests
{
    /// <summary>
    /// One browser session on the example site for the WebControls* tests: its own cookies (so each
    /// test has its own web session and enterprise identity), GETs, and form posts that send back the
    /// page's hidden fields (view state, event validation) with the fields given.
    /// </summary>
    public sealed class WebControlsBrowser
    {
        private readonly string _baseUrl;
        private readonly CookieContainer _cookies = new CookieContainer();
        public int Status;
        public string Page = "";

        public WebControlsBrowser(WebSiteFixture site) { _baseUrl = site.BaseUrl; }

        public string Get(string url) { return Send(url, null); }

        public string Post(string url, IDictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (var f in fields) form[f.Key] = f.Value;
            var body = new StringBuilder();
            foreach (var f in form)
                body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
            return Send(url, Encoding.UTF8.GetBytes(body.ToString()));
        }

        public byte[] Bytes(string url, out string contentType)
        {
            var req = (HttpWebRequest)WebRequest.Create(_baseUrl + url);
            req.CookieContainer = _cookies;
            req.Timeout = 60000;
            using (var res = Response(req))
            using (var ms = new MemoryStream())
            {
                Status = (int)res.StatusCode;
                contentType = res.ContentType;
                res.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        private string Send(string url, byte[] form)
        {
            var req = (HttpWebRequest)WebRequest.Create(_baseUrl + url);
            req.CookieContainer = _cookies;
            req.Timeout = 60000;
            if (form != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (var s = req.GetRequestStream()) s.Write(form, 0, form.Length);
            }
            using (var res = Response(req))
            using (var reader = new StreamReader(res.GetResponseStream()))
            {
                Status = (int)res.StatusCode;
                return Page = reader.ReadToEnd();
            }
        }

        private static HttpWebResponse Response(HttpWebRequest req)
        {
            try { return (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { return (HttpWebResponse)e.Response; }
        }

        /// <summary>Logs on through the Logon control of EnterpriseLogon.aspx.</summary>
        public string LogOn(string user, string password)
        {
            Get("EnterpriseLogon.aspx");
            return Post("EnterpriseLogon.aspx", new Dictionary<string, string> {
                { "logon$ctl02", "localhost" }, { "logon$ctl04", user }, { "logon$ctl06", password },
                { "logon$ctl08", "secEnterprise" }, { "logon$LogonButton", "Log on" } });
        }
    }
}
