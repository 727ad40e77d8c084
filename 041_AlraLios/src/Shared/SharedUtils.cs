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
    }
}
