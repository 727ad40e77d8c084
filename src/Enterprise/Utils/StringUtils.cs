using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlraLios.Enterprise.Utils
{
    /// <summary>
    /// StringUtils provides utility methods to manipulate strings.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public sealed class StringUtils
    {
        /// <summary>
        /// The comma character.
        /// </summary>
        public const char C_COMMA = ',';

        /// <summary>
        /// The space character.
        /// </summary>
        public const char C_SPACE = ' ';

        /// <summary>
        /// The single quote character.
        /// </summary>
        public const char C_SQUOTE = '\'';

        /// <summary>
        /// The double quote character.
        /// </summary>
        public const char C_QUOTE = '"';

        /// <summary>
        /// The tab character.
        /// </summary>
        public const char C_TAB = '\t';

        /// <summary>
        /// The end-of-line character.
        /// </summary>
        public const char C_EOL = '\n';

        /// <summary>
        /// The empty string.
        /// </summary>
        public const string STR_EMPTY = "";

        /// <summary>
        /// The space string.
        /// </summary>
        public const string STR_SPACE = " ";

        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(StringUtils).FullName, "traces Contoso StringUtils");
        private static readonly String _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);

        private StringUtils()
        {
        }

        /// <summary>
        /// Determined whether the source string contains the value string using the current culture.
        /// </summary>
        /// <param name="source">The source string to test.</param>
        /// <param name="valueStr">The value string to find.</param>
        /// <returns><b>true</b> if source contains valueStr; otherwise, <b>false</b>.</returns>
        /// <remarks>Comparison is case-sensitive.</remarks>
        public static bool Contains(string source, string valueStr)
        {
            return (source.IndexOf(valueStr) >= 0);
        }

        /// <summary>
        /// Determines whether the specified case insensitive strings are equivalent.
        /// </summary>
        /// <param name="str1">String to compare.</param>
        /// <param name="str2">String to compare.</param>
        /// <returns><b>true</b> if str1 and str2 are equivalent case insensitive.</returns>
        public static bool CaselessEquals(string str1, string str2)
        {
            // The comparison uses the current culture with case ignored. Two nulls are equal, and
            // null is less than any string.
            return (String.Compare(str1, str2, true) == 0);
        }

        /// <summary>
        /// Finds the value string in the source string as a case insensitive comparison using ordinal rules.
        /// </summary>
        /// <param name="source">The source string.</param>
        /// <param name="valueStr">The value string.</param>
        /// <returns>The index of valueStr in source, or -1 if it is not found.</returns>
        /// <remarks>Comparison string is case-insensitive.</remarks>
        public static int CaselessIndexOf(string source, string valueStr)
        {
            // The comparison uses invariant-culture rules with IgnoreCase, which is not an ordinal
            // comparison.
            CompareInfo compareInfo = CultureInfo.InvariantCulture.CompareInfo;
            return compareInfo.IndexOf(source, valueStr, CompareOptions.IgnoreCase);
        }

        /// <summary>
        /// Determined whether the source string contains the value string as a case insensitive comparison.
        /// </summary>
        /// <param name="source">The source string.</param>
        /// <param name="valueStr">The value string.</param>
        /// <returns><b>true</b> if source contains valueStr; otherwise, <b>false</b>.</returns>
        /// <remarks>Comparison string is case-insensitive.</remarks>
        public static bool CaselessContains(string source, string valueStr)
        {
            return (CaselessIndexOf(source, valueStr) >= 0);
        }

        /// <summary>
        /// Gets the string representation of the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The string representation of the specified object.</returns>
        public static string StringRepresentation(object obj)
        {
            if (obj == null)
            {
                return "NULL";
            }

            string str = obj as string;
            if (str != null && str.Length <= 0)
            {
                return "EMPTY";
            }

            return obj.ToString();
        }

        /// <summary>
        /// Converts an object to a string.
        /// </summary>
        /// <param name="obj">Object to convert.</param>
        /// <returns>String representation of the object.</returns>
        public static string StringFromObject(object obj)
        {
            if (obj == null) { return null; }

            string str = obj as string;
            if (str != null) { return str; }

            return obj.ToString();
        }

        /// <summary>
        /// Creates a string from a collection of elements with the specified delimiter.
        /// </summary>
        /// <param name="elements">A collection of elements.</param>
        /// <param name="delim">A delimiter character.</param>
        /// <param name="trim">A boolean value indicating whether to trim leading and trailing white space of each element or not.</param>
        /// <param name="escape">A boolean value indicating whether to escape each element after writing it.</param>
        /// <param name="format">A format with which to write each element.</param>
        /// <returns>A concatenated string of all the elements.</returns>
        public static string StringFromElements(ICollection elements, char delim, bool trim, bool escape, string format)
        {
            if (elements == null) { throw new ArgumentNullException("elements"); }
            // A blank format is normalized to null, so whitespace alone counts as no format.
            format = Utilities.TrimToNull(format);

            if (elements.Count <= 0)
            {
                return String.Empty;
            }

            string[] stringElements = new string[elements.Count];
            elements.CopyTo(stringElements, 0);

            // This path skips per-element work when no transform is requested.
            if (!escape && !trim && format == null)
            {
                return String.Join(delim.ToString(), stringElements);
            }

            for (int i = 0; i < stringElements.Length; i++)
            {
                if (stringElements[i] == null) { continue; }
                if (trim) { stringElements[i] = stringElements[i].Trim(); }
                if (escape) { stringElements[i] = Regex.Escape(stringElements[i]); }
                if (format != null) { stringElements[i] = String.Format(format, stringElements[i]); }
            }

            return String.Join(delim.ToString(), stringElements);
        }

        /// <summary>
        /// Creates a string from a collection of elements with the specified delimiter.
        /// </summary>
        /// <param name="elements">A collection of elements.</param>
        /// <param name="delim">A delimiter character.</param>
        /// <returns>A concatenated string of all the elements.</returns>
        public static string StringFromElements(ICollection elements, char delim)
        {
            return StringFromElements(elements, delim, true, false, null);
        }

        /// <summary>
        /// Creates a list of elements from a string with the specified delimiter.
        /// </summary>
        /// <param name="elementsStr">A concatenated string of all the elements.</param>
        /// <param name="delim">A delimiter character.</param>
        /// <param name="trim">A boolean value indicating whether to trim leading and trailing white space of each element or not.</param>
        /// <param name="unescape">A boolean value indicating whether to unescape each element after reading it.</param>
        /// <param name="format">A format with which to read each element.</param>
        /// <returns>A collection of elements.</returns>
        public static IList ElementsFromString(string elementsStr, char delim, bool trim, bool unescape, string format)
        {
            if (elementsStr == null) { throw new ArgumentNullException("elementsStr"); }
            format = Utilities.TrimToNull(format);

            if (elementsStr.Length <= 0)
            {
                return new ArrayList();
            }

            string[] stringElements = elementsStr.Split(new char[] { delim });

            if (!unescape && !trim && format == null)
            {
                return new ArrayList(stringElements);
            }

            for (int i = 0; i < stringElements.Length; i++)
            {
                // Split never yields null, so this check never fires.
                if (stringElements[i] == null) { continue; }
                if (trim) { stringElements[i] = stringElements[i].Trim(); }
                if (unescape) { stringElements[i] = Regex.Unescape(stringElements[i]); }
                if (format != null) { stringElements[i] = String.Format(format, stringElements[i]); }
            }

            return new ArrayList(stringElements);
        }

        /// <summary>
        /// Creates a list of elements from a string with the specified delimiter.
        /// </summary>
        /// <param name="elementsStr">A concatenated string of all the elements.</param>
        /// <param name="delim">A delimiter character.</param>
        /// <returns>A collection of elements.</returns>
        public static IList ElementsFromString(string elementsStr, char delim)
        {
            return ElementsFromString(elementsStr, delim, true, false, null);
        }
    }
}
