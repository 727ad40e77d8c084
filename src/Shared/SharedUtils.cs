using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace AlraLios.Shared
{
    /// <summary>
    /// Helpers that the viewers, the engine and the designers share.
    /// </summary>
    public class SharedUtils
    {
        /// <summary>
        /// The culture that strings are looked up in: the one the current thread shows its UI in.
        /// </summary>
        public static CultureInfo GetClientCulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Integral numbers become decimal, the one numeric type besides double that parameter
        /// values serialize; every other value is returned as given.
        /// </summary>
        public static object ConvertToDecimal(object value)
        {
            if (value is int || value is long || value is short || value is byte || value is sbyte
                || value is uint || value is ulong || value is ushort)
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// Keeps letters and digits only, so the result can serve as an identifier.
        /// </summary>
        public static string RemoveSpecialCharacters(string text)
        {
            if (text == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
                if (char.IsLetterOrDigit(c))
                    sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// A group path as text: its numbers joined by '-', as the group tree writes it.
        /// </summary>
        public static string ConvertIntArrayToString(int[] path)
        {
            if (path == null)
                return string.Empty;
            return string.Join("-", Array.ConvertAll(path, i => i.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Reverses ConvertIntArrayToString; null or empty text gives null.
        /// </summary>
        public static int[] ConvertStringToIntArray(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            return Array.ConvertAll(path.Split('-'), s => int.Parse(s, CultureInfo.InvariantCulture));
        }

        public static bool StringIsEmpty(string s)
        {
            return s == null || s.Length == 0;
        }

        /// <summary>
        /// Releases a COM wrapper; a managed object (a stand-in) is left to the collector.
        /// </summary>
        public static void ReleaseComObject(object o)
        {
            if (o != null && Marshal.IsComObject(o))
                Marshal.ReleaseComObject(o);
        }

        /// <summary>
        /// Twips per screen pixel at the given resolution (1440 twips to the inch).
        /// </summary>
        public static double GetTwipsPerPixel(int dpi)
        {
            return 1440.0 / dpi;
        }

        /// <summary>
        /// A new table with the same keys, each value cloned where it can be; null stays null.
        /// </summary>
        public static Hashtable DeepCopyHashtable(Hashtable table)
        {
            if (table == null)
                return null;
            Hashtable copy = new Hashtable(table.Count);
            foreach (DictionaryEntry e in table)
            {
                ICloneable c = e.Value as ICloneable;
                copy[e.Key] = c != null ? c.Clone() : e.Value;
            }
            return copy;
        }

        /// <summary>
        /// "key=value&amp;..." with each value URL-encoded, in the order of the keys.
        /// </summary>
        public static string UrlEncodeDictionary(IDictionary values)
        {
            ArrayList keys = new ArrayList(values.Keys);
            keys.Sort(StringComparer.Ordinal);
            StringBuilder sb = new StringBuilder();
            foreach (object key in keys)
            {
                if (sb.Length > 0)
                    sb.Append('&');
                sb.Append(key).Append('=').Append(System.Web.HttpUtility.UrlEncode(Convert.ToString(values[key], CultureInfo.InvariantCulture)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Both null, or the same keys with equal values.
        /// </summary>
        public static bool AreHashtablesEqual(Hashtable a, Hashtable b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            foreach (DictionaryEntry e in a)
                if (!b.ContainsKey(e.Key) || !Object.Equals(e.Value, b[e.Key]))
                    return false;
            return true;
        }

        public const string RAS_SCHEME = "ras://";
        public const string RASSDK_SCHEME = "rassdk://";
        public const string ENTERPRISE_SCHEME = "enterprise://";
        public const string ENTERPRISE_CUID = "cuid://";
        public const string ENTERPRISE_RUID = "ruid://";

        /// <summary>
        /// The viewer control of the request being handled on this thread.
        /// </summary>
        [ThreadStatic] public static System.Web.UI.Control CurrentControl;

        /// <summary>
        /// The locale of the request being handled on this thread (0: none given).
        /// </summary>
        [ThreadStatic] public static int RequestLcid;

        /// <summary>
        /// How many default values of a parameter are offered at most; a negative number means
        /// all of them.
        /// </summary>
        public static int MaxParameterDefaultValues = -1;

        /// <summary>
        /// The page layout the viewers show unless told otherwise.
        /// </summary>
        public static DocumentViewType DocumentViewType = DocumentViewType.PrintLayout;

        /// <summary>
        /// The text shown while a report is processed; null for the viewer's own.
        /// </summary>
        public static string ProcessingIndicatorText;

        /// <summary>
        /// Clears what this thread keeps for the request it handled.
        /// </summary>
        public static void ResetThreadStaticMembers()
        {
            CurrentControl = null;
            RequestLcid = 0;
        }

        /// <summary>The one part named, in the data context and report given.</summary>
        public static ReportPartIDs SetCurrentPartsFromPartName(string dataContext, string partName, string reportUri)
        {
            ReportPartIDs ids = new ReportPartIDs();
            ReportPartID id = new ReportPartID();
            id.ObjectName = partName;
            id.DataContext = dataContext;
            id.ReportUri = reportUri;
            ids.Add(id);
            return ids;
        }

        /// <summary>The data context, name and report of the first of the parts; left as they are when there is none.</summary>
        public static void GetPartNameFromCurrentParts(ReportPartIDs parts, ref string dataContext, ref string partName, ref string reportUri)
        {
            if (parts == null || parts.Count == 0)
                return;
            dataContext = parts[0].DataContext;
            partName = parts[0].ObjectName;
            reportUri = parts[0].ReportUri;
        }

        /// <summary>
        /// When a drilled part has no drill-down parts of its own, its default drill-down (the next
        /// part its bookmark names), if any, is shown in its data context.
        /// </summary>
        public static void SetToDefaultDrilldownIfNeeded(ref ReportPartIDs parts, string partName, string dataContext, string nextPartName)
        {
            if ((parts == null || parts.Count == 0) && !StringIsEmpty(nextPartName))
                parts = SetCurrentPartsFromPartName(dataContext, nextPartName, null);
        }

        /// <summary>
        /// The data context of the parts one level below a part: a data context is a group path
        /// ("1-3"), and the next level is every subgroup of that group ("1-3-*"; "*" below the top).
        /// </summary>
        public static string MakeDataContextForChildParts(string dataContext)
        {
            return StringIsEmpty(dataContext) ? "*" : dataContext + "-*";
        }

        /// <summary>
        /// A report named on an enterprise server (by address, CUID or RUID).
        /// </summary>
        public static bool IsEnterpriseUri(string uri)
        {
            return uri != null && (uri.StartsWith(ENTERPRISE_SCHEME, StringComparison.OrdinalIgnoreCase)
                || uri.StartsWith(ENTERPRISE_CUID, StringComparison.OrdinalIgnoreCase)
                || uri.StartsWith(ENTERPRISE_RUID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A report opened through the report application server's SDK.
        /// </summary>
        public static bool IsRasSdkUri(string uri)
        {
            return uri != null && uri.StartsWith(RASSDK_SCHEME, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Text made safe to stand in a URL or a quoted script string, as the page's script
        /// encodes it (encodeURIComponent, quotes included); null stays null.
        /// </summary>
        public static string Encode(string text)
        {
            return text == null ? null : Uri.EscapeDataString(text).Replace("'", "%27");
        }

        /// <summary>
        /// Reverses Encode (and the page script's encodeURIComponent).
        /// </summary>
        public static object Decode(string text)
        {
            return text == null ? null : Uri.UnescapeDataString(text);
        }

        /// <summary>
        /// Text sent through a web service with its &amp;, &lt; and &gt; escaped, so the service does
        /// not read them as markup; null stays null.
        /// </summary>
        public static string EncodeWebServiceText(string text)
        {
            return text == null ? null : text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Reverses EncodeWebServiceText.
        /// </summary>
        public static string DecodeWebServiceText(string text)
        {
            return text == null ? null : text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        public static string StripOffQueryString(string uri)
        {
            int query = uri.IndexOf('?');
            return query < 0 ? uri : uri.Substring(0, query);
        }

        /// <summary>
        /// Characters as the user counts them: a surrogate pair is one.
        /// </summary>
        public static int GetCodePointCount(string s)
        {
            return new StringInfo(s).LengthInTextElements;
        }

        public static string GetBooleanString(bool value)
        {
            return value ? Boolean.TrueString : Boolean.FalseString;
        }

        public static bool GetBooleanValue(string s)
        {
            return Boolean.Parse(s.Trim());
        }

        /// <summary>
        /// A text object the user can sort the report by (it names a sort field).
        /// </summary>
        public static bool IsSortable(AlraLios.FenraBex.ViewerObjectModel.TextObjectInstance textObject)
        {
            return !StringIsEmpty(textObject.SortFieldFormulaName);
        }

        /// <summary>
        /// The attributes of a connection as name to value.
        /// </summary>
        public static Hashtable ConvertDbConnectionAttributesToHashtable(DbConnectionAttributes attributes)
        {
            Hashtable table = new Hashtable();
            if (attributes != null && attributes.Collection != null)
                foreach (NameValuePair2 pair in attributes.Collection)
                    table[pair.Name] = pair.Value;
            return table;
        }

        public static DbConnectionAttributes ConvertHashtableToDbConnectionAttributes(Hashtable table)
        {
            DbConnectionAttributes attributes = new DbConnectionAttributes();
            if (table != null)
                foreach (DictionaryEntry e in table)
                    attributes.Collection.Set(e.Key, e.Value);
            return attributes;
        }

        /// <summary>The key under which the web controls register the FormatJsDate script once per page.</summary>
        public const string FormatJsDateScriptKey = "AlraLiosFormatJsDate";

        /// <summary>
        /// A script function formatJsDate(date) that writes a date in the given .NET short date pattern
        /// (d, dd, M, MM, yy, yyyy; other characters as they are).
        /// </summary>
        public static string FormatJsDate(string shortDatePattern)
        {
            return "<script type=\"text/javascript\">\nfunction formatJsDate(date) {\n"
                + " var p = '" + shortDatePattern.Replace("\\", "\\\\").Replace("'", "\\'") + "';\n"
                + " var two = function (n) { return (n < 10 ? '0' : '') + n; };\n"
                + " return p.replace(/yyyy|yy|MM|M|dd|d/g, function (t) {\n"
                + "  switch (t) { case 'yyyy': return '' + date.getFullYear(); case 'yy': return two(date.getFullYear() % 100);\n"
                + "   case 'MM': return two(date.getMonth() + 1); case 'M': return '' + (date.getMonth() + 1);\n"
                + "   case 'dd': return two(date.getDate()); default: return '' + date.getDate(); }\n"
                + " });\n}\n</script>\n";
        }
    }
}
