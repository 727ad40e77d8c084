/*
 * Lets code written against the ASP object model (Request, Response, Server, Session) use the
 * current ASP.NET request by wrapping each ASP.NET object and forwarding calls to it. Collections
 * are exposed through RequestDictionaryWrapper, which reads through two delegates: one that gets
 * an item by name and one that lists the current names. Numeric keys are 1-based positions in that
 * name list. Enumerations go through EnumVariantWrapper, which copies the items when it is
 * created. The session wrapper is its own Contents dictionary, so reads and writes by name or by
 * position all reach the same session storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary;

namespace AlraLios.Web.UrlReporting.Internal
{
    /// <summary>ASP.NET's request as the ASP Request object that the report source bridge reads.</summary>
    [ComVisible(true)]
    public class RequestWrapper : IRequest
    {
        private readonly HttpRequest _request;

        public RequestWrapper(HttpRequest request)
        {
            _request = request;
        }

        /// <summary>
        /// HttpRequest's indexer searches the query string, form, cookies and server variables in
        /// turn, so ASP's Request("name") finds a value in any of them.
        /// </summary>
        public object this[string bstrVar] { get { return _request[bstrVar]; } }
        public IRequestDictionary QueryString { get { return new RequestDictionaryWrapper(_request.QueryString); } }
        public IRequestDictionary Form { get { return new RequestDictionaryWrapper(_request.Form); } }
        public IRequestDictionary Body { get { return new RequestDictionaryWrapper(_request.Form); } }
        public IRequestDictionary ServerVariables { get { return new RequestDictionaryWrapper(_request.ServerVariables); } }
        public IRequestDictionary ClientCertificate { get { return new RequestDictionaryWrapper(_request.ClientCertificate); } }

        public IRequestDictionary Cookies
        {
            get
            {
                HttpCookieCollection cookies = _request.Cookies;
                // The request's cookie collection is captured once, but its names are read again
                // on each call. A missing name gives null instead of a cookie, and ASP callers get
                // the cookie's value string rather than the HttpCookie.
                return new RequestDictionaryWrapper(key => cookies[key] == null ? null : cookies[key].Value, () => cookies.AllKeys);
            }
        }

        public int TotalBytes { get { return _request.TotalBytes; } }

        public object BinaryRead(ref object pvarCountToRead)
        {
            // ASP passes the count as a variant, so it is converted before reading. The count is
            // then overwritten with the number of bytes actually returned, which can be fewer than
            // requested.
            byte[] bytes = _request.BinaryRead(Convert.ToInt32(pvarCountToRead, CultureInfo.InvariantCulture));
            pvarCountToRead = bytes.Length;
            return bytes;
        }
    }

    /// <summary>A collection of the request (or of the response's cookies) as an ASP dictionary: items by name or by 1-based index.</summary>
    [ComVisible(true)]
    public class RequestDictionaryWrapper : IRequestDictionary
    {
        private readonly Func<string, object> _item;
        private readonly Func<string[]> _keys;

        /// <summary>
        /// A NameValueCollection fits both delegates directly, so a lookup or key list always
        /// reflects the collection's current contents.
        /// </summary>
        public RequestDictionaryWrapper(NameValueCollection values)
            : this(key => values[key], () => values.AllKeys)
        {
        }

        public RequestDictionaryWrapper(Func<string, object> item, Func<string[]> keys)
        {
            _item = item;
            _keys = keys;
        }

        public object this[object Var]
        {
            // A string is used as the name. Any other key is read as a 1-based position and mapped
            // to its name first. For example, with keys a, b, c, a key of 2 reads item "b".
            get { return _item(Var is string ? (string)Var : (string)get_Key(Var)); }
        }

        /// <summary>
        /// The key list is fetched and copied when the enumerator is requested, so keys added
        /// afterwards are not enumerated.
        /// </summary>
        public object _NewEnum { get { return new EnumVariantWrapper(_keys().GetEnumerator()); } }
        public int Count { get { return _keys().Length; } }

        public object get_Key(object VarKey)
        {
            // The index is 1-based as in ASP: 1 reads element 0. A value of 0, or one above Count,
            // falls outside the array and throws.
            return _keys()[Convert.ToInt32(VarKey, CultureInfo.InvariantCulture) - 1];
        }
    }

    /// <summary>A response cookie as ASP writes it.</summary>
    [ComVisible(true)]
    public class WriteCookieWrapper : IWriteCookie
    {
        private readonly HttpCookie _cookie;

        public WriteCookieWrapper(HttpCookie cookie)
        {
            _cookie = cookie;
        }

        /// <summary>
        /// A null or omitted key (COM passes Missing for an omitted optional argument) sets the
        /// cookie's single value. A named key sets a sub-value instead, making the cookie
        /// multi-valued.
        /// </summary>
        public void Item(object Key, string value)
        {
            if (Key == null || Key is System.Reflection.Missing)
                _cookie.Value = value;
            else
                _cookie.Values[(string)Key] = value;
        }

        public DateTime Expires { set { _cookie.Expires = value; } }
        public string Domain { set { _cookie.Domain = value; } }
        public string Path { set { _cookie.Path = value; } }
        public bool Secure { set { _cookie.Secure = value; } }
        public bool HasKeys { get { return _cookie.HasKeys; } }
        public object _NewEnum { get { return new EnumVariantWrapper(_cookie.Values.AllKeys.GetEnumerator()); } }
    }

    /// <summary>ASP.NET's response as the ASP Response object that the report source bridge writes to.</summary>
    [ComVisible(true)]
    public class ResponseWrapper : IResponse
    {
        private readonly HttpResponse _response;

        public ResponseWrapper(HttpResponse response)
        {
            _response = response;
        }

        public bool Buffer { get { return _response.BufferOutput; } set { _response.BufferOutput = value; } }
        public string ContentType { get { return _response.ContentType; } set { _response.ContentType = value; } }
        /// <summary>
        /// ASP.NET holds Expires as minutes, so the variant is converted to an integer.
        /// </summary>
        public object Expires { get { return _response.Expires; } set { _response.Expires = Convert.ToInt32(value, CultureInfo.InvariantCulture); } }
        public object ExpiresAbsolute { get { return _response.ExpiresAbsolute; } set { _response.ExpiresAbsolute = Convert.ToDateTime(value, CultureInfo.InvariantCulture); } }

        public IRequestDictionary Cookies
        {
            get
            {
                HttpCookieCollection cookies = _response.Cookies;
                // Each lookup wraps the response's cookie by name. Indexing the response
                // collection with a new name adds that cookie, so ASP code can create cookies by
                // writing to them.
                return new RequestDictionaryWrapper(key => new WriteCookieWrapper(cookies[key]), () => cookies.AllKeys);
            }
        }

        public string Status { get { return _response.Status; } set { _response.Status = value; } }
        /// <summary>
        /// The value comes first in this signature, so the arguments are swapped before the header
        /// is appended.
        /// </summary>
        public void Add(string bstrHeaderValue, string bstrHeaderName) { _response.AppendHeader(bstrHeaderName, bstrHeaderValue); }
        public void AddHeader(string bstrHeaderName, string bstrHeaderValue) { _response.AppendHeader(bstrHeaderName, bstrHeaderValue); }
        public void AppendToLog(string bstrLogEntry) { _response.AppendToLog(bstrLogEntry); }
        public void BinaryWrite(object varInput) { _response.BinaryWrite((byte[])varInput); }
        public void Clear() { _response.Clear(); }
        public void End() { _response.End(); }
        public void Flush() { _response.Flush(); }
        public void Redirect(string bstrURL) { _response.Redirect(bstrURL); }
        /// <summary>
        /// Non-string values are formatted with the thread's current culture, which the LCID setter
        /// below changes.
        /// </summary>
        public void Write(object varText) { _response.Write(Convert.ToString(varText, CultureInfo.CurrentCulture)); }

        /// <summary>Script blocks belong to classic ASP pages; an ASP.NET page has none.</summary>
        public void WriteBlock(short iBlockNumber)
        {
            throw new NotSupportedException("An ASP.NET page has no ASP script block " + iBlockNumber + ".");
        }

        public bool IsClientConnected() { return _response.IsClientConnected; }
        public string CharSet { get { return _response.Charset; } set { _response.Charset = value; } }
        public void Pics(string bstrHeaderValue) { _response.AppendHeader("PICS-Label", bstrHeaderValue); }
        public string CacheControl { get { return _response.CacheControl; } set { _response.CacheControl = value; } }
        /// <summary>
        /// Encoding.GetEncoding throws for a code page number it does not know.
        /// </summary>
        public int CodePage { get { return _response.ContentEncoding.CodePage; } set { _response.ContentEncoding = System.Text.Encoding.GetEncoding(value); } }
        /// <summary>
        /// The culture is set on the current thread only, which affects later Write calls on that
        /// thread.
        /// </summary>
        public int LCID { get { return Thread.CurrentThread.CurrentCulture.LCID; } set { Thread.CurrentThread.CurrentCulture = new CultureInfo(value); } }
    }

    /// <summary>ASP.NET's server utility as the ASP Server object.</summary>
    [ComVisible(true)]
    public class ServerWrapper : IServer
    {
        private readonly HttpServerUtility _server;

        public ServerWrapper(HttpServerUtility server)
        {
            _server = server;
        }

        public int ScriptTimeout { get { return _server.ScriptTimeout; } set { _server.ScriptTimeout = value; } }
        public object CreateObject(string bstrProgID) { return _server.CreateObject(bstrProgID); }
        public string HTMLEncode(string bstrIn) { return _server.HtmlEncode(bstrIn); }
        public string MapPath(string bstrLogicalPath) { return _server.MapPath(bstrLogicalPath); }
        public string URLEncode(string bstrIn) { return _server.UrlEncode(bstrIn); }
        public string URLPathEncode(string bstrIn) { return _server.UrlPathEncode(bstrIn); }
        public void Execute(string bstrLogicalPath) { _server.Execute(bstrLogicalPath); }
        public void Transfer(string bstrLogicalPath) { _server.Transfer(bstrLogicalPath); }
        public object GetLastError() { return _server.GetLastError(); }
    }

    /// <summary>
    /// ASP.NET's session as the ASP Session object; its contents are the session itself. A derived
    /// wrapper keeps the contents elsewhere (see ViewRptPage.SessionToCacheWrapper).
    /// </summary>
    [ComVisible(true)]
    public class SessionWrapper : ISessionObject, IVariantDictionary
    {
        private readonly HttpSessionState _session;

        public SessionWrapper(HttpSessionState session)
        {
            _session = session;
        }

        public string SessionID { get { return _session.SessionID; } }

        /// <summary>
        /// The indexer is virtual so a derived wrapper can redirect storage. Every other access by
        /// name goes through it.
        /// </summary>
        public virtual object this[string bstrValue]
        {
            get { return _session[bstrValue]; }
            set { _session[bstrValue] = value; }
        }

        public void let_Value(string bstrValue, object value) { this[bstrValue] = value; }
        public int Timeout { get { return _session.Timeout; } set { _session.Timeout = value; } }
        public void Abandon() { _session.Abandon(); }
        public int CodePage { get { return _session.CodePage; } set { _session.CodePage = value; } }
        public int LCID { get { return _session.LCID; } set { _session.LCID = value; } }
        public IVariantDictionary StaticObjects { get { return new StaticObjectsWrapper(_session.StaticObjects); } }
        /// <summary>
        /// Returning this makes Session.Contents("x") and Session("x") the same lookup.
        /// </summary>
        public IVariantDictionary Contents { get { return this; } }

        // Contents

        object IVariantDictionary.this[object VarKey]
        {
            // A non-string key is treated as a 1-based position. It is resolved to a name through
            // get_Key and then read or written through the virtual indexer.
            get { return this[VarKey is string ? (string)VarKey : (string)get_Key(VarKey)]; }
            set { this[VarKey is string ? (string)VarKey : (string)get_Key(VarKey)] = value; }
        }

        /// <summary>
        /// Routing through the interface indexer gives let_Item the same name-or-position handling
        /// as assignment.
        /// </summary>
        public void let_Item(object VarKey, object value) { ((IVariantDictionary)this)[VarKey] = value; }

        public object get_Key(object VarKey)
        {
            // The virtual _NewEnum supplies the key snapshot, so an overriding wrapper's own key
            // order is used. For example, VarKey 2 reads Items[1].
            return ((EnumVariantWrapper)_NewEnum).Items[Convert.ToInt32(VarKey, CultureInfo.InvariantCulture) - 1];
        }

        /// <summary>
        /// Count, _NewEnum, Remove and RemoveAll are virtual together, so a derived wrapper can
        /// keep them consistent with its own storage.
        /// </summary>
        public virtual int Count { get { return _session.Count; } }
        public virtual object _NewEnum { get { return new EnumVariantWrapper(_session.Keys.GetEnumerator()); } }
        public virtual void Remove(object VarKey) { _session.Remove((string)VarKey); }
        public virtual void RemoveAll() { _session.RemoveAll(); }

        /// <summary>The session's static objects (global.asax objects of session scope); ASP lets nobody change them.</summary>
        private class StaticObjectsWrapper : IVariantDictionary
        {
            private readonly HttpStaticObjectsCollection _objects;

            internal StaticObjectsWrapper(HttpStaticObjectsCollection objects)
            {
                _objects = objects;
            }

            public object this[object VarKey]
            {
                // Numeric keys resolve to names through get_Key, just as for session contents.
                get { return VarKey is string ? _objects[(string)VarKey] : _objects[(string)get_Key(VarKey)]; }
                // Writes and removals throw because ASP does not allow changes to static objects.
                set { throw new NotSupportedException("Static objects cannot be changed."); }
            }

            public void let_Item(object VarKey, object value) { this[VarKey] = value; }

            public object get_Key(object VarKey)
            {
                return ((EnumVariantWrapper)_NewEnum).Items[Convert.ToInt32(VarKey, CultureInfo.InvariantCulture) - 1];
            }

            public int Count { get { return _objects.Count; } }

            public object _NewEnum
            {
                get
                {
                    // Enumerating the collection yields DictionaryEntry items, and only the names
                    // are kept. This keeps enumeration and get_Key consistent with name lookups.
                    List<object> names = new List<object>();
                    foreach (DictionaryEntry entry in _objects)
                        names.Add(entry.Key);
                    return new EnumVariantWrapper(names.GetEnumerator());
                }
            }

            public void Remove(object VarKey) { throw new NotSupportedException("Static objects cannot be changed."); }
            public void RemoveAll() { throw new NotSupportedException("Static objects cannot be changed."); }
        }
    }

    /// <summary>An enumeration as ASP's IEnumVARIANT: the items are taken when it is made.</summary>
    [ComVisible(true)]
    public class EnumVariantWrapper : IEnumVARIANT
    {
        /// <summary>
        /// Clones share this list and keep separate positions. Shown code does not change the list
        /// after construction.
        /// </summary>
        internal readonly List<object> Items;
        private int _position;

        public EnumVariantWrapper(IEnumerator enumerator)
        {
            Items = new List<object>();
            // The source is read to the end now, so later changes to the underlying collection do
            // not show in this enumeration.
            while (enumerator.MoveNext())
                Items.Add(enumerator.Current);
        }

        internal EnumVariantWrapper(List<object> items, int position)
        {
            Items = items;
            _position = position;
        }

        /// <summary>
        /// Copies up to celt items from the current position. It returns 0 (S_OK) when all
        /// requested items were fetched and 1 (S_FALSE) otherwise. For example, with 3 items at
        /// position 1 and celt 5, it fetches 2 and returns 1.
        /// </summary>
        public int Next(uint celt, object[] rgvar, out uint pceltFetched)
        {
            pceltFetched = 0;
            while (pceltFetched < celt && _position < Items.Count)
                rgvar[pceltFetched++] = Items[_position++];
            return pceltFetched == celt ? 0 : 1;
        }

        public int Skip(uint celt)
        {
            // The skip is clamped to the items left. For example, with 4 items at position 3 and
            // celt 2, it skips 1 and returns 1.
            int skipped = (int)Math.Min(celt, (uint)(Items.Count - _position));
            _position += skipped;
            return skipped == celt ? 0 : 1;
        }

        public void Reset() { _position = 0; }
        /// <summary>
        /// The clone starts at the same position but moves independently from then on.
        /// </summary>
        public void Clone(out IEnumVARIANT ppenum) { ppenum = new EnumVariantWrapper(Items, _position); }
    }
}
