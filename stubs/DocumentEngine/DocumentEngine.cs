// Stand-in for the native report engine that part 053 (BusinessObjects.Enterprise.RE) reaches through an
// enterprise service: it opens documents and gives their HTML and XML views. A document is a DataSet XML
// file (schema inline or inferred), named by path or by file name in the folder that the appSetting
// "AlraLios.DocumentEngine.Folder" names (default: the current directory); each table is one report.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;

namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>The engine: Init with a session, then open documents.</summary>
    internal class StandInReportEngine : IReportEngine
    {
        private static readonly Hashtable s_StoredDocuments = Hashtable.Synchronized(new Hashtable());
        private string m_SessionID;
        private string m_Locale;
        private bool m_Ready;
        private int m_Instances;

        public void Init(string bstrSessionID, string bstrLocale)
        {
            m_SessionID = bstrSessionID;
            m_Locale = bstrLocale;
            m_Ready = true;
        }

        public string CreateServerInstance(string bstrDocumentID)
        {
            CheckReady();
            return bstrDocumentID + ":" + (++m_Instances);
        }

        public object OpenDocument(string bstrDocumentName, string bstrDocumentID, string bstrRepositoryType, string bstrDocumentType)
        {
            CheckReady();
            string path = bstrDocumentName;
            if (!Path.IsPathRooted(path))
                path = Path.Combine(ConfigurationManager.AppSettings["AlraLios.DocumentEngine.Folder"] ?? Directory.GetCurrentDirectory(), path);
            if (!File.Exists(path))
                throw new COMException("Document not found: " + bstrDocumentName, unchecked((int)0x80070002));
            StandInDocument doc = new StandInDocument(path);
            s_StoredDocuments[doc.Token] = doc;
            return doc;
        }

        public object GetDocumentFromStorageToken(string bstrToken)
        {
            CheckReady();
            StandInDocument doc = (StandInDocument)s_StoredDocuments[bstrToken];
            return doc != null && !doc.Closed ? doc : null;
        }

        public void Close() { m_Ready = false; }
        public bool IsReady { get { return m_Ready; } }
        public string SessionID { get { return m_SessionID; } }
        /// <summary>
        /// A fixed string here, not a version reported by an engine.
        /// </summary>
        public string Version { get { return "stand-in"; } }
        public string Locale { get { return m_Locale; } }

        private void CheckReady()
        {
            if (!m_Ready)
                throw new COMException("The engine is not initialized with a session.", unchecked((int)0x8000FFFF));
        }
    }

    /// <summary>An open document: its data, its views and its storage token.</summary>
    internal class StandInDocument : IDocumentInstance
    {
        private readonly string m_Path;
        private DataSet m_Data;
        internal readonly string Token = Guid.NewGuid().ToString("N");
        internal bool Closed;

        public StandInDocument(string path)
        {
            m_Path = path;
            Refresh();
        }

        public void Refresh()
        {
            DataSet data = new DataSet();
            data.ReadXml(m_Path);
            m_Data = data;
        }

        /// <summary>
        /// Only the HTML and XML views exist here; any other output format throws a COMException.
        /// </summary>
        public object GetView(OutputFormatType oft)
        {
            switch (oft)
            {
                case OutputFormatType.Html: return new StandInHtmlView(RenderHtml());
                case OutputFormatType.Xml: return new StandInXmlView(m_Data.GetXml());
                default: throw new COMException("The engine gives no view in format " + oft + ".", unchecked((int)0x80004001));
            }
        }

        private string RenderHtml()
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><title>").Append(HttpUtility.HtmlEncode(m_Data.DataSetName)).Append("</title></head><body>");
            foreach (DataTable table in m_Data.Tables)
            {
                html.Append("<h2>").Append(HttpUtility.HtmlEncode(table.TableName)).Append("</h2><table><tr>");
                foreach (DataColumn column in table.Columns)
                    html.Append("<th>").Append(HttpUtility.HtmlEncode(column.ColumnName)).Append("</th>");
                html.Append("</tr>");
                foreach (DataRow row in table.Rows)
                {
                    html.Append("<tr>");
                    foreach (object value in row.ItemArray)
                        html.Append("<td>").Append(HttpUtility.HtmlEncode(Convert.ToString(value))).Append("</td>");
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
            return html.Append("</body></html>").ToString();
        }

        public string GetStorageToken() { return Token; }
        public void CloseDocument() { Closed = true; m_Data = null; }
        /// <summary>
        /// Does nothing here, because no queries run: the whole document is read from its XML file
        /// in Refresh.
        /// </summary>
        public void CancelQueries() { }

        /// <summary>
        /// From here to ImageOption, every member throws the COMException from NotHere, except the
        /// three MustFill flags, which are fixed at false.
        /// </summary>
        public IReport SetPath(string bstr) { throw NotHere(); }
        public IPrompts GetPrompts() { throw NotHere(); }
        public IContexts GetContexts() { throw NotHere(); }
        public void SetContexts() { throw NotHere(); }
        public void SetPrompts() { throw NotHere(); }
        public IImage GetImage(string ImageName) { throw NotHere(); }
        public string GetServerInstance() { throw NotHere(); }
        public ILov GetLOV(string bstrObjectID, LovType LovType) { throw NotHere(); }
        public IDocumentProperties GetProperties() { throw NotHere(); }
        public void SetProperties() { throw NotHere(); }
        public void SaveDocument() { throw NotHere(); }
        public void SaveDocumentTo(string Name, string parentID, string listOfCategories, string listOfPersonalCategories) { throw NotHere(); }
        public uint SelectedReport { get { throw NotHere(); } set { throw NotHere(); } }
        public string ReadPassword { get { throw NotHere(); } set { throw NotHere(); } }
        public int MediaDPI { get { throw NotHere(); } set { throw NotHere(); } }
        public IReportMap ReportMap { get { throw NotHere(); } }
        public IReports Reports { get { throw NotHere(); } }
        public IDataProviders DataProviders { get { throw NotHere(); } }
        public bool MustFillPassword { get { return false; } }
        public bool MustFillContexts { get { return false; } }
        public bool MustFillPrompts { get { return false; } }
        public IImageOption ImageOption { get { throw NotHere(); } }

        private static Exception NotHere()
        {
            return new COMException("The stand-in engine does not hold this.", unchecked((int)0x80004001));
        }
    }

    internal class StandInHtmlView : IHTMLView
    {
        private readonly string m_Html;
        public StandInHtmlView(string html) { m_Html = html; }
        public string UserAgent { get; set; }
        public object Stream { get { return new StandInStream(Encoding.UTF8.GetBytes(m_Html)); } }

        /// <summary>The content of element bstrPart (e.g. "head", "body"), with its tags if asked.</summary>
        public string GetStringPart(string bstrPart, bool vtbIncludeDelimiter)
        {
            string open = "<" + bstrPart + ">", close = "</" + bstrPart + ">";
            int start = m_Html.IndexOf(open, StringComparison.OrdinalIgnoreCase);
            int end = m_Html.IndexOf(close, StringComparison.OrdinalIgnoreCase);
            if (start < 0 || end < start)
                return string.Empty;
            return vtbIncludeDelimiter ? m_Html.Substring(start, end + close.Length - start)
                                       : m_Html.Substring(start + open.Length, end - start - open.Length);
        }
    }

    internal class StandInXmlView : IXMLView
    {
        private readonly string m_Xml;
        public StandInXmlView(string xml) { m_Xml = xml; }
        public object Stream { get { return new StandInStream(Encoding.UTF8.GetBytes(m_Xml)); } }
    }

    /// <summary>A COM stream over bytes in memory.</summary>
    internal class StandInStream : UCOMIStream
    {
        private readonly byte[] m_Bytes;
        private long m_Position;

        public StandInStream(byte[] bytes) { m_Bytes = bytes; }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int count = (int)Math.Max(0, Math.Min(cb, m_Bytes.Length - m_Position));
            Array.Copy(m_Bytes, m_Position, pv, 0, count);
            m_Position += count;
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, count);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // Origin 0 counts from the start, 1 from the current position, and any other value
            // from the end. For example, with 10 bytes, origin 2 and a move of -3, the position
            // becomes 7.
            m_Position = (dwOrigin == 0 ? 0 : dwOrigin == 1 ? m_Position : m_Bytes.Length) + dlibMove;
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, m_Position);
        }

        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            // Only the type and size are filled; the other STATSTG fields keep their default
            // values.
            pstatstg = new STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = m_Bytes.Length;
        }

        public void Clone(out UCOMIStream ppstm) { ppstm = new StandInStream(m_Bytes); }
        public void Write(byte[] pv, int cb, IntPtr pcbWritten) { throw new COMException("Read-only stream.", unchecked((int)0x80030005)); }
        public void SetSize(long libNewSize) { throw new COMException("Read-only stream.", unchecked((int)0x80030005)); }
        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new COMException("Not held.", unchecked((int)0x80004001)); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { }
        public void LockRegion(long libOffset, long cb, int dwLockType) { }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
    }
}
