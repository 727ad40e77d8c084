/*
 * Drives the example website like a single browser over HTTP for the WebControls tests. Every
 * request shares one CookieContainer, so a browser object keeps one session and logon throughout.
 * Each GET or POST stores the response body in Page and the HTTP code in Status. The next Post
 * rebuilds the form from that stored Page, so a Post only works after a call that loaded the page
 * being posted back. Fields picks out which inputs, selects and text areas a browser would submit,
 * and Attribute reads one attribute from a tag's text.
 */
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
    /// page's fields as a browser sends them (view state, event validation, inputs, selects) with the fields given.
    /// </summary>
    public sealed class WebControlsBrowser
    {
        private readonly string _baseUrl;
        private readonly CookieContainer _cookies = new CookieContainer();
        /// <summary>
        /// Status holds the HTTP status code of the last request, and error responses are stored
        /// here as well.
        /// </summary>
        public int Status;
        /// <summary>
        /// Page holds the last body read by Get or Post, and it is the form that the next Post
        /// sends back.
        /// </summary>
        public string Page = "";

        public WebControlsBrowser(WebSiteFixture site) { _baseUrl = site.BaseUrl; }

        public string Get(string url) { return Send(url, null); }

        /// <summary>
        /// Fields from Page are copied first and the given fields then overwrite them. For example,
        /// if Page has __VIEWSTATE and a text box set to "a", passing that box with "b" sends the
        /// view state unchanged and "b". Pairs are joined with &amp; and URL-escaped, and a null
        /// value is sent as an empty string.
        /// </summary>
        public string Post(string url, IDictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            foreach (var f in Fields(Page)) form[f.Key] = f.Value;
            foreach (var f in fields) form[f.Key] = f.Value;
            var body = new StringBuilder();
            foreach (var f in form)
                body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
            return Send(url, Encoding.UTF8.GetBytes(body.ToString()));
        }

        private static string Attribute(string tag, string name)
        {
            // The name must follow whitespace and its value must be in double quotes, so a bare
            // attribute or a single-quoted value is not found and the result is null.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            // The value is HTML-decoded, so entities in the markup are sent as the characters a
            // browser would send.
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>What a browser sends of a form: its enabled inputs (radio buttons and check boxes when checked), selects and text areas.</summary>
        private static IEnumerable<KeyValuePair<string, string>> Fields(string page)
        {
            foreach (Match m in Regex.Matches(page, "<input [^>]*>"))
            {
                // An input with no type attribute is treated as a text box, as browsers do.
                string tag = m.Value, name = Attribute(tag, "name"), type = Attribute(tag, "type") ?? "text";
                // Inputs without a name are skipped, as are disabled ones and buttons; a button is
                // sent only when a test passes it.
                if (name == null || Attribute(tag, "disabled") != null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "radio" || type == "checkbox") && Attribute(tag, "checked") == null) continue;
                // A checked box with no value attribute sends "on", as browsers do, and any other
                // input without a value sends an empty string.
                yield return new KeyValuePair<string, string>(name, Attribute(tag, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(page, "(<select [^>]*>)(.*?)</select>", RegexOptions.Singleline))
            {
                string name = Attribute(m.Groups[1].Value, "name");
                if (name == null || Attribute(m.Groups[1].Value, "disabled") != null) continue;
                MatchCollection options = Regex.Matches(m.Groups[2].Value, "<option [^>]*>");
                string value = null;
                foreach (Match o in options) if (Attribute(o.Value, "selected") != null) { value = Attribute(o.Value, "value"); break; }
                // A single select with no selected option sends its first option, while a multiple
                // select with none selected sends nothing.
                if (value == null && options.Count > 0 && Attribute(m.Groups[1].Value, "multiple") == null) value = Attribute(options[0].Value, "value");
                if (value != null) yield return new KeyValuePair<string, string>(name, value);
            }
            foreach (Match m in Regex.Matches(page, "(<textarea [^>]*>)(.*?)</textarea>", RegexOptions.Singleline))
            {
                string name = Attribute(m.Groups[1].Value, "name");
                if (name != null && Attribute(m.Groups[1].Value, "disabled") == null)
                    yield return new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n')));
            }
        }

        /// <summary>
        /// For binary downloads: sets Status and returns the raw bytes and content type, leaving
        /// Page unchanged so the next Post still uses the last HTML page.
        /// </summary>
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
                // The form body is written before GetResponse is called, since the request stream
                // must be complete before the request is sent.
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
            // The GET loads the logon form into Page so the following Post carries its view state
            // and hidden fields.
            Get("EnterpriseLogon.aspx");
            return Post("EnterpriseLogon.aspx", new Dictionary<string, string> {
                { "logon$ctl02", "localhost" }, { "logon$ctl04", user }, { "logon$ctl06", password },
                { "logon$ctl08", "Enterprise" }, { "logon$LogonButton", "Log on" } });
        }
    }
}
