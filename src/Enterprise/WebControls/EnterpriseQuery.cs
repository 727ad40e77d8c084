/*
 * Builds query strings of the form SELECT [TOP n] fields or COUNT(fields) FROM table [WHERE ...]
 * ORDER BY ..., runs them against an InfoStore, and adds keyset paging on top. The static value*,
 * valueEscape and valueConstraint helpers format literals for where clauses, and the getProp*
 * helpers read typed values from an InfoObject's Properties. With paging on, execute first asks
 * the nested PagingState to make sure the current page is indexed. PagingState loads whole ranges
 * of sort-key values through clones of the query and records one PageIndex per page. Each page is
 * then fetched with a filter that starts at its recorded keys, checked against its recorded first
 * and last IDs, and reloaded when they no longer match.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// Serializable so a query and its loaded paging state can be stored and restored; the
    /// InfoStore is not serialized and has to be set again, through InfoStore or
    /// execute(InfoStore), before execute returns anything.
    /// </summary>
    [Serializable]
    internal sealed class EnterpriseQuery
    {
        /// <summary>
        /// Store the queries run against; clones made by MemberwiseClone copy this reference, so
        /// range loads and page fetches use the same store.
        /// </summary>
        [NonSerialized] private InfoStore _infoStore = null;

        private string _table = null;

        private string _fields = null;

        /// <summary>
        /// A negative value leaves TOP out of the built query; 0 and above emit TOP n.
        /// </summary>
        private int _topN = INVALID_TOP_N;

        /// <summary>
        /// When set, the select list is written as COUNT(fields) instead of the fields themselves.
        /// </summary>
        private bool _count = false;

        /// <summary>
        /// Stored without the WHERE keyword; imposePagingFilter replaces it on paging clones with
        /// the original condition ANDed with a keyset condition.
        /// </summary>
        private string _whereClause = null;

        /// <summary>
        /// Comma-separated sort keys, each optionally followed by a direction word; getOrderByInfos
        /// adds SI_ID unless the text already contains it.
        /// </summary>
        private string _orderClause = null;

        /// <summary>
        /// Off by default; while off, execute runs the plain query once and the move methods do
        /// nothing.
        /// </summary>
        private bool _enablePaging = DEFAULT_ENABLE_PAGING;

        /// <summary>
        /// Page size; also the TOP of each page fetch and, multiplied by PagesPerRange, the number
        /// of rows fetched per range load (10 x 10 = 100 by default).
        /// </summary>
        private int _itemsPerPage = DEFAULT_ITEMS_PER_PAGE;

        /// <summary>
        /// Number of pages grouped into a range; ranges are the unit in which page indices are
        /// loaded.
        /// </summary>
        private int _pagesPerRange = DEFAULT_PAGES_PER_RANGE;

        /// <summary>
        /// Created on first use by LoadedPagingState; clones of this query share the same instance
        /// because MemberwiseClone copies the reference.
        /// </summary>
        private PagingState _loadedPagingState = null;

        #region Constants

        [NonSerialized] private const bool DEFAULT_ENABLE_PAGING = false;

        [NonSerialized] private const int DEFAULT_ITEMS_PER_PAGE = 10;

        [NonSerialized] private const int DEFAULT_PAGES_PER_RANGE = 10;

        [NonSerialized] private const int INVALID_TOP_N = -1;

        [NonSerialized] private const int INVALID_PAGE_NUMBER = -1;

        /// <summary>
        /// Number of reloads execute allows after a page fails validation, so one page is fetched
        /// at most three times.
        /// </summary>
        [NonSerialized] private const int MAX_RELOAD_RETRY = 2;

        #endregion

        #region Public Constants
        // Field constants
        public const char FIELD_ALL = '*';
        public const char FIELD_DELIM = ',';

        // Set constants
        public const char VALUE_EQUAL = '=';
        /// <summary>
        /// Keyword valueConstraint uses when two or more values are given.
        /// </summary>
        public const string VALUE_SET_IN = "IN";
        public const char VALUE_SET_DELIM = ',';

        // Miscellaneous constants
        public const string VALUE_TRUE = "1";
        public const string VALUE_FALSE = "0";
        /// <summary>
        /// Format pattern that valueStr and the IN-list builder use to wrap a value in single
        /// quotes.
        /// </summary>
        public const string VALUE_STR = "'{0}'";
        /// <summary>
        /// Replacement for a single quote inside a literal, written by basicEscape.
        /// </summary>
        public const string VALUE_QUOTE = "''";
        public const string VALUE_ALL = "ALL";
        public const string VALUE_NULL = "NULL";
        #endregion

        /// <summary>
        /// Switch named after this class's full name; errors are traced when TraceError is on, and
        /// execute also traces its query text when the shared query switch in Utilities has
        /// TraceInfo on.
        /// </summary>
        [NonSerialized] private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(EnterpriseQuery).FullName, "traces WeltaRen EnterpriseQuery");

        /// <summary>
        /// Category passed with every trace line: the switch's display name in parentheses.
        /// </summary>
        [NonSerialized] private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

        private static UTCConverter _utcConverter = null;

        /// <summary>
        /// Created on the first date conversion and then reused by every instance, since the field
        /// is static.
        /// </summary>
        private static UTCConverter UtcConverter
        {
            get
            {
                if (_utcConverter == null)
                {
                    _utcConverter = new UTCConverter();
                }
                return _utcConverter;
            }
        }

        /// <summary>
        /// Required: when TrimToNull returns null for the input, ArgumentNullException is thrown;
        /// otherwise the value TrimToNull returns is stored.
        /// </summary>
        public string Table
        {
            get { return _table; }
            set
            {
                string val = Utilities.TrimToNull(value);
                if (val == null)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "Table: Cannot be null or empty.", _traceCategory);
                    throw new ArgumentNullException("Table");
                }
                _table = val;
            }
        }

        /// <summary>
        /// Required like Table; in loadNextRange a clone's Fields is replaced by the sort-key names
        /// so range loads fetch only what the page indices need.
        /// </summary>
        public string Fields
        {
            get { return _fields; }
            set
            {
                string val = Utilities.TrimToNull(value);
                if (val == null)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "Fields: Cannot be null or empty.", _traceCategory);
                    throw new ArgumentNullException("Fields");
                }
                _fields = val;
            }
        }

        public int TopN { get { return _topN; } set { _topN = value; } }

        public bool Count { get { return _count; } set { _count = value; } }

        /// <summary>
        /// Blank input becomes null through TrimToNull, which buildQueryString and
        /// imposePagingFilter read as no condition.
        /// </summary>
        public string WhereClause { get { return _whereClause; } set { _whereClause = Utilities.TrimToNull(value); } }

        /// <summary>
        /// Null here still produces ORDER BY SI_ID in the built query.
        /// </summary>
        public string OrderClause { get { return _orderClause; } set { _orderClause = Utilities.TrimToNull(value); } }

        public bool EnablePaging { get { return _enablePaging; } set { _enablePaging = value; } }

        /// <summary>
        /// Must be at least 1 because it divides the row count when pages are cut and multiplies
        /// the range fetch size.
        /// </summary>
        public int ItemsPerPage
        {
            get { return _itemsPerPage; }
            set
            {
                if (value < 1)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "ItemsPerPage: Cannot be zero or negative.", _traceCategory);
                    throw new ArgumentException();
                }
                _itemsPerPage = value;
            }
        }

        /// <summary>
        /// Must be at least 1 because it divides the page number when a page is mapped to its
        /// range.
        /// </summary>
        public int PagesPerRange
        {
            get { return _pagesPerRange; }
            set
            {
                if (value < 1)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "PagesPerRange: Cannot be zero or negative.", _traceCategory);
                    throw new ArgumentException();
                }
                _pagesPerRange = value;
            }
        }

        /// <summary>
        /// Cannot be set to null here; clear is the only member that sets it back to null.
        /// </summary>
        public InfoStore InfoStore
        {
            get { return _infoStore; }
            set
            {
                if (value == null)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "InfoStore: Cannot be null.", _traceCategory);
                    throw new ArgumentNullException();
                }
                _infoStore = value;
            }
        }

        /// <summary>
        /// Also restores the back reference to this query when it is missing, which is the case
        /// after deserialization because PagingState._query is not serialized.
        /// </summary>
        private PagingState LoadedPagingState
        {
            get
            {
                if (_loadedPagingState == null)
                {
                    _loadedPagingState = new PagingState();
                }
                if (_loadedPagingState.Query == null)
                {
                    _loadedPagingState.Query = this;
                }
                return _loadedPagingState;
            }
        }

        /// <summary>
        /// Rebuilt on each read, so it reflects the current settings; null until both Table and
        /// Fields are set.
        /// </summary>
        public string QueryString
        {
            get { return buildQueryString(); }
        }

        /// <summary>
        /// Reading makes sure the page is loaded, which may run range queries, and clamps the
        /// stored number to the loaded pages; -1 when no page exists. Setting only stores the
        /// number, which is checked on the next read or execute. Example: setting 50 with 23 pages
        /// at 10 per range asks for range 5, loading stops after range 3, and the page is clamped
        /// to 23.
        /// </summary>
        public int CurrPageNumber
        {
            get
            {
                if (!LoadedPagingState.ensureCurrPage())
                {
                    return INVALID_PAGE_NUMBER;
                }
                return LoadedPagingState.CurrPageNumber;
            }
            set
            {
                if (value < 1)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "CurrPageNumber: Cannot be zero or negative.", _traceCategory);
                    throw new ArgumentException();
                }
                LoadedPagingState.CurrPageNumber = value;
            }
        }

        /// <summary>
        /// Each of these paging flags first makes sure data is loaded, so a read may run queries;
        /// with nothing loadable they report false or -1.
        /// </summary>
        public bool HasPrevPage
        {
            get
            {
                if (!LoadedPagingState.ensureCurrPage())
                {
                    return false;
                }
                return LoadedPagingState.HasPrevPage;
            }
        }

        public bool HasNextPage
        {
            get
            {
                if (!LoadedPagingState.ensureCurrPage())
                {
                    return false;
                }
                return LoadedPagingState.HasNextPage;
            }
        }

        /// <summary>
        /// The range-based members only make sure the current range is loaded, not a particular
        /// page.
        /// </summary>
        public bool HasPrevRange
        {
            get
            {
                if (!LoadedPagingState.ensureCurrRange())
                {
                    return false;
                }
                return LoadedPagingState.HasPrevRange;
            }
        }

        /// <summary>
        /// First page number of the current range: range 2 at 10 pages per range gives 11.
        /// </summary>
        public int RangePageNumberFirst
        {
            get
            {
                if (!LoadedPagingState.ensureCurrRange())
                {
                    return INVALID_PAGE_NUMBER;
                }
                return LoadedPagingState.RangePageNumberFirst;
            }
        }

        /// <summary>
        /// Capped at the number of loaded pages, so range 3 with 23 pages gives 23 rather than 30.
        /// </summary>
        public int RangePageNumberLast
        {
            get
            {
                if (!LoadedPagingState.ensureCurrRange())
                {
                    return INVALID_PAGE_NUMBER;
                }
                return LoadedPagingState.RangePageNumberLast;
            }
        }

        public bool HasNextRange
        {
            get
            {
                if (!LoadedPagingState.ensureCurrRange())
                {
                    return false;
                }
                return LoadedPagingState.HasNextRange;
            }
        }

        private EnterpriseQuery() {}

        /// <summary>
        /// Every value goes through the property setters, so a blank table or fields throws
        /// ArgumentNullException and blank clauses become null.
        /// </summary>
        public EnterpriseQuery(string table,
                               string fields,
                               int topN,
                               bool count,
                               string whereClause,
                               string orderClause)
            : this()
        {
            Table = table;
            Fields = fields;
            TopN = topN;
            Count = count;
            WhereClause = whereClause;
            OrderClause = orderClause;
        }

        /// <summary>
        /// Splits a SELECT statement by finding SELECT, FROM, WHERE and ORDER BY in an upper-cased
        /// copy and cutting the original text between them, so the pieces keep their case. TOP and
        /// COUNT are not recognized: such text stays inside Fields, TopN keeps -1 and Count stays
        /// false. A missing SELECT or FROM gives an index of -1, which the next IndexOf call
        /// rejects with ArgumentOutOfRangeException.
        /// </summary>
        public EnterpriseQuery(string queryStr)
            : this()
        {
            if (queryStr == null || queryStr.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "queryStr: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("queryStr");
            }
            // Example: "SELECT A,B FROM T WHERE X=1 ORDER BY A" gives Fields "A,B", Table "T",
            // WhereClause "X=1" and OrderClause "A" once TrimToNull has removed the surrounding
            // spaces.
            string queryStrUpper = queryStr.ToUpper();
            int selectIndex = queryStrUpper.IndexOf("SELECT");
            int fromIndex = queryStrUpper.IndexOf("FROM", selectIndex);
            int whereIndex = queryStrUpper.IndexOf("WHERE", fromIndex);
            // Searched from FROM rather than from WHERE, so it is found whether or not a WHERE is
            // present.
            int orderByIndex = queryStrUpper.IndexOf("ORDER BY", fromIndex);
            int lastCharIndex = queryStr.Length - 1;
            int startIndex = 0;
            int endIndex = 0;
            int length = 0;

            // Set fields
            startIndex = selectIndex + "SELECT".Length;
            endIndex = fromIndex - 1;
            length = endIndex - startIndex + 1;
            this.Fields = queryStr.Substring(startIndex, length);

            // Set table
            startIndex = fromIndex + "FROM".Length;
            endIndex = whereIndex - 1;
            // The table ends just before WHERE, otherwise just before ORDER BY, otherwise at the
            // end of the text.
            if (endIndex < 0)
            {
                endIndex = orderByIndex - 1;
            }
            if (endIndex < 0)
            {
                endIndex = lastCharIndex;
            }
            length = endIndex - startIndex + 1;
            this.Table = queryStr.Substring(startIndex, length);

            // Set where clause
            if (whereIndex >= 0)
            {
                startIndex = whereIndex + "WHERE".Length;
                // The where clause runs up to ORDER BY when present, otherwise to the end of the
                // text.
                endIndex = orderByIndex - 1;
                if (endIndex < 0)
                {
                    endIndex = lastCharIndex;
                }
                length = endIndex - startIndex + 1;
                this.WhereClause = queryStr.Substring(startIndex, length);
            }

            // Set order clause
            if (orderByIndex >= 0)
            {
                startIndex = orderByIndex + "ORDER BY".Length;
                endIndex = lastCharIndex;
                length = endIndex - startIndex + 1;
                this.OrderClause = queryStr.Substring(startIndex, length);
            }
        }

        /// <summary>
        /// Returns every field to its declared default, including a null InfoStore and no paging
        /// state; it skips the setter checks, so the query has no table or fields afterwards and
        /// QueryString is null.
        /// </summary>
        public void clear()
        {
            _infoStore = null;
            _table = null;
            _fields = null;
            _topN = INVALID_TOP_N;
            _count = false;
            _whereClause = null;
            _orderClause = null;
            _enablePaging = DEFAULT_ENABLE_PAGING;
            _itemsPerPage = DEFAULT_ITEMS_PER_PAGE;
            _pagesPerRange = DEFAULT_PAGES_PER_RANGE;
            _loadedPagingState = null;
        }

        /// <summary>
        /// Booleans are written as the literals 1 and 0.
        /// </summary>
        public static string valueBool(bool boolean)
        {
            return boolean ? VALUE_TRUE : VALUE_FALSE;
        }

        /// <summary>
        /// Wraps the text in single quotes without escaping, so abc becomes 'abc';
        /// imposePagingFilter runs values through valueEscape before calling this.
        /// </summary>
        public static string valueStr(string str)
        {
            return string.Format(VALUE_STR, str);
        }

        public static string valueStr(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            return valueStr(obj.ToString());
        }

        public static string valueStr(StringBuilder strBuilder)
        {
            if (strBuilder == null)
            {
                throw new ArgumentNullException("strBuilder");
            }
            return valueStr(strBuilder.ToString());
        }

        /// <summary>
        /// Builds year/month/day,hour:minute:second, stops at the first negative part, and quotes
        /// the result; numbers are written without zero padding. Example: parts 5, 3, 7, -1, 0, 0
        /// give '5/3/7' because the negative hour ends the text; a negative first part gives the
        /// empty quoted literal ''.
        /// </summary>
        public static string valueDate(int yyyy, int MM, int dd, int HH, int mm, int ss)
        {
            StringBuilder dateStrBuilder = new StringBuilder();
            if (yyyy < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.Append(yyyy);

            if (MM < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.AppendFormat("/{0}", MM);

            if (dd < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.AppendFormat("/{0}", dd);

            if (HH < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.AppendFormat(",{0}", HH);

            if (mm < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.AppendFormat(":{0}", mm);

            if (ss < 0)
            {
                return valueStr(dateStrBuilder);
            }
            dateStrBuilder.AppendFormat(":{0}", ss);

            return valueStr(dateStrBuilder);
        }

        /// <summary>
        /// Converts through the shared UTCConverter with the given time zone; the text format is
        /// whatever the converter produces.
        /// </summary>
        public static string utcStringFromDate(DateTime dateTime, CeTimeZone timeZone)
        {
            return UtcConverter.ConvertToUTC(dateTime, timeZone);
        }

        public static string valueDate(DateTime dateTime, CeTimeZone timeZone)
        {
            return valueStr(utcStringFromDate(dateTime, timeZone));
        }

        /// <summary>
        /// Appends the escaped form of a character and returns true only when it needs escaping;
        /// the single quote is the only such character and is doubled.
        /// </summary>
        private static bool basicEscape(char valueChar, StringBuilder builder)
        {
            switch (valueChar)
            {
                case '\'':
                    builder.Append(VALUE_QUOTE);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Example: O'Neil becomes O''Neil; null throws ArgumentNullException.
        /// </summary>
        public static string valueEscape(string valueStr)
        {
            if (valueStr == null)
            {
                throw new ArgumentNullException("valueStr");
            }

            StringBuilder builder = new StringBuilder();
            foreach (char valueChar in valueStr)
            {
                if (!basicEscape(valueChar, builder))
                {
                    builder.Append(valueChar);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// For LIKE patterns the characters %, _, [ and ] are wrapped in brackets so they match
        /// literally, e.g. 50%_off becomes 50[%][_]off. The ^ and \ characters are appended
        /// unchanged like any other character, and quotes are still doubled.
        /// </summary>
        public static string valueEscape(string valueStr, bool isLike)
        {
            if (valueStr == null)
            {
                throw new ArgumentNullException("valueStr");
            }
            if (!isLike)
            {
                return valueEscape(valueStr);
            }

            StringBuilder builder = new StringBuilder();
            foreach (char valueChar in valueStr)
            {
                if (!basicEscape(valueChar, builder))
                {
                    switch (valueChar)
                    {
                        case '^':
                        case '\\':
                            builder.Append(valueChar);
                            break;
                        case '%':
                        case '[':
                        case ']':
                        case '_':
                            builder.AppendFormat("[{0}]", valueChar);
                            break;
                        default:
                            builder.Append(valueChar);
                            break;
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns null instead of throwing when the field is empty or the value is null, so
        /// callers can leave the condition out. Example: field SI_KIND, value X, isString true
        /// gives SI_KIND='X'; with isString false the value's ToString text is inserted unquoted.
        /// </summary>
        public static string valueConstraint(string field, object value, bool isString)
        {
            if (field == null || field.Length <= 0 ||
                value == null)
            {
                return null;
            }

            string constraint = string.Format("{0}{1}{2}",
                                              field, VALUE_EQUAL,
                                              isString ? valueStr(value) : value);
            return constraint;
        }

        /// <summary>
        /// One value falls back to the equality form; two or more become field IN (list), with the
        /// list built by StringUtils.stringFromElements from the ',' delimiter and the quoting
        /// pattern. A null or empty list gives null.
        /// </summary>
        public static string valueConstraint(string field, IList values, bool isString)
        {
            if (field == null || field.Length <= 0 ||
                values == null || values.Count <= 0)
            {
                return null;
            }
            if (values.Count == 1)
            {
                return valueConstraint(field, values[0], isString);
            }

            string valueSet = StringUtils.stringFromElements(values, VALUE_SET_DELIM, true, false, VALUE_STR);
            string constraint = string.Format("{0} {1} ({2})", field, VALUE_SET_IN, valueSet);
            return constraint;
        }

        /// <summary>
        /// Looks up a nested property bag by key; a null or empty key throws ArgumentNullException
        /// and a missing key ArgumentOutOfRangeException. The looked-up Property is disposed when
        /// the method returns.
        /// </summary>
        public static Properties getPropBag(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return prop.Properties;
            }
        }
        
        /// <summary>
        /// The InfoObject overloads take the object's Properties, dispose them after the lookup and
        /// delegate to the Properties overload; a null infoObject fails with
        /// NullReferenceException.
        /// </summary>
        public static Properties getPropBag(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropBag(props, propKey);
            }
        }
        
        /// <summary>
        /// Returns the property's raw value without conversion.
        /// </summary>
        public static object getPropObj(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return prop.Value;
            }
        }
        
        public static object getPropObj(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropObj(props, propKey);
            }
        }
        
        /// <summary>
        /// The value is turned into text by StringUtils.stringFromObject.
        /// </summary>
        public static string getPropStr(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return StringUtils.stringFromObject(prop.Value);
            }
        }
        
        public static string getPropStr(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropStr(props, propKey);
            }
        }
        
        /// <summary>
        /// Unboxes the value as bool, so a value of another type throws InvalidCastException;
        /// getPropInt, getPropDbl and getPropDate below follow the same pattern for their types.
        /// </summary>
        public static bool getPropBool(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return (bool)prop.Value;
            }
        }
        
        public static bool getPropBool(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropBool(props, propKey);
            }
        }
        
        public static int getPropInt(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return (int)prop.Value;
            }
        }
        
        public static int getPropInt(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropInt(props, propKey);
            }
        }
        
        public static double getPropDbl(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return (double)prop.Value;
            }
        }
        
        public static double getPropDbl(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropDbl(props, propKey);
            }
        }
        
        /// <summary>
        /// Used by populatePageIndexFilter for the date keys listed in OrderByInfo.IsDate.
        /// </summary>
        public static DateTime getPropDate(Properties props, string propKey)
        {
            if (props == null)
            {
                throw new ArgumentNullException("props");
            }
            if (propKey == null || propKey.Length <= 0)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", _traceCategory);
                throw new ArgumentNullException("propKey");
            }

            using (Property prop = props[propKey])
            {
                if (prop == null)
                {
                    throw new ArgumentOutOfRangeException("propKey");
                }
                return (DateTime)prop.Value;
            }
        }
        
        public static DateTime getPropDate(InfoObject infoObject, string propKey)
        {
            using (Properties props = infoObject.Properties)
            {
                return getPropDate(props, propKey);
            }
        }

        /// <summary>
        /// Turns the order clause into sort keys with SI_ID as the tie-breaker that the paging
        /// filter compares last. An empty clause gives just SI_ID. The text is upper-cased; an
        /// element that is exactly SI_ID ends the list there, so "a, si_id, b" gives A and SI_ID.
        /// SI_ID is appended only when the clause text does not already contain it, so "name desc"
        /// gives NAME descending followed by SI_ID ascending.
        /// </summary>
        private static IList getOrderByInfos(string orderClause)
        {
            IList orderByInfos = new ArrayList();
            if (orderClause == null || orderClause.Length <= 0)
            {
                orderByInfos.Add(new OrderByInfo("SI_ID"));
                return orderByInfos;
            }

            string orderClauseUpper = orderClause.ToUpper();
            IList orderByElements = StringUtils.elementsFromString(orderClauseUpper, ',');
            foreach (string orderByElementUntrimmed in orderByElements)
            {
                string orderByElement = orderByElementUntrimmed.Trim();
                orderByInfos.Add(new OrderByInfo(orderByElement));
                if (orderByElement == "SI_ID")
                {
                    return orderByInfos;
                }
            }
            if (orderClauseUpper.IndexOf("SI_ID") < 0)
            {
                orderByInfos.Add(new OrderByInfo("SI_ID"));
            }
            return orderByInfos;
        }

        /// <summary>
        /// Rebuilds the clause text from the keys, writing DESC for descending keys and nothing for
        /// ascending ones, e.g. NAME DESC,SI_ID.
        /// </summary>
        private static string getOrderClause(ICollection orderByInfos)
        {
            if (orderByInfos == null)
            {
                return null;
            }

            StringBuilder orderClause = new StringBuilder();
            foreach (OrderByInfo orderByInfo in orderByInfos)
            {
                if (orderClause.Length > 0)
                {
                    orderClause.Append(",");
                }
                orderClause.Append(orderByInfo.PropertyName);
                if (!orderByInfo.IsAscending)
                {
                    orderClause.Append(" DESC");
                }
            }
            return orderClause.ToString();
        }

        /// <summary>
        /// Only the key names, used as the select list for range loads, e.g. NAME,SI_ID.
        /// </summary>
        private static string getOrderByFields(ICollection orderByInfos)
        {
            if (orderByInfos == null)
            {
                return null;
            }

            StringBuilder orderByFields = new StringBuilder();
            foreach (OrderByInfo orderByInfo in orderByInfos)
            {
                if (orderByFields.Length > 0)
                {
                    orderByFields.Append(",");
                }
                orderByFields.Append(orderByInfo.PropertyName);
            }
            return orderByFields.ToString();
        }

        /// <summary>
        /// Compares the query definition and paging settings by value; the InfoStore and the loaded
        /// paging state do not take part.
        /// </summary>
        public override bool Equals(object obj)
        {
            EnterpriseQuery pqObj = (obj as EnterpriseQuery);
            bool equal = ((pqObj != null) &&
                           (pqObj._table == _table) &&
                           (pqObj._fields == _fields) &&
                           (pqObj._topN == _topN) &&
                           (pqObj._count == _count) &&
                           (pqObj._whereClause == _whereClause) &&
                           (pqObj._orderClause == _orderClause) &&
                           (pqObj._enablePaging == _enablePaging) &&
                           (pqObj._itemsPerPage == _itemsPerPage) &&
                           (pqObj._pagesPerRange == _pagesPerRange));
            return equal;
        }

        /// <summary>
        /// Null strings hash like the empty string; the same fields as Equals are used, so equal
        /// queries hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = ((_table != null ? _table.GetHashCode() : string.Empty.GetHashCode()) ^
                             (_fields != null ? _fields.GetHashCode() : string.Empty.GetHashCode()) ^
                             _topN.GetHashCode() ^
                             _count.GetHashCode() ^
                             (_whereClause != null ? _whereClause.GetHashCode() : string.Empty.GetHashCode()) ^
                             (_orderClause != null ? _orderClause.GetHashCode() : string.Empty.GetHashCode()) ^
                             _enablePaging.GetHashCode() ^
                             _itemsPerPage.GetHashCode() ^
                             _pagesPerRange.GetHashCode());
            return hashCode;
        }

        /// <summary>
        /// Returns the built query, so it is null while table or fields are missing.
        /// </summary>
        public override string ToString()
        {
            return QueryString;
        }

        /// <summary>
        /// Example: table T, fields A, TopN 5, where X=1 and no order clause give SELECT TOP 5 A
        /// FROM T WHERE X=1 ORDER BY SI_ID; with Count set the select list becomes COUNT(A).
        /// </summary>
        private string buildQueryString()
        {
            if (_table == null || _fields == null)
            {
                return null;
            }

            StringBuilder queryString = new StringBuilder(100);
            queryString.Append("SELECT");
            if (_topN >= 0)
            {
                queryString.Append(" TOP ");
                queryString.Append(_topN);
            }
            if (_count)
            {
                queryString.Append(" COUNT(");
                queryString.Append(_fields);
                queryString.Append(")");
            }
            else
            {
                queryString.Append(" ");
                queryString.Append(_fields);
            }
            queryString.Append(" FROM ");
            queryString.Append(_table);
            if (_whereClause != null)
            {
                queryString.Append(" WHERE ");
                queryString.Append(_whereClause);
            }
            // getOrderByInfos returns at least one key for any input, so an ORDER BY is always
            // appended.
            string orderByClause = getOrderClause(getOrderByInfos(OrderClause));
            if (orderByClause != null)
            {
                queryString.Append(" ORDER BY ");
                queryString.Append(orderByClause);
            }
            return queryString.ToString();
        }

        /// <summary>
        /// Cuts the fetched rows into pages of ItemsPerPage and appends one PageIndex per page
        /// holding the IDs of its first and last rows; rows are addressed from 1. Example: 23 rows
        /// at 10 per page give 3 pages covering rows 1-10, 11-20 and 21-23; for the last page the
        /// end 30 exceeds 23 and is recomputed as 21 + 3 - 1.
        /// </summary>
        private void populatePageIndices(InfoObjects items, IList pageIndices)
        {
            int numPages = items.Count / _itemsPerPage;
            if (items.Count % _itemsPerPage > 0)
            {
                numPages++;
            }
            for (int pge = 0; pge < numPages; pge++)
            {
                int itemStartIndex = (pge * _itemsPerPage) + 1;
                int itemEndIndex = itemStartIndex + _itemsPerPage - 1;
                if (itemEndIndex > items.Count)
                {
                    itemEndIndex = itemStartIndex + items.Count % _itemsPerPage - 1;
                }
                using (InfoObject itemStart = items[itemStartIndex])
                using (InfoObject itemEnd = items[itemEndIndex])
                {
                    int firstItemID = itemStart.ID;
                    int lastItemID = itemEnd.ID;
                    // The first page of the whole result gets no filter because execute fetches
                    // page 1 without one; every other page records the sort-key values of its
                    // first row.
                    if (pge <= 0 && pageIndices.Count <= 0)
                    {
                        pageIndices.Add(new PageIndex(firstItemID, lastItemID));
                        continue;
                    }

                    IList pageIndexFilter = new ArrayList();
                    populatePageIndexFilter(itemStart, pageIndexFilter);
                    // The last value is dropped because PageIndex.QueryFilter appends the page's
                    // first item ID in its place when the filter is used.
                    pageIndexFilter.RemoveAt(pageIndexFilter.Count - 1);
                    pageIndices.Add(new PageIndex(firstItemID, lastItemID, pageIndexFilter));
                }
            }
        }

        /// <summary>
        /// Reads each sort key's value from the item in the same order getOrderByInfos gives, so
        /// the list lines up with the keys imposePagingFilter walks; date keys are converted to UTC
        /// text in the session's time zone.
        /// </summary>
        private void populatePageIndexFilter(InfoObject item, IList pageIndexFilter)
        {
            IList orderByInfos = getOrderByInfos(OrderClause);
            foreach (OrderByInfo orderByInfo in orderByInfos)
            {
                string propValStr = null;
                try
                {
                    if (orderByInfo.IsDate)
                    {
                        DateTime propValDate = getPropDate(item, orderByInfo.PropertyName);
                        propValStr = utcStringFromDate(propValDate, InfoStore.EnterpriseSession.TimeZone);
                    }
                    else
                    {
                        propValStr = getPropStr(item, orderByInfo.PropertyName);
                    }
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // A COM error with this one error code is swallowed and leaves the value null,
                    // which imposePagingFilter later replaces with an empty string or 0; any other
                    // COM error is traced and rethrown.
                    if (e.ErrorCode != -2147210697)
                    {
                        Trace.WriteLineIf(_traceSwitch.TraceError,
                                          string.Format("Exception: {0}; Stack: {1}", e.Message, e.StackTrace),
                                          _traceCategory);
                        throw;
                    }
                }
                pageIndexFilter.Add(propValStr);
            }
        }

        /// <summary>
        /// Rewrites this query's where clause into a keyset condition that keeps only rows at or
        /// after the given key values, ANDed with the existing condition; it runs on clones so the
        /// caller's clause is untouched. Example with keys NAME ascending and SI_ID, values Bob and
        /// 42, where X=1 and lastInclusive true: X=1 AND (NAME&gt;'Bob' OR (NAME='Bob' AND
        /// SI_ID&gt;=42)).
        /// </summary>
        private void imposePagingFilter(IList pageIndexFilter, bool lastInclusive)
        {
            StringBuilder pagingFilter = new StringBuilder();

            if (_whereClause != null && _whereClause.Length > 0)
            {
                pagingFilter.Append(_whereClause);
                pagingFilter.Append(" AND ");
            }

            pagingFilter.Append("(");
            string closingParantheses = ")";
            OrderByInfo orderByInfo = null;
            IList orderByInfos = getOrderByInfos(OrderClause);
            int i;
            // Every key but the last adds a past-this-value branch (greater for ascending, less
            // for descending) and an equality branch that nests the next key; closingParantheses
            // collects the parentheses to close at the end.
            for (i = 0; i < orderByInfos.Count - 1; i++)
            {
                orderByInfo = (OrderByInfo)orderByInfos[i];
                if (i > 0)
                {
                    pagingFilter.Append(" AND (");
                    closingParantheses += ")";
                }

                string pageIndex = pageIndexFilter[i] as string;
                // A missing value becomes an empty string for string keys and 0 otherwise; either
                // way the value is then escaped and quoted.
                if (pageIndex == null)
                {
                    pageIndex = (orderByInfo.IsString ? "" : "0");
                }
                string pageIndexStr = valueStr(valueEscape(pageIndex));
                pagingFilter.AppendFormat(
                    "{0}{1}{2} OR (",
                    orderByInfo.PropertyName,
                    orderByInfo.CompOp,
                    pageIndexStr);
                closingParantheses += ")";
                pagingFilter.AppendFormat("{0}{1}{2}", orderByInfo.PropertyName, VALUE_EQUAL, pageIndexStr);
            }
            // The last key is compared alone: with the strict operator when lastInclusive is
            // false, as range loads do to continue after the last fetched row, and with = added
            // when true, as page fetches do to include the page's first row. Its value is appended
            // as given, without quotes.
            int index = orderByInfos.Count - 1;
            orderByInfo = (OrderByInfo)orderByInfos[index];
            if (i > 0)
            {
                pagingFilter.Append(" AND ");
            }
            pagingFilter.AppendFormat("{0}{1}", orderByInfo.PropertyName, orderByInfo.CompOp);
            if (lastInclusive)
            {
                pagingFilter.Append(VALUE_EQUAL);
            }
            pagingFilter.Append(pageIndexFilter[index]);
            pagingFilter.Append(closingParantheses);

            _whereClause = pagingFilter.ToString();
        }

        /// <summary>
        /// Without paging, runs QueryString once. With paging, it makes sure the current page is
        /// indexed, runs a clone limited to ItemsPerPage rows and, from page 2 on, filtered to
        /// start at the page's recorded keys. Rows whose first and last IDs match the page index
        /// are returned; otherwise they are disposed, the indices are rebuilt for the same page
        /// number and the fetch repeats, and after MAX_RELOAD_RETRY reloads (three fetches in all)
        /// null is returned.
        /// </summary>
        public InfoObjects execute()
        {
            // Returns null rather than throwing when no store is set, for example after
            // deserialization or clear.
            if (_infoStore == null)
            {
                return null;
            }
            if (!_enablePaging)
            {
                Trace.WriteLineIf(_traceSwitch.TraceInfo || Utilities._queryTraceSwitch.TraceInfo,
                                  "Executing: " + QueryString,
                                  _traceCategory);
                return _infoStore.Query(QueryString);
            }
            int reloadRetry = 0;
            while (true)
            {
                // Null when no page can be loaded, as with an empty result.
                if (!LoadedPagingState.ensureCurrPage())
                {
                    return null;
                }

                // The clone shares the store and paging state but gets its own where clause and
                // TOP, leaving this query's settings unchanged.
                EnterpriseQuery executionQuery = (EnterpriseQuery)MemberwiseClone();
                executionQuery.EnablePaging = false;
                executionQuery.TopN = _itemsPerPage;
                PageIndex executionPageIndex = LoadedPagingState.CurrPageIndex;
                if (LoadedPagingState.CurrPageNumber > 1)
                {
                    // Page 1 needs no filter: TOP with the ORDER BY already returns its rows.
                    executionQuery.imposePagingFilter(executionPageIndex.QueryFilter, true);
                }

                InfoObjects queriedItems = executionQuery.execute(_infoStore);
                if (executionPageIndex.isValid(queriedItems))
                {
                    // No reload
                    return queriedItems;
                }

                queriedItems.Dispose();
                queriedItems = null;
                if (reloadRetry >= MAX_RELOAD_RETRY)
                {
                    break;
                }

                // Reload
                reloadRetry++;
                Trace.WriteLineIf(_traceSwitch.TraceInfo || Utilities._queryTraceSwitch.TraceInfo,
                                  "Reloading page indices since they are invalid.",
                                  _traceCategory);
                // reset clears the page number too, so it is saved and restored; the next loop
                // pass reloads ranges up to that page.
                int currPageNumber = LoadedPagingState.CurrPageNumber;
                LoadedPagingState.reset();
                LoadedPagingState.CurrPageNumber = currPageNumber;
            }
            Trace.WriteLineIf(_traceSwitch.TraceInfo || Utilities._queryTraceSwitch.TraceInfo,
                              string.Format("Could not reload valid page indices after {0} attempts.", MAX_RELOAD_RETRY),
                              _traceCategory);
            return null;
        }

        /// <summary>
        /// Sets the store first, so a null store throws ArgumentNullException; page fetches call
        /// this on their clone.
        /// </summary>
        public InfoObjects execute(InfoStore infoStore)
        {
            InfoStore = infoStore;
            return execute();
        }

        /// <summary>
        /// Drops the loaded indices and position, so the next read or execute starts again at page
        /// 1 with fresh range loads.
        /// </summary>
        public void resetLoadedPagingState()
        {
            LoadedPagingState.reset();
        }

        /// <summary>
        /// The move methods do nothing while paging is off; otherwise they move the shared paging
        /// state and discard whether the move worked, so callers read CurrPageNumber and the Has*
        /// flags afterwards.
        /// </summary>
        public void moveFirstPage()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.moveFirstPage())
            {
                return;
            }
        }

        public void movePreviousPage()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.movePreviousPage())
            {
                return;
            }
        }

        public void movePreviousRange()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.movePreviousRange())
            {
                return;
            }
        }

        public void moveNextRange()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.moveNextRange())
            {
                return;
            }
        }

        public void moveNextPage()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.moveNextPage())
            {
                return;
            }
        }

        public void moveLastPage()
        {
            if (!EnablePaging)
            {
                return;
            }
            if (!LoadedPagingState.moveLastPage())
            {
                return;
            }
        }

        #region OrderByInfo

        /// <summary>
        /// One sort key parsed from an order-by element: upper-cased property name and direction,
        /// plus the operators the paging filter uses to move forward in that direction.
        /// </summary>
        private sealed class OrderByInfo
        {
            public string PropertyName { get { return _propertyName; } }

            public bool IsAscending { get { return _isAscending; } }

            /// <summary>
            /// Values of these five names are turned into UTC text for the paging filter.
            /// </summary>
            public bool IsDate
            {
                get
                {
                    string name = _propertyName.ToUpper();
                    return ((name == "SI_UPDATE_TS") ||
                            (name == "SI_CREATION_TIME") ||
                            (name == "SI_LAST_RUN_TIME") ||
                            (name == "SI_STARTTIME") ||
                            (name == "SI_ENDTIME"));
                }
            }

            /// <summary>
            /// Keys whose missing value becomes an empty string rather than 0 in
            /// imposePagingFilter; every date key counts as a string key.
            /// </summary>
            public bool IsString
            {
                get
                {
                    string name = _propertyName.ToUpper();
                    return ((name == "SI_CUID") ||
                            (name == "SI_PARENT_CUID") ||
                            (name == "SI_UPDATE_TS") ||
                            (name == "SI_NAME") ||
                            (name == "SI_PROGID") ||
                            IsDate);
                }
            }

            /// <summary>
            /// Moving forward means greater for ascending keys and less for descending ones.
            /// </summary>
            public string CompOp
            {
                get { return (_isAscending ? ">" : "<"); }
            }

            public string OppositeCompOp
            {
                get { return (_isAscending ? "<" : ">"); }
            }

            private string _propertyName = null;

            private bool _isAscending = true;

            private OrderByInfo()
            {
            }
            /// <summary>
            /// Splits on spaces: the first word is the name, and any second word other than ASC
            /// makes the key descending, so "name desc" gives NAME descending while "name" alone
            /// stays ascending.
            /// </summary>
            public OrderByInfo(string orderByElement)
                : this()
            {
                if (orderByElement == null || orderByElement.Length <= 0)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, "orderByElement: Cannot be null or empty.", _traceCategory);
                    throw new ArgumentNullException("orderByElement");
                }

                IList elements = StringUtils.elementsFromString(orderByElement, ' ');
                if (elements.Count <= 0)
                {
                    return;
                }
                _propertyName = ((string)elements[0]).ToUpper();
                _isAscending = true;

                if (elements.Count <= 1)
                {
                    return;
                }
                string direction = ((string)elements[1]).ToUpper();
                if (direction != "ASC")
                {
                    _isAscending = false;
                }
            }
        }

        #endregion

        #region PagingState

        /// <summary>
        /// Holds the page indices loaded so far, the keys for continuing with the next range, and
        /// the current page and range numbers; these survive serialization, while the back
        /// reference to the query is restored by LoadedPagingState.
        /// </summary>
        [Serializable]
        private sealed class PagingState
        {
            [NonSerialized] private const int INVALID_RANGE_NUMBER = -1;

            public EnterpriseQuery Query
            {
                get { return _query; }
                set { _query = value; }
            }

            /// <summary>
            /// True when the latest range load stopped short of the end and saved keys for
            /// continuing.
            /// </summary>
            public bool HasMorePageIndices
            {
                get { return _morePageIndicesFilter.Count > 0; }
            }

            public int CurrPageNumber
            {
                get { return _currPageNumber; }
                set
                {
                    _currPageNumber = value;
                }
            }

            public int CurrRangeNumber
            {
                get { return _currRangeNumber; }
                set
                {
                    _currRangeNumber = value;
                }
            }

            /// <summary>
            /// Pages are numbered from 1, so page 1 is at index 0; callers run ensureCurrPage first
            /// so the index exists.
            /// </summary>
            public PageIndex CurrPageIndex
            {
                get { return (PageIndex)_pageIndices[_currPageNumber - 1]; }
            }

            public bool HasPrevPage
            {
                get { return (_currPageNumber > 1); }
            }

            /// <summary>
            /// True inside the current range, or on its last page when another range exists or may
            /// still be loadable.
            /// </summary>
            public bool HasNextPage
            {
                get
                {
                    if (!ensureCurrPage())
                    {
                        return false;
                    }
                    if (_currPageNumber < RangePageNumberLast)
                    {
                        return true;
                    }
                    if (_currPageNumber == RangePageNumberLast && HasNextRange)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Loaded pages divided by PagesPerRange, rounded up: 23 pages at 10 per range give 3;
            /// 0 before any load.
            /// </summary>
            public int NumRanges
            {
                get
                {
                    int numRanges = _pageIndices.Count / _query._pagesPerRange;
                    if (_pageIndices.Count % _query.PagesPerRange > 0)
                    {
                        numRanges++;
                    }
                    return numRanges;
                }
            }

            public bool HasPrevRange
            {
                get { return (_currRangeNumber > 1); }
            }

            public int RangePageNumberFirst
            {
                get { return ((_currRangeNumber - 1) * _query.PagesPerRange) + 1; }
            }

            public int RangePageNumberLast
            {
                get
                {
                    int lastPageNumber = RangePageNumberFirst + _query.PagesPerRange - 1;
                    if (lastPageNumber > _pageIndices.Count)
                    {
                        lastPageNumber = _pageIndices.Count;
                    }
                    return lastPageNumber;
                }
            }

            public bool HasNextRange
            {
                get
                {
                    if (!ensureCurrRange())
                    {
                        return false;
                    }
                    if (NumRanges <= 0)
                    {
                        // We cannot determine the NumRanges yet
                        // Hence assume that there is always another range
                        return true;
                    }
                    if (_currRangeNumber < NumRanges)
                    {
                        return true;
                    }
                    return HasMorePageIndices;
                }
            }

            /// <summary>
            /// Debug text listing the position, the range count, every page index and the
            /// continuation keys.
            /// </summary>
            public override String ToString()
            {
                StringBuilder str = new StringBuilder();
                str.Append("[");

                str.AppendFormat("CurrPageNumber:{0};", _currPageNumber);

                str.AppendFormat("CurrRangeNumber:{0};", _currRangeNumber);

                str.AppendFormat("NumRanges:{0};", NumRanges);

                str.AppendFormat("PageIndices({0}):{{", _pageIndices.Count);
                foreach (PageIndex item in _pageIndices)
                {
                    if (_pageIndices.IndexOf(item) > 0)
                    {
                        str.Append(",");
                    }
                    str.Append(item.ToString());
                }
                str.Append("};");

                if (_morePageIndicesFilter != null)
                {
                    str.AppendFormat("MorePageIndicesFilter({0}):{{", _morePageIndicesFilter.Count);
                    str.Append(StringUtils.stringFromElements(_morePageIndicesFilter, ','));
                    str.Append("}");
                }
                else
                {
                    str.Append("MorePageIndicesFilter:NULL");
                }

                str.Append("]");
                return str.ToString();
            }

            /// <summary>
            /// Loads one more range of page indices by fetching ItemsPerPage x PagesPerRange rows
            /// (100 by default) that select only the sort keys, starting strictly after the
            /// continuation keys when there are some. When ResultCount exceeds Count, the last
            /// fetched row's keys become the next continuation keys; otherwise the list stays
            /// empty, marking the end. Returns false when nothing more can be loaded.
            /// </summary>
            private bool loadNextRange()
            {
                // Once something is loaded, empty continuation keys mean the data has ended; with
                // nothing loaded yet the first range is always tried.
                if (NumRanges > 0 && !HasMorePageIndices)
                {
                    return false;
                }

                EnterpriseQuery rangeFetchQuery = (EnterpriseQuery)_query.MemberwiseClone();
                rangeFetchQuery.EnablePaging = false;
                rangeFetchQuery.TopN = (rangeFetchQuery.ItemsPerPage * rangeFetchQuery.PagesPerRange);
                rangeFetchQuery.Fields = EnterpriseQuery.getOrderByFields(EnterpriseQuery.getOrderByInfos(rangeFetchQuery.OrderClause));
                if (_morePageIndicesFilter != null && _morePageIndicesFilter.Count > 0)
                {
                    rangeFetchQuery.imposePagingFilter(_morePageIndicesFilter, false);
                }
                using (InfoObjects items = rangeFetchQuery.execute())
                {
                    if (items == null || items.Count <= 0)
                    {
                        //No more items
                        return false;
                    }

                    rangeFetchQuery.populatePageIndices(items, _pageIndices);
                    // Cleared before it may be refilled, so a load that reaches the end of the
                    // data leaves it empty.
                    _morePageIndicesFilter.Clear();
                    if (items.ResultCount > items.Count)
                    {
                        using (InfoObject morePageIndex = items[items.Count])
                        {
                            rangeFetchQuery.populatePageIndexFilter(
                                morePageIndex,
                                _morePageIndicesFilter);
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Loads ranges until the current range number is covered, then clamps it to the loaded
            /// count; false when not even one range exists. Example: range 3 asked for with 1
            /// loaded tries two loads, and if only one succeeds the range becomes 2.
            /// </summary>
            public bool ensureCurrRange()
            {
                if (_currRangeNumber < 1)
                {
                    _currRangeNumber = 1;
                }

                int loadCount = _currRangeNumber - NumRanges;
                for (int i = 0; i < loadCount; i++)
                {
                    if (!loadNextRange())
                    {
                        break;
                    }
                }

                if (_currRangeNumber > NumRanges)
                {
                    _currRangeNumber = NumRanges;
                }

                return (_currRangeNumber >= 1);
            }

            /// <summary>
            /// Derives the range from the page (page 15 at 10 per range is range 2), loads it and
            /// clamps the page to that range's last loaded page. moveLastPage relies on this:
            /// Int32.MaxValue maps to a huge range number, loading runs until the data ends, and
            /// both numbers fall back to the last loaded ones. On failure the page becomes -1.
            /// </summary>
            public bool ensureCurrPage()
            {
                if (_currPageNumber < 1)
                {
                    _currPageNumber = 1;
                }
                _currRangeNumber = ((_currPageNumber - 1) / _query.PagesPerRange) + 1;
                if (!ensureCurrRange())
                {
                    _currPageNumber = INVALID_PAGE_NUMBER;
                    return false;
                }
                if (_currPageNumber > RangePageNumberLast)
                {
                    _currPageNumber = RangePageNumberLast;
                }

                return (_currPageNumber >= 1);
            }

            /// <summary>
            /// Empties both lists in place, since they are readonly, and marks the position as
            /// unset.
            /// </summary>
            public void reset()
            {
                _pageIndices.Clear();
                _morePageIndicesFilter.Clear();
                _currRangeNumber = INVALID_RANGE_NUMBER;
                _currPageNumber = INVALID_PAGE_NUMBER;
            }

            public bool moveFirstPage()
            {
                _currPageNumber = 1;
                return ensureCurrPage();
            }

            public bool movePreviousPage()
            {
                if (!HasPrevPage)
                {
                    return false;
                }
                _currPageNumber -= 1;
                return ensureCurrPage();
            }

            /// <summary>
            /// Goes to the last page of the previous range, which is already loaded because ranges
            /// are loaded in order.
            /// </summary>
            public bool movePreviousRange()
            {
                if (!HasPrevRange)
                {
                    return false;
                }
                _currRangeNumber -= 1;
                if (!ensureCurrRange())
                {
                    return false;
                }
                _currPageNumber = RangePageNumberLast;
                return true;
            }

            /// <summary>
            /// Goes to the first page of the next range, loading it if needed; false when there is
            /// none.
            /// </summary>
            public bool moveNextRange()
            {
                if (!HasNextRange)
                {
                    return false;
                }
                _currRangeNumber += 1;
                if (!ensureCurrRange())
                {
                    return false;
                }
                _currPageNumber = RangePageNumberFirst;
                return true;
            }

            /// <summary>
            /// Crossing a range end, e.g. from page 10 to 11, loads the next range through
            /// ensureCurrPage.
            /// </summary>
            public bool moveNextPage()
            {
                if (!HasNextPage)
                {
                    return false;
                }
                _currPageNumber += 1;
                return ensureCurrPage();
            }

            public bool moveLastPage()
            {
                _currPageNumber = Int32.MaxValue;
                return ensureCurrPage();
            }

            // Needed in case of lazy loading
            [NonSerialized] private EnterpriseQuery _query = null;

            /// <summary>
            /// One PageIndex per loaded page, in page order.
            /// </summary>
            private readonly IList _pageIndices = new ArrayList();
            /// <summary>
            /// Sort-key values of the last row fetched by the latest range load when more rows
            /// followed it; empty when no more rows are known.
            /// </summary>
            private readonly IList _morePageIndicesFilter = new ArrayList();
            private int _currRangeNumber = INVALID_RANGE_NUMBER;
            private int _currPageNumber = INVALID_PAGE_NUMBER;
        }

        #endregion

        #region PageIndex

        /// <summary>
        /// Records a page's first and last item IDs, used to check that a later fetch returns the
        /// same rows, and the sort-key values that locate where the page starts.
        /// </summary>
        [Serializable]
        private sealed class PageIndex
        {
            [NonSerialized] private const int INVALID_ITEM_ID = -1;

            private int _firstItemID = INVALID_ITEM_ID;
            private int _lastItemID = INVALID_ITEM_ID;
            private IList _queryFilter = null;

            public int FirstItemID
            {
                get { return _firstItemID; }
            }
            public int LastItemID
            {
                get { return _lastItemID; }
            }

            /// <summary>
            /// Returns a new list with the first item ID appended as the last key value, so
            /// repeated reads do not grow the stored list.
            /// </summary>
            public IList QueryFilter
            {
                get
                {
                    IList queryFilter = (_queryFilter != null) ?
                        new ArrayList(_queryFilter) :
                        new ArrayList();
                    queryFilter.Add(FirstItemID.ToString());
                    return queryFilter;
                }
            }

            private PageIndex()
            {
            }
            public PageIndex(
                int firstItemID,
                int lastItemID,
                IList queryFilter)
                : this()
            {
                _firstItemID = firstItemID;
                _lastItemID = lastItemID;
                // An empty filter is stored as null.
                if (queryFilter != null && queryFilter.Count <= 0)
                {
                    queryFilter = null;
                }
                _queryFilter = queryFilter;
            }
            public PageIndex(
                int firstItemID,
                int lastItemID)
                : this(firstItemID, lastItemID, null)
            {
            }

            public override String ToString()
            {
                StringBuilder str = new StringBuilder();
                str.Append("[");

                str.AppendFormat("FirstItemID:{0};", _firstItemID);

                str.AppendFormat("LastItemID:{0};", _lastItemID);

                if (_queryFilter != null)
                {
                    str.AppendFormat("QueryFilter({0}):{{", _queryFilter.Count);
                    str.Append(StringUtils.stringFromElements(_queryFilter, ','));
                    str.Append("}");
                }
                else
                {
                    str.Append("QueryFilter:NULL");
                }

                str.Append("]");
                return str.ToString();
            }

            /// <summary>
            /// Valid only when the fetched rows start and end with the recorded IDs; null or empty
            /// results count as invalid, so rows added or removed across a page edge make execute
            /// reload the indices.
            /// </summary>
            public bool isValid(InfoObjects items)
            {
                if (items == null || items.Count <= 0)
                {
                    return false;
                }
                using (InfoObject itemStart = items[1])
                using (InfoObject itemEnd = items[items.Count])
                {
                    if (_firstItemID != itemStart.ID ||
                        _lastItemID != itemEnd.ID)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion
    }
}
