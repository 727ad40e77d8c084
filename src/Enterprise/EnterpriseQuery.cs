using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Provides methods for:
	/// - Wrapping query construction
	/// - Simplifying query options (like paging)
	/// - Reading InfoObject properties
	/// - Executing queries
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class EnterpriseQuery : System.Runtime.Serialization.ISerializable
	{
		// Default data member values.
		[NonSerialized()] private const string DEFAULT_TABLE				= null;
		[NonSerialized()] private const string DEFAULT_FIELDS				= null;
		[NonSerialized()] private const int    DEFAULT_TOP_N				= -1;
		[NonSerialized()] private const bool   DEFAULT_COUNT				= false;
		[NonSerialized()] private const string DEFAULT_WHERE_CLAUSE			= null;
		[NonSerialized()] private const string DEFAULT_ORDER_CLAUSE			= null;
		[NonSerialized()] private const bool   DEFAULT_ENABLE_PAGING		= false;
		[NonSerialized()] private const int    DEFAULT_ITEMS_PER_PAGE		= 10;
		[NonSerialized()] private const int    DEFAULT_PAGES_PER_RANGE		= 10;
		[NonSerialized()] private const PagingState DEFAULT_LOADED_PAGING_STATE = null;

		// Serialization token constants.
		[NonSerialized()] private const string SER_TABLE				= "a";
		[NonSerialized()] private const string SER_FIELDS				= "b";
		[NonSerialized()] private const string SER_TOP_N				= "c";
		[NonSerialized()] private const string SER_COUNT				= "d";
		[NonSerialized()] private const string SER_WHERE_CLAUSE			= "e";
		[NonSerialized()] private const string SER_ORDER_CLAUSE			= "f";
		[NonSerialized()] private const string SER_ENABLE_PAGING		= "g";
		[NonSerialized()] private const string SER_ITEMS_PER_PAGE		= "h";
		[NonSerialized()] private const string SER_PAGES_PER_RANGE		= "i";
		[NonSerialized()] private const string SER_LOADED_PAGING_STATE	= "j";

		// Data member constraints.
		[NonSerialized()] private const int INVALID_TOP_N = -1;
		[NonSerialized()] private const int INVALID_PAGE_NUMBER = -1;

		[NonSerialized()] private const int MAX_RELOAD_RETRY = 2;

		/// <summary>
		/// Specifies the `all-field' wildcard.
		/// </summary>
		[NonSerialized()] public const string FIELD_ALL = "*";

		/// <summary>
		/// Specifies the `static-fields-only' wildcard.
		/// </summary>
		[NonSerialized()] public const string FIELD_STATIC = "STATIC";

		/// <summary>
		/// Specifies the `dynamic-fields-only' wildcard.
		/// </summary>
		[NonSerialized()] public const string FIELD_DYNAMIC = "DYNAMIC";

		/// <summary>
		/// Field delimiter.
		/// </summary>
		[NonSerialized()] public const char FIELD_DELIM = ',';

		/// <summary>
		/// Value equality.
		/// </summary>
		[NonSerialized()] public const char VALUE_EQUAL = '=';

		/// <summary>
		/// Value set inclusion.
		/// </summary>
		[NonSerialized()] public const string VALUE_SET_IN = "IN";

		/// <summary>
		/// Value set delimiter.
		/// </summary>
		[NonSerialized()] public const char VALUE_SET_DELIM = ',';

		/// <summary>
		/// Represents boolean true.
		/// </summary>
		[NonSerialized()] public const string VALUE_TRUE = "1";

		/// <summary>
		/// Represents boolean false.
		/// </summary>
		[NonSerialized()] public const string VALUE_FALSE = "0";

		/// <summary>
		/// Represents string value.
		/// </summary>
		[NonSerialized()] public const string VALUE_STR = "'{0}'";

		/// <summary>
		/// Represents `'`.
		/// </summary>
		[NonSerialized()] public const string VALUE_QUOTE = "''";

		/// <summary>
		/// The `all' value.
		/// </summary>
		[NonSerialized()] public const string VALUE_ALL = "ALL";

		/// <summary>
		/// The `null' value.
		/// </summary>
		[NonSerialized()] public const string VALUE_NULL = "NULL";

		/// <summary>
		/// Order by delimiter.
		/// </summary>
		[NonSerialized()] public const char ORDER_BY_DELIM = ',';

		/// <summary>
		/// Ascending order.
		/// </summary>
		[NonSerialized()] public const string ORDER_BY_ASCENDING = "ASC";

		/// <summary>
		/// Descending order.
		/// </summary>
		[NonSerialized()] public const string ORDER_BY_DESCENDING = "DESC";

		//
		// Data Members.
		//

		[NonSerialized()]
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(EnterpriseQuery).FullName, "traces Fabrikam EnterpriseQuery");

		[NonSerialized()]
		private static string DEFAULT_TRACE_CATEGORY = String.Format("({0})", _traceSwitch.DisplayName);

		[NonSerialized()]
		private string _traceCategory = EnterpriseQuery.DEFAULT_TRACE_CATEGORY;

		[NonSerialized()]
		private InfoStore _infoStore = null;

		private string			_table			= EnterpriseQuery.DEFAULT_TABLE;
		private string			_fields			= EnterpriseQuery.DEFAULT_FIELDS;
		private int				_topN			= EnterpriseQuery.DEFAULT_TOP_N;
		private bool			_count			= EnterpriseQuery.DEFAULT_COUNT;
		private string			_whereClause	= EnterpriseQuery.DEFAULT_WHERE_CLAUSE;
		private string			_orderClause	= EnterpriseQuery.DEFAULT_ORDER_CLAUSE;
		private bool			_enablePaging	= EnterpriseQuery.DEFAULT_ENABLE_PAGING;
		private int				_itemsPerPage   = EnterpriseQuery.DEFAULT_ITEMS_PER_PAGE;
		private int				_pagesPerRange	= EnterpriseQuery.DEFAULT_PAGES_PER_RANGE;
		private PagingState		_loadedPagingState = EnterpriseQuery.DEFAULT_LOADED_PAGING_STATE;

		//
		// Construction/Destruction.
		//

		///<summary>Prevent default construction.</summary>
		private EnterpriseQuery() : base()
		{ }

		/// <summary>
		/// Constructs EnterpriseQuery.
		/// </summary>
		/// <param name="table">Visdata name for querying.</param>
		/// <param name="fields">Field names or wildcard for querying.</param>
		/// <param name="topN">Count limit for querying.</param>
		/// <param name="count">Query only for results count.</param>
		/// <param name="whereClause">Query `where' constraints. Null or empty if no restrictions.</param>
		/// <param name="orderClause">Query `order by' clause.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public EnterpriseQuery(string table, string fields, int topN, bool count, string whereClause, string orderClause) : this()
		{
			Table = table;
			Fields = fields;
			TopN = topN;
			Count = count;
			WhereClause = whereClause;
			OrderClause = orderClause;
		}

		/// <summary>
		/// Deconstructs EnterpriseQuery.
		/// </summary>
		/// <param name="queryStr">Query string to deconstruct.</param>
		/// <exception cref="ArgumentNullException">If queryStr is null or empty.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public EnterpriseQuery(string queryStr) : this()
		{
			// Parsing relies on fixed keywords. SELECT and FROM must be present, because a missing
			// FROM makes Substring fail on a negative length.
			if (queryStr == null || queryStr.Length <= 0)
			{
				// null or empty queryStr specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "queryStr: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("queryStr");
			}

			// make upper-cased copy for case insensitive search
			string queryStrUpper = queryStr.ToUpper();

			// search index of "SELECT" within queryStrUpper
			int selectStartIndex = queryStrUpper.IndexOf("SELECT");
			// search index of "FROM" within queryStrUpper since the first occurrence of "FROM" may be the one in the Fields we are after
			int fromStartIndex = queryStrUpper.IndexOf("FROM", selectStartIndex);
			// search index of "WHERE" within queryStrUpper, don't care if it is missing
			int whereStartIndex = queryStrUpper.IndexOf("WHERE", fromStartIndex);
			// search index of order by within queryStrUpper
			int orderByStartIndex = queryStrUpper.IndexOf("ORDER BY", fromStartIndex);

			int queryStrLastIndex = queryStr.Length - 1;

			// get/set fields
			int startIndex = selectStartIndex + "SELECT".Length;
			int endIndex = fromStartIndex - 1;
			int count = endIndex - startIndex + 1;
			Fields = queryStr.Substring(startIndex, count);

			// get/set table
			startIndex = fromStartIndex + "FROM".Length;
			endIndex = whereStartIndex - 1;
			// The table ends at WHERE, else at ORDER BY, else at the end of the string. Trailing
			// spaces are removed by the property setters.
			if (endIndex < 0)
				endIndex = orderByStartIndex - 1;
			if (endIndex < 0)
				endIndex = queryStrLastIndex;
			count = endIndex - startIndex + 1;
			Table = queryStr.Substring(startIndex, count);

			// WHERE could be missing so check first
			if (whereStartIndex >= 0)
			{
				// get/set where clause -- without WHERE keyword
				startIndex = whereStartIndex + "WHERE".Length;
				// The assumed order is SELECT … FROM … WHERE … ORDER BY.
				endIndex = orderByStartIndex - 1;
				if (endIndex < 0)
					endIndex = queryStrLastIndex;
				count = endIndex - startIndex + 1;
				WhereClause = queryStr.Substring(startIndex, count);
			}

			// ORDER BY could be missing so check first
			if (orderByStartIndex >= 0)
			{
				// get/set order clause -- without ORDER BY keyword
				startIndex = orderByStartIndex + "ORDER BY".Length;
				endIndex = queryStrLastIndex;
				count = endIndex - startIndex + 1;
				OrderClause = queryStr.Substring(startIndex, count);
			}
		}

		/// <summary>
		/// Clear all data members.
		/// </summary>
		public void Clear()
		{
			_infoStore = null;

			// _traceCategory is not reset here.
			_table			= EnterpriseQuery.DEFAULT_TABLE;
			_fields			= EnterpriseQuery.DEFAULT_FIELDS;
			_topN			= EnterpriseQuery.DEFAULT_TOP_N;
			_count			= EnterpriseQuery.DEFAULT_COUNT;
			_whereClause	= EnterpriseQuery.DEFAULT_WHERE_CLAUSE;
			_orderClause	= EnterpriseQuery.DEFAULT_ORDER_CLAUSE;
			_enablePaging	= EnterpriseQuery.DEFAULT_ENABLE_PAGING;
			_itemsPerPage	= EnterpriseQuery.DEFAULT_ITEMS_PER_PAGE;
			_pagesPerRange	= EnterpriseQuery.DEFAULT_PAGES_PER_RANGE;
			_loadedPagingState = EnterpriseQuery.DEFAULT_LOADED_PAGING_STATE;
		}

		//
		// Serialization/Deserialization.
		//
		private EnterpriseQuery(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
		{
			// _table
			try	{ _table = info.GetString(SER_TABLE); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _fields
			try	{ _fields = info.GetString(SER_FIELDS); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _topN
			try	{ _topN = info.GetInt32(SER_TOP_N); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _count
			try	{ _count = info.GetBoolean(SER_COUNT); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _whereClause
			try	{ _whereClause = info.GetString(SER_WHERE_CLAUSE); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _orderClause
			try	{ _orderClause = info.GetString(SER_ORDER_CLAUSE); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _enablePaging
			try	{ _enablePaging = info.GetBoolean(SER_ENABLE_PAGING); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _itemsPerPage
			try	{ _itemsPerPage = info.GetInt32(SER_ITEMS_PER_PAGE); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _pagesPerRange
			try	{ _pagesPerRange = info.GetInt32(SER_PAGES_PER_RANGE); }
			catch (System.Runtime.Serialization.SerializationException) {}

			// _loadedPagingState
			try	{ _loadedPagingState = (PagingState) info.GetValue(SER_LOADED_PAGING_STATE, typeof(PagingState)); }
			catch (System.Runtime.Serialization.SerializationException) {}
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Only non-default values are written. The deserializing constructor catches a missing
			// key and keeps the default, so the two sides must use the same defaults and tokens.
			this.GetObjectData(info, context);
		}

		private void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// _table
			if (_table != EnterpriseQuery.DEFAULT_TABLE)
				info.AddValue(SER_TABLE, _table);

			// _fields
			if (_fields != EnterpriseQuery.DEFAULT_FIELDS)
				info.AddValue(SER_FIELDS, _fields);

			// _topN
			if (_topN != EnterpriseQuery.DEFAULT_TOP_N)
				info.AddValue(SER_TOP_N, _topN);

			// _count
			if (_count != EnterpriseQuery.DEFAULT_COUNT)
				info.AddValue(SER_COUNT, _count);

			// _whereClause
			if (_whereClause != EnterpriseQuery.DEFAULT_WHERE_CLAUSE)
				info.AddValue(SER_WHERE_CLAUSE, _whereClause);

			// _orderClause
			if (_orderClause != EnterpriseQuery.DEFAULT_ORDER_CLAUSE)
				info.AddValue(SER_ORDER_CLAUSE, _orderClause);

			// _enablePaging
			if (_enablePaging != EnterpriseQuery.DEFAULT_ENABLE_PAGING)
				info.AddValue(SER_ENABLE_PAGING, _enablePaging);

			// _itemsPerPage
			if (_itemsPerPage != EnterpriseQuery.DEFAULT_ITEMS_PER_PAGE)
				info.AddValue(SER_ITEMS_PER_PAGE, _itemsPerPage);

			// _pagesPerRange
			if (_pagesPerRange != EnterpriseQuery.DEFAULT_PAGES_PER_RANGE)
				info.AddValue(SER_PAGES_PER_RANGE, _pagesPerRange);

			// _loadedPagingState
			if (_loadedPagingState != EnterpriseQuery.DEFAULT_LOADED_PAGING_STATE)
				info.AddValue(SER_LOADED_PAGING_STATE, _loadedPagingState);
		}

		//
		// Overridden methods.
		//

		/// <summary>
		/// Uses data members Table, Fields, TopN, Count, WhereClause, OrderClause, EnablePaging, ItemsPerPage, and PagesPerRange for comparison.
		/// This is intended to be used by long caches.
		/// Only compares deserialized properties and NOT runtime properties -- so InfoStore is not compared.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Equals(object obj)
		{
			// _loadedPagingState is not compared, which lets queries that differ only in paging
			// position share a cache entry.
			if (this == obj)
				return true;

			EnterpriseQuery right = obj as EnterpriseQuery;

			bool bRetVal = ((right != null) &&
				(_table == right._table) &&
				(_fields == right._fields) &&
				(_topN == right._topN) &&
				(_count == right._count) &&
				(_whereClause == right._whereClause) &&
				(_orderClause == right._orderClause) &&
				(_enablePaging == right._enablePaging) &&
				(_itemsPerPage == right._itemsPerPage) &&
				(_pagesPerRange == right._pagesPerRange));

			return bRetVal;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int GetHashCode()
		{
			// Null strings hash like the empty string, which stays consistent with Equals because
			// equal objects always give equal hashes.
			int hashCode =
				((_table != null) ? _table.GetHashCode() : String.Empty.GetHashCode()) ^
				((_fields != null) ? _fields.GetHashCode() : String.Empty.GetHashCode()) ^
				_topN.GetHashCode() ^
				_count.GetHashCode() ^
				((_whereClause != null) ? _whereClause.GetHashCode() : String.Empty.GetHashCode()) ^
				((_orderClause != null) ? _orderClause.GetHashCode() : String.Empty.GetHashCode()) ^
				_enablePaging.GetHashCode() ^
				_itemsPerPage.GetHashCode() ^
				_pagesPerRange.GetHashCode();

			return hashCode;
		}

		//
		// Class Methods.
		//

		/// <summary>
		/// Takes bool and returns corresponding valid query bool value.
		/// </summary>
		/// <param name="boolean"></param>
		public static string ValueBool(bool boolean)
		{
			return boolean ? VALUE_TRUE : VALUE_FALSE;
		}

		/// <summary>
		/// Takes string and returns corresponding valid query str value.
		/// </summary>
		/// <param name="str"></param>
		public static string ValueStr(string str)
		{
			// Quotes are not escaped here. Run ValueEscape first for text that may contain '.
			return String.Format(VALUE_STR, str);
		}

		/// <summary>
		/// Takes object (calls object.ToString) and returns corresponding valid query str value.
		/// </summary>
		/// <param name="obj"></param>
		/// <exception cref="ArgumentNullException">If obj is null.</exception>
		public static string ValueStr(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return ValueStr(obj.ToString());
		}

		/// <summary>
		/// Takes StringBuilder and returns corresponding valid query str value.
		/// </summary>
		/// <param name="strBuilder"></param>
		/// <exception cref="ArgumentNullException">If strBuilder is null.</exception>
		public static string ValueStr(StringBuilder strBuilder)
		{
			if (strBuilder == null)
				throw new ArgumentNullException("strBuilder");
			return ValueStr(strBuilder.ToString());
		}

		/// <summary>
		/// Takes date defined by yyyy, MM, dd, HH, mm, ss and returns corresponding valid query date value.
		/// The value ends before the first negative component.
		/// </summary>
		/// <param name="yyyy"></param>
		/// <param name="MM"></param>
		/// <param name="dd"></param>
		/// <param name="HH"></param>
		/// <param name="mm"></param>
		/// <param name="ss"></param>
		public static string ValueDate(int yyyy, int MM, int dd, int HH, int mm, int ss)
		{
			// Components are added from the year downward, and the value stops at the first
			// negative one. Example: (2001, 5, -1, …) gives '2001/5'. A negative year gives an
			// empty quoted string.
			StringBuilder valueStrBuilder = new StringBuilder();

			// Year
			if (yyyy < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.Append(yyyy);

			// Month
			if (MM < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.AppendFormat("/{0}", MM);

			// Day
			if (dd < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.AppendFormat("/{0}", dd);

			// Hour
			if (HH < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.AppendFormat(",{0}", HH);

			// Minute
			if (mm < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.AppendFormat(":{0}", mm);

			// Second
			if (ss < 0)
				return ValueStr(valueStrBuilder);
			valueStrBuilder.AppendFormat(":{0}", ss);

			return ValueStr(valueStrBuilder);
		}

		/// <summary>
		/// Lazily created UTC converter.
		/// </summary>
		private static AlraLios.Enterprise.Utils.UTCConverter UtcConverter
		{
			get
			{
				if (_utcConverter == null)
				{
					_utcConverter = new AlraLios.Enterprise.Utils.UTCConverter();
				}
				return _utcConverter;
			}
		}

		[NonSerialized()] private static AlraLios.Enterprise.Utils.UTCConverter _utcConverter = null;

		/// <summary>
		/// Converts a DateTime object into a UTC string. Can be used for doing comparison against datetime strings.
		/// </summary>
		/// <param name="dateTime"></param>
		/// <param name="timeZone"></param>
		public static string UtcStringFromDate(DateTime dateTime, CeTimeZone timeZone)
		{
			return UtcConverter.ConvertToUTC(dateTime, timeZone);
		}

		/// <summary>
		/// Takes date defined by dateTime/timeZone and returns corresponding valid query UTC date value.
		/// </summary>
		/// <param name="dateTime"></param>
		/// <param name="timeZone"></param>
		public static string ValueDate(DateTime dateTime, CeTimeZone timeZone)
		{
			return EnterpriseQuery.ValueStr(UtcStringFromDate(dateTime, timeZone));
		}

		/// <summary>
		/// Appends builder if given valueChar requires escape.
		/// </summary>
		/// <param name="valueChar"></param>
		/// <param name="builder"></param>
		private static bool basicEscape(char valueChar, StringBuilder builder)
		{
			switch (valueChar)
			{
				case '\'':
					// special case "'"
					builder.Append(VALUE_QUOTE);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Escapes quotes within valueStr.
		/// </summary>
		/// <param name="valueStr"></param>
		/// <exception cref="ArgumentNullException">If valueStr is null.</exception>
		public static string ValueEscape(string valueStr)
		{
			if (valueStr == null)
				throw new ArgumentNullException("valueStr");

			StringBuilder valueStrWithEscape = new StringBuilder();

			foreach (char valueStrChar in valueStr)
			{
				// optimize for strings where none of the chars are handled
				if (basicEscape(valueStrChar, valueStrWithEscape))
					continue;

				// default; nothing to escape, just append
				valueStrWithEscape.Append(valueStrChar);
			}

			return valueStrWithEscape.ToString();
		}

		/// <summary>
		/// Escapes quotes within valueStr, and LIKE wildcards if isLike is true.
		/// </summary>
		/// <param name="valueStr"></param>
		/// <exception cref="ArgumentNullException">If valueStr is null.</exception>
		public static string ValueEscape(string valueStr, bool isLike)
		{
			if (valueStr == null)
				throw new ArgumentNullException("valueStr");

			if (isLike == false)
				return EnterpriseQuery.ValueEscape(valueStr);

			StringBuilder valueStrWithEscape = new StringBuilder();

			foreach (char valueStrChar in valueStr)
			{
				// optimize for strings where none of the chars are handled
				if (basicEscape(valueStrChar, valueStrWithEscape))
					continue;

				// With isLike, the LIKE wildcards % and _ and the brackets are wrapped in brackets
				// so they match themselves. Example: a_b becomes a[_]b.
				switch (valueStrChar)
				{
					// some special rules
					case '%':
					case '[':
					case ']':
					case '_':
						valueStrWithEscape.AppendFormat("[{0}]", valueStrChar);
						continue;
					case '\\':
					case '^':
					default:
						break;
				}

				// default; nothing to escape, just append
				valueStrWithEscape.Append(valueStrChar);
			}

			return valueStrWithEscape.ToString();
		}

		/// <summary>
		/// Takes field/value pair and returns query constraint string.
		///
		/// Example:
		///   ValueConstraint("SI_ID", "2", false) == "SI_ID=2"
		///   ValueConstraint("SI_NAME", "abc", true) == "SI_NAME='abc'"
		/// </summary>
		/// <param name="field">Specifies the exact database column name.</param>
		/// <param name="value">Value to query for.</param>
		/// <param name="isString">true if it is a string type constraint; false otherwise.</param>
		/// <returns>Query constraint string; null if field is null or empty or value is null.</returns>
		public static string ValueConstraint(string field, object value, bool isString)
		{
			if (field == null || field.Length <= 0 || value == null)
			{
				return null;
			}

			// A value that is not a string is written with its ToString output and no quotes.
			string valueConstraint = String.Format("{0}{1}{2}", field, EnterpriseQuery.VALUE_EQUAL,
				isString ? EnterpriseQuery.ValueStr(value) : value);
            
			return valueConstraint;
        }

		/// <summary>
		/// Takes field/values pairs and returns query constraint string.
		///
		/// Example:
		///   ValueConstraint("SI_ID", (new string[] {"2"}), false) == "SI_ID=2"
		///   ValueConstraint("SI_NAME", (new string[] {"abc", "def"}), true) == "SI_NAME IN ('abc','def')"
		/// </summary>
		/// <param name="field">Specifies the exact database column name.</param>
		/// <param name="values">Values to query for.</param>
		/// <param name="isString">true if it is a string type constraint; false otherwise.</param>
		/// <returns>Query constraint string; null if field is null or empty or values is null or empty.</returns>
		public static string ValueConstraint(string field, System.Collections.IList values, bool isString)
		{
			if (field == null || field.Length <= 0 || values == null || values.Count <= 0)
			{
				return null;
			}

			// A single value gives a plain equality instead of IN.
			if (values.Count == 1)
			{
				return ValueConstraint(field, values[0], isString);
			}

			string strFormatSpecifier = (isString ? EnterpriseQuery.VALUE_STR : "{0}");
			string valuesStr = AlraLios.Enterprise.Utils.StringUtils.StringFromElements(values, EnterpriseQuery.VALUE_SET_DELIM, true, false, strFormatSpecifier);

			string valueConstraint = String.Format("{0} {1} ({2})", field, EnterpriseQuery.VALUE_SET_IN, valuesStr);

			return valueConstraint;
		}

		/// <summary>
		/// Equivalent of Properties[propKey].Properties.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static Properties GetPropBag(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			// Property objects are disposed through using. The returned Properties and values are
			// not disposed here.
			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				Properties retVal = prop.Properties;
				return retVal;
			}
		}

		public static Properties GetPropBag(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropBag(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static object GetPropObj(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				object retVal = prop.Value;
				return retVal;
			}
		}

		public static object GetPropObj(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropObj(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of (string) Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static string GetPropStr(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				string retVal = AlraLios.Enterprise.Utils.StringUtils.StringFromObject(prop.Value);
				return retVal;
			}
		}

		public static string GetPropStr(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropStr(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of (bool) Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static bool GetPropBool(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				bool retVal = (bool) prop.Value;
				return retVal;
			}
		}

		public static bool GetPropBool(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropBool(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of (int) Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static int GetPropInt(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				int retVal = (int) prop.Value;
				return retVal;
			}
		}

		public static int GetPropInt(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropInt(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of (double) Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static double GetPropDbl(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				double retVal = (double) prop.Value;
				return retVal;
			}
		}

		public static double GetPropDbl(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropDbl(props, propKey);
			}
		}

		/// <summary>
		/// Equivalent of (DateTime) Properties[propKey].Value.
		/// </summary>
		/// <param name="props"></param>
		/// <param name="propKey"></param>
		/// <exception cref="ArgumentNullException">If any of arguments is null or empty.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If given propKey is not valid.</exception>
		public static DateTime GetPropDate(Properties props, string propKey)
		{
			if (props == null)
			{
				// null props specified
				throw new ArgumentNullException("props");
			}

			if (propKey == null || propKey.Length <= 0)
			{
				// null or empty propKey specified
				Trace.WriteLineIf(_traceSwitch.TraceError, "propKey: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
				throw new ArgumentNullException("propKey");
			}

			using (Property prop = props[propKey])
			{
				if (prop == null)
				{
					// no such property with given propKey
					throw new ArgumentOutOfRangeException("propKey");
				}

				DateTime retVal = (DateTime) prop.Value;
				return retVal;
			}
		}

		public static DateTime GetPropDate(InfoObject infoObject, string propKey)
		{
			using (Properties props = infoObject.Properties)
			{
				return GetPropDate(props, propKey);
			}
		}

		//
		// Private Utility Methods.
		//

		/// <summary>
		/// Returns an IList of order by info.
		/// If orderClause is valid, returns an IList that contains:
		///     - the fields in orderClause up to and including SI_ID, and
		///     - SI_ID at the end IF missing in orderClause.
		/// If orderClause is not valid, returns an IList that contains:
		///     - SI_ID only.
		/// </summary>
		/// <param name="orderClause"></param>
		private static IList GetOrderByInfos(string orderClause)
		{
			IList orderByInfos = new ArrayList();

			if (orderClause == null || orderClause.Length <= 0)
			{
				// null or empty orderClause specified

				// default to sorting by ID
				orderByInfos.Add(new OrderByInfo("SI_ID"));
			}
			else
			{
				// convert to canonical form (all upper case)
				string orderClauseUpper = orderClause.ToUpper();

				// break the current order clause into individual order by directives
				IList orderByDirectives = AlraLios.Enterprise.Utils.StringUtils.ElementsFromString(orderClauseUpper, ORDER_BY_DELIM);

				string orderByDirective;
				foreach (string directive in orderByDirectives)
				{
					// trim whitespace around directive
					orderByDirective = directive.Trim();

					// add new order by info object for given directive
					orderByInfos.Add(new OrderByInfo(orderByDirective));

					// Everything listed after SI_ID is dropped. SI_ID is unique, so later keys can
					// never break a tie.
					if (orderByDirective == "SI_ID")
					{
						// we've already pushed anything specified before SI_ID into the collection
						// no need to check for SI_ID anymore since we have one as is
						return orderByInfos;
					}
				}

				// check indexOf("SI_ID") in the orderClauseUpper to see if we need to automatically add SI_ID
				if (orderClauseUpper.IndexOf("SI_ID") < 0)
				{
					// add SI_ID
					orderByInfos.Add(new OrderByInfo("SI_ID"));
				}
			}

			return orderByInfos;
		}

		/// <summary>
		/// Returns a new order clause given new order by info.
		/// </summary>
		/// <param name="orderByInfos"></param>
		private static string GetOrderClause(ICollection orderByInfos)
		{
			if (orderByInfos == null)
				return null;

			StringBuilder builder = new StringBuilder();

			foreach (OrderByInfo orderByInfo in orderByInfos)
			{
				if (builder.Length > 0)
				{
					builder.Append(ORDER_BY_DELIM);
				}

				builder.Append(orderByInfo.PropertyName);
				if (!orderByInfo.IsAscending)
				{
					builder.AppendFormat(" {0}", ORDER_BY_DESCENDING);
				}
			}

			return builder.ToString();
		}

		/// <summary>
		/// Returns a new order clause given new order by info while ignoring order directions.
		/// </summary>
		/// <param name="orderByInfos"></param>
		private static string GetOrderByFields(ICollection orderByInfos)
		{
			if (orderByInfos == null)
				return null;

			StringBuilder builder = new StringBuilder();

			foreach (OrderByInfo orderByInfo in orderByInfos)
			{
				if (builder.Length > 0)
				{
					builder.Append(ORDER_BY_DELIM);
				}

				builder.Append(orderByInfo.PropertyName);
			}

			return builder.ToString();
		}

		//
		// Public Unmodifiable Data Members Accessors/Mutators.
		//

		/// <summary>
		/// InfoStore for queries.
		/// </summary>
		public InfoStore InfoStore
		{
			set
			{
				if (value == null)
				{
					// null infoStore specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "InfoStore: Cannot be null.", _traceCategory);
					throw new ArgumentNullException("value");
				}

				_infoStore = value;
			}

			get { return _infoStore; }
		}

		/// <summary>
		/// Category used for traces.
		/// </summary>
		public string TraceCategory
		{
			set { _traceCategory = value; }
			get { return _traceCategory; }
		}

		/// <summary>
		/// Visdata name of object being queried.
		/// </summary>
		public string Table
		{
			set
			{
				// Table and Fields must never be null once set. BuildQueryString returns null only
				// for an instance that was never set up, or after Clear.
				string theValue = AlraLios.Enterprise.Utils.Utilities.TrimToNull(value);
				if (theValue == null)
				{
					// null or empty value specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "Table: Cannot be null or empty.", _traceCategory);
					throw new ArgumentNullException("Table");
				}

				_table = theValue;
			}

			get { return _table; }
		}

		/// <summary>
		/// Field names or wildcard being queried.
		/// </summary>
		public string Fields
		{
			set
			{
				string theValue = AlraLios.Enterprise.Utils.Utilities.TrimToNull(value);
				if (theValue == null)
				{
					// null or empty value specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "Fields: Cannot be null or empty.", _traceCategory);
					throw new ArgumentNullException("Fields");
				}

				_fields = theValue;
			}

			get { return _fields; }
		}

		/// <summary>
		/// Count limit; negative for none.
		/// </summary>
		public int TopN
		{
			set { _topN = value; }
			get { return _topN; }
		}

		/// <summary>
		/// Query only for results count.
		/// </summary>
		public bool Count
		{
			set { _count = value; }
			get { return _count; }
		}

		/// <summary>
		/// Query `where' constraints without the WHERE keyword.
		/// </summary>
		public string WhereClause
		{
			set { _whereClause = AlraLios.Enterprise.Utils.Utilities.TrimToNull(value); }
			get { return _whereClause; }
		}

		/// <summary>
		/// Query `order by' clause without the ORDER BY keyword.
		/// </summary>
		public string OrderClause
		{
			set { _orderClause = AlraLios.Enterprise.Utils.Utilities.TrimToNull(value); }
			get { return _orderClause; }
		}

		/// <summary>
		/// Enables paging.
		/// </summary>
		public bool EnablePaging
		{
			set { _enablePaging = value; }
			get { return _enablePaging; }
		}

		/// <summary>
		/// Number of items per page.
		/// </summary>
		public int ItemsPerPage
		{
			set
			{
				// This value is used as a divisor in paging, so zero is rejected.
				if (value < 1)
				{
					// zero or negative value specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "ItemsPerPage: Cannot be zero or negative.", _traceCategory);
					throw new ArgumentOutOfRangeException("value");
				}

				_itemsPerPage = value;
			}

			get { return _itemsPerPage; }
		}

		/// <summary>
		/// Number of pages per range.
		/// </summary>
		public int PagesPerRange
		{
			set
			{
				if (value < 1)
				{
					// zero or negative value specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "PagesPerRange: Cannot be zero or negative.", _traceCategory);
					throw new ArgumentOutOfRangeException("value");
				}

				_pagesPerRange = value;
			}

			get { return _pagesPerRange; }
		}

		//
		// Public Unmodifiable Data Members Accessors/Mutators.
		//

		/// <summary>
		/// Paging state bound to this query.
		/// </summary>
		private PagingState LoadedPagingState
		{
			get
			{
				// Created lazily and bound to this query. After deserialization, Query is null
				// until this property runs again.
				if (_loadedPagingState == null)
				{
					// default to new paging state
					_loadedPagingState = new PagingState();
				}

				if (_loadedPagingState.Query == null)
				{
					// default to current query
					_loadedPagingState.Query = this;
				}

				return _loadedPagingState;
			}
		}

		/// <summary>
		/// Returns the current query string.
		/// </summary>
		public string QueryString
		{
			get { return BuildQueryString(); }
		}

		/// <summary>
		/// Current page number.
		/// Note: -1 if PagingState.EnsureCurrPage returns false.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">If value is zero or negative.</exception>
		public int CurrPageNumber
		{
			get
			{
				// Reading this may run queries, because EnsureCurrPage can load ranges.
				return (LoadedPagingState.EnsureCurrPage() ? LoadedPagingState.CurrPageNumber : INVALID_PAGE_NUMBER);
			}

			set
			{
				if (value < 1)
				{
					// zero or negative value specified
					Trace.WriteLineIf(_traceSwitch.TraceError, "CurrPageNumber: Cannot be zero or negative.", _traceCategory);
					throw new ArgumentOutOfRangeException("value");
				}

				LoadedPagingState.CurrPageNumber = value;
			}
		}

		/// <summary>
		/// True if previous page exists; false otherwise.
		/// Note: false if PagingState.EnsureCurrPage returns false.
		/// </summary>
		public bool HasPrevPage
		{
			get
			{
				return (LoadedPagingState.EnsureCurrPage() ? LoadedPagingState.HasPrevPage : false);
			}
		}

		/// <summary>
		/// True if next page exists; false otherwise.
		/// Note: false if PagingState.EnsureCurrPage returns false.
		/// </summary>
		public bool HasNextPage
		{
			get
			{
				return (LoadedPagingState.EnsureCurrPage() ? LoadedPagingState.HasNextPage : false);
			}
		}

		/// <summary>
		/// True if previous range exists; false otherwise.
		/// Note: false if PagingState.EnsureCurrRange returns false.
		/// </summary>
		public bool HasPrevRange
		{
			get
			{
				return (LoadedPagingState.EnsureCurrRange() ? LoadedPagingState.HasPrevRange : false);
			}
		}

		/// <summary>
		/// First page number in current range.
		/// Note: -1 if PagingState.EnsureCurrRange returns false.
		/// </summary>
		public int RangePageNumberFirst
		{
			get
			{
				return (LoadedPagingState.EnsureCurrRange() ? LoadedPagingState.RangePageNumberFirst : INVALID_PAGE_NUMBER);
			}
		}

		/// <summary>
		///  Last page number in current range.
		/// Note: -1 if PagingState.EnsureCurrRange returns false.
		/// </summary>
		public int RangePageNumberLast
		{
			get
			{
				return (LoadedPagingState.EnsureCurrRange() ? LoadedPagingState.RangePageNumberLast : INVALID_PAGE_NUMBER);
			}
		}

		/// <summary>
		/// True if next range exists; false otherwise.
		/// Note: false if PagingState.EnsureCurrRange returns false.
		/// </summary>
		public bool HasNextRange
		{
			get
			{
				return (LoadedPagingState.EnsureCurrRange() ? LoadedPagingState.HasNextRange : false);
			}
		}

		//
		// Public Methods.
		//

		/// <summary>
		/// Returns query string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string ToString()
		{
			return this.QueryString;
		}

		/// <summary>
		/// Builds query string.
		///
		/// SELECT [TOP TopN] {COUNT(Fields)|Fields} FROM
		///  Table [WHERE WhereClause] ORDER BY OrderClause
		/// </summary>
		private string BuildQueryString()
		{
			if (_table == null || _fields == null)
			{
				// no table or fields
				return null;
			}

			StringBuilder queryString = new StringBuilder(100);

			queryString.Append("SELECT");

			// A negative TopN means no limit, so TOP is left out.
			if (_topN >= 0)
			{
				// need TOP
				queryString.Append(" TOP ");
				queryString.Append(_topN);
			}

			if (_count)
			{
				// need count
				queryString.Append(" COUNT(");
				queryString.Append(_fields);
				queryString.Append(")");
			}
			else
			{
				// just need fields
				queryString.Append(" ");
				queryString.Append(_fields);
			}

			queryString.Append(" FROM ");
			queryString.Append(_table);

			if (_whereClause != null)
			{
				// need to add where clause
				queryString.Append(" WHERE ");
				queryString.Append(_whereClause);
			}

			// ORDER BY is always written, because a missing or empty clause becomes ORDER BY
			// SI_ID. This gives a fixed order for paging.
			string orderClause = GetOrderClause(GetOrderByInfos(OrderClause));

			if (orderClause != null)
			{
				// need to add order clause
				queryString.Append(" ORDER BY ");
				queryString.Append(orderClause);
			}

			return queryString.ToString();
		}

		/// <summary>
		/// Splits items into pages and appends a page index for each.
		/// </summary>
		/// <param name="items"></param>
		/// <param name="pageIndices"></param>
		private void PopulatePageIndices(InfoObjects items, IList pageIndices)
		{
			// Counts pages by rounding up. Example: 23 items at 10 per page gives 23/10 = 2, plus
			// 1 for the remainder of 3, so 3 pages.
			int remainder = items.Count / _itemsPerPage;
			if ((items.Count % _itemsPerPage) > 0)
				remainder++;

			for (int i = 0; i < remainder; i++)
			{
				int firstItemIndex = (i * _itemsPerPage) + 1;
				int lastItemIndex = firstItemIndex + _itemsPerPage - 1;
				if (lastItemIndex > items.Count)
				{
					// Only reached on a short last page, whose size is the remainder. Example: 23
					// items, 10 per page, third page: first index 21, last index 21 + 3 - 1 = 23.
					lastItemIndex = firstItemIndex + items.Count % _itemsPerPage - 1;
				}

				// Item indexes here are 1-based, so page i covers items (i * ItemsPerPage) + 1
				// through the computed last index.
				using (InfoObject firstItem = items[firstItemIndex])
				{
					using (InfoObject lastItem = items[lastItemIndex])
					{
						int firstItemID = firstItem.ID;
						int lastItemID = lastItem.ID;

						// Only the very first page of a fresh index list gets no filter, because
						// page 1 is fetched with the caller's own where clause. Every other page
						// needs the sort values of its first item to seek past the earlier pages.
						if ((i <= 0) && (pageIndices.Count <= 0))
						{
							pageIndices.Add(new PageIndex(firstItemID, lastItemID));
						}
						else
						{
							IList queryFilter = new ArrayList();
							PopulatePageIndexFilter(firstItem, queryFilter);
							// remove last element (SI_ID); PageIndex.QueryFilter appends the first item ID
							queryFilter.RemoveAt(queryFilter.Count - 1);
							pageIndices.Add(new PageIndex(firstItemID, lastItemID, queryFilter));
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends the item's values of the order by fields to pageIndexFilter.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="pageIndexFilter"></param>
		private void PopulatePageIndexFilter(InfoObject item, IList pageIndexFilter)
		{
			// The order-by list always ends with SI_ID, so the filter gets one value per sort
			// field, and the last value is the SI_ID value.
			IList orderByInfos = GetOrderByInfos(OrderClause);

			foreach (OrderByInfo orderByInfo in orderByInfos)
			{
				string orderByClauseElementValue = null;

				try
				{
					// Date sort values are turned into UTC strings using the session time zone, so
					// they compare the same way as the date strings in the query text.
					if (orderByInfo.IsDate)
					{
						// Uniform DateTime representation by UTC scheme...
						DateTime itemDate = EnterpriseQuery.GetPropDate(item, orderByInfo.PropertyName);
						orderByClauseElementValue = EnterpriseQuery.UtcStringFromDate(itemDate, this.InfoStore.EnterpriseSession.TimeZone);
					}
					else
					{
						string propertyName = orderByInfo.PropertyName;
						// A dotted name such as A.B.C walks nested property bags. Every part
						// except the last names a bag, and the last part names the value that is
						// read.
						string[] bags = propertyName.Split(new Char[] { '.' });

						if (bags.Length > 1)
						{
							int begin = 0;
							Properties bagProperties = item.Properties;
							string bagsRoot = bags[0].ToUpper();

							// SI_SCHEDULEINFO and SI_PROCESSINFO are not in Properties...
							if (bagsRoot.Equals("SI_SCHEDULEINFO"))
							{
								bagProperties = item.SchedulingInfo.Properties;
								begin = 1;
							}
							else if (bagsRoot.Equals("SI_PROCESSINFO"))
							{
								bagProperties = item.ProcessingInfo.Properties;
								begin = 1;
							}

							// The loop stops one short of the end, because the final part is read
							// as a value, not as a bag.
							for (int i = begin; i < (bags.Length-1); ++i)
							{
								bagProperties = EnterpriseQuery.GetPropBag( bagProperties, bags[i]);
							}
							orderByClauseElementValue = EnterpriseQuery.GetPropStr(bagProperties, bags[bags.Length-1]);
						}
						else
						{
							orderByClauseElementValue = EnterpriseQuery.GetPropStr(item, orderByInfo.PropertyName);
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					// anything other than `not found' is rethrown
					if (e.ErrorCode != -2147210697)
					{
						System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError,
							string.Format("Exception: {0}; Stack: {1}", e.Message, e.StackTrace),
							_traceCategory);
						throw;
					}
				}

				// A value is added for every sort field, even a null one, so the list positions
				// stay lined up with the order-by list.
				pageIndexFilter.Add(orderByClauseElementValue);
			}
		}

		/// <summary>
		/// Restricts the where clause to items after the given page index filter.
		/// </summary>
		/// <param name="pageIndexFilter"></param>
		/// <param name="lastInclusive"></param>
		private void ImposePagingFilter(IList pageIndexFilter, bool lastInclusive)
		{
			// update query filter -- always prepend since its specific by definition...
			StringBuilder filterClause = new StringBuilder();
			// The caller's where clause is kept in brackets and joined with AND, so the paging
			// condition only narrows its results, even where the clause holds an OR.
			if (_whereClause != null && _whereClause.Length > 0)
			{
				filterClause.Append("(").Append(_whereClause).Append(")");
				filterClause.Append(" AND ");
			}

			// manipulate where clause based on range
			filterClause.Append("(");
			string closeParenthesis = ")";

			OrderByInfo orderByInfo = null;
			IList orderByInfos = GetOrderByInfos(OrderClause);
			// Stops before the last entry, which is always SI_ID and is handled on its own below.
			for (int i = 0; i < (orderByInfos.Count - 1); ++i)
			{
				orderByInfo = (OrderByInfo)orderByInfos[i];

				if (i > 0)
				{
					filterClause.Append(" AND (");
					closeParenthesis += ")";
				}

				// default value is min
				string orderByClauseElementValue = pageIndexFilter[i] as string;
				const string min_date_value = "1970 01 01 00 00 00 000";
				if (orderByClauseElementValue == null)
				{
					if (orderByInfo.IsDate)
					{
						orderByClauseElementValue = min_date_value;
					}
					else
					{
						orderByClauseElementValue = orderByInfo.IsString ? string.Empty : EnterpriseQuery.VALUE_FALSE;
					}
				}

				// strict imposition: `Last > Last(N-1) OR (Last = Last(N-1) AND '
				string itemOrderByValue = EnterpriseQuery.ValueStr(EnterpriseQuery.ValueEscape(orderByClauseElementValue));
				filterClause.AppendFormat("{0}{1}{2} OR (", orderByInfo.PropertyName, orderByInfo.CompOp, itemOrderByValue);
				closeParenthesis += ")";

				// When a date value has fallen back to the minimum, the tie branch becomes an IS
				// NULL test, because an equality test against the placeholder date would not match
				// rows where the value is missing.
				if (orderByInfo.IsDate && orderByClauseElementValue.Equals(min_date_value))
				{
					filterClause.AppendFormat("{0} is null", orderByInfo.PropertyName);
				}
				else
				{
					filterClause.AppendFormat("{0}={1}", orderByInfo.PropertyName, itemOrderByValue);
				}
			}

			// insert the last value which is SI_ID from the pageIndexFilter
			int lastIndex = orderByInfos.Count - 1;
			orderByInfo = (OrderByInfo)orderByInfos[lastIndex];

			// Imposition of `Last(N-1) reflects strict rule: `Last > Last(N-1)'
			if (lastIndex > 0)
			{
				filterClause.Append(" AND ");
			}

			filterClause.AppendFormat("{0}{1}", orderByInfo.PropertyName, orderByInfo.CompOp);
			
			if (lastInclusive)
			{
				// inclusion...
				filterClause.Append("=");
			}

			// The SI_ID value is appended without quotes or escaping, because it comes from an
			// integer ID.
			filterClause.Append(pageIndexFilter[lastIndex]);

			// wrap up
			filterClause.Append(closeParenthesis);
			// This replaces the where clause of this instance. Callers run it only on a
			// MemberwiseClone, so the original query keeps the where clause it was given.
			_whereClause = filterClause.ToString();
		}

		

		//
		// Control Methods.
		//

		/// <summary>
		/// Executes the query using current settings.
		/// If paging is disabled, query executes immediately without any restrictions.
		/// If paging is enabled, query executes if paging state is valid; restricted to ItemsPerPage items
		/// starting at the first item of the current page.
		/// </summary>
		/// <returns>Results, or null if no InfoStore is set or no valid page could be loaded.</returns>
		public InfoObjects Execute()
		{
			InfoObjects retVal = null;
			try
			{
				if (_infoStore == null)
				{
					// have no infoStore to execute query
					return null;
				}

				if (_enablePaging == false)
				{
					Trace.WriteLineIf(_traceSwitch.TraceInfo || AlraLios.Enterprise.Utils.Utilities._queryTraceSwitch.TraceInfo, "Executing query: " + this.QueryString, _traceCategory);
					retVal = _infoStore.Query(this.QueryString);
					return retVal;
				}

				int tryCount = 0;

				// If a fetched page does not match its cached first and last IDs, the data has
				// probably changed since the indices were built. The indices are then reset and
				// rebuilt, keeping the current page number, up to MAX_RELOAD_RETRY times. With
				// MAX_RELOAD_RETRY = 2 there are at most 3 fetches.
				while (true)
				{
					// Always ensure query expects pageNumber (infer loading new paging state).
					if (LoadedPagingState.EnsureCurrPage() == false)
					{
						// not able to ensure query expects pageNumber
						return null;
					}

					// Clone self and override.
					EnterpriseQuery query = (EnterpriseQuery) this.MemberwiseClone();

					query.EnablePaging = false;
					query.TopN = _itemsPerPage;

					PageIndex pageIndex = LoadedPagingState.CurrPageIndex;

					// first index needs to be treated different by reflecting user specified order clause
					if (LoadedPagingState.CurrPageNumber > 1)
					{
						query.ImposePagingFilter(pageIndex.QueryFilter, true);
					}

					// Calls the overload that also sets the InfoStore and trace category on the
					// clone before running it.
					retVal = query.Execute(_infoStore, _traceCategory);

					if (pageIndex.IsValid(retVal))	// ignore query info
					{
						return retVal;
					}

					// discard results of the invalid page
					retVal.Dispose();
					retVal = null;

					if (tryCount >= EnterpriseQuery.MAX_RELOAD_RETRY)
					{
						break;
					}

					tryCount++;

					Trace.WriteLineIf(_traceSwitch.TraceInfo || AlraLios.Enterprise.Utils.Utilities._queryTraceSwitch.TraceInfo, "Reloading page indices since they are invalid.", _traceCategory);
					// Reset clears the page number, so it is saved first and put back afterwards,
					// letting the reload return to the same page.
					int currPageNumber = LoadedPagingState.CurrPageNumber;
					LoadedPagingState.Reset();	// release all cached info for reload
					LoadedPagingState.CurrPageNumber = currPageNumber;
				}

				Trace.WriteLineIf(_traceSwitch.TraceInfo || AlraLios.Enterprise.Utils.Utilities._queryTraceSwitch.TraceInfo,
					String.Format("Could not reload valid page indices after {0} attempts.", EnterpriseQuery.MAX_RELOAD_RETRY), _traceCategory);
			}

			finally
			{
				// Runs on every exit path, but results are only traced when a result set is
				// returned.
				if (retVal != null)
				{
					// dump items separately to address issue of traces getting concatenated w/o line breaks...
					if (_traceSwitch.TraceVerbose || AlraLios.Enterprise.Utils.Utilities._queryTraceSwitch.TraceVerbose)
						AlraLios.Enterprise.Utils.Utilities.TraceItems(retVal, _traceCategory);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Sets InfoStore and TraceCategory, then executes the query.
		/// </summary>
		/// <param name="infoStore"></param>
		/// <param name="traceCategory"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">If infoStore is null.</exception>
		public InfoObjects Execute(InfoStore infoStore, string traceCategory)
		{
			// forward argument(s) if supplied
			this.InfoStore = infoStore;

			// A null or empty category leaves the existing trace category in place.
			if (traceCategory != null && traceCategory.Length > 0)
				TraceCategory = traceCategory;

			return Execute();
		}

		/// <summary>
		/// Releases all cached paging info.
		/// </summary>
		public void ResetLoadedPagingState()
		{
			LoadedPagingState.Reset();
		}

		/// <summary>
		/// Moves to the first page.
		/// </summary>
		public void MoveFirstPage()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MoveFirstPage() == false)
			{
				return;
			}
		}

		/// <summary>
		/// Moves to the previous page.
		/// </summary>
		public void MovePreviousPage()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MovePreviousPage() == false)
			{
				return;
			}
		}

		/// <summary>
		/// Moves to the last page of the previous range.
		/// </summary>
		public void MovePreviousRange()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MovePreviousRange() == false)
			{
				return;
			}
		}

		/// <summary>
		/// Moves to the first page of the next range.
		/// </summary>
		public void MoveNextRange()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MoveNextRange() == false)
			{
				return;
			}
		}

		/// <summary>
		/// Moves to the next page.
		/// </summary>
		public void MoveNextPage()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MoveNextPage() == false)
			{
				return;
			}
		}

		/// <summary>
		/// Moves to the last page.
		/// </summary>
		public void MoveLastPage()
		{
			if (this.EnablePaging == false)
				return;

			if (LoadedPagingState.MoveLastPage() == false)
			{
				return;
			}
		}

		//
		// Static Helper Classes.
		//
		private sealed class OrderByInfo
		{
			public string PropertyName
			{
				get { return _propertyName; }
			}

			public bool IsAscending
			{
				get { return _isAscending; }
			}

			public bool IsDate
			{
				get
				{
					string propertyNameUpper = _propertyName.ToUpper();

					// Only these fixed names are treated as dates. Every other property counts as
					// a date only through this list.
					return	( propertyNameUpper == "SI_UPDATE_TS"
							|| propertyNameUpper == "SI_CREATION_TIME"
							|| propertyNameUpper == "SI_LAST_RUN_TIME"
							|| propertyNameUpper == "SI_STARTTIME"
							|| propertyNameUpper == "SI_ENDTIME");
				}
			}

			public bool IsString
			{
				get
				{
					string propertyNameUpper = _propertyName.ToUpper();

					// Date fields count as strings as well, because their values are compared as
					// quoted UTC strings.
					return (propertyNameUpper == "SI_CUID"
							|| propertyNameUpper == "SI_PARENT_CUID"
							|| propertyNameUpper == "SI_UPDATE_TS"
							|| propertyNameUpper == "SI_NAME"
							|| propertyNameUpper == "SI_PROGID"
							|| IsDate);
				}
			}

			/// <summary>
			/// Boolean expression operator for the sort direction.
			/// </summary>
			public string CompOp
			{
				get { return _isAscending ? ">" : "<"; }
			}

			/// <summary>
			/// Boolean expression operator against the sort direction.
			/// </summary>
			public string OppositeCompOp
			{
				get { return _isAscending ? "<" : ">"; }
			}

			private string _propertyName = null;
			private bool _isAscending = true;	//`!descending'

			private OrderByInfo() : base() { }

			public OrderByInfo(string orderByElement) : this()
			{
				if (orderByElement == null || orderByElement.Length <= 0)
				{
					// null or empty propertyName specified
					if (_traceSwitch.TraceError) Trace.WriteLineIf(_traceSwitch.TraceError, "orderByElement: Cannot be null or empty.", DEFAULT_TRACE_CATEGORY);
					throw new ArgumentNullException("orderByElement");
				}

				_propertyName = null;
				_isAscending = true;

				// The first token is the property name. Any second token other than ASC, compared
				// without regard to case, makes the order descending.
				IList orderByTokens = AlraLios.Enterprise.Utils.StringUtils.ElementsFromString(orderByElement, ' ');
				int numOrderByTokens = orderByTokens.Count;

				if (numOrderByTokens <= 0)
				{
					// no tokens exist?!
					return;
				}

				_propertyName = ((string) orderByTokens[0]).ToUpper();

				_isAscending = true;
				if (numOrderByTokens <= 1)
				{
					// no trailing ORDER BY direction directive
					return;
				}

				string orderByDirection = ((string) orderByTokens[1]).ToUpper();
				if (orderByDirection != EnterpriseQuery.ORDER_BY_ASCENDING)
				{
					// other than ascending means descending
					_isAscending = false;
				}
			}
		}

		[Serializable]
		private sealed class PagingState : System.Runtime.Serialization.ISerializable
		{
			// Default data member values.
			[NonSerialized()] private const bool DEFAULT_IS_LOADED	= false;
			[NonSerialized()] private const int  DEFAULT_CURR_RANGE_NUMBER = -1;
			[NonSerialized()] private const int  DEFAULT_CURR_PAGE_NUMBER  = -1;

			// Serialization token constants.
			[NonSerialized()] private const string SER_IS_LOADED			= "a";
			[NonSerialized()] private const string SER_CURR_RANGE_NUMBER	= "b";
			[NonSerialized()] private const string SER_CURR_PAGE_NUMBER		= "c";
			[NonSerialized()] private const string SER_PAGE_INDICES			= "d";
			[NonSerialized()] private const string SER_MORE_PAGE_INDICES_FILTER = "e";

			// Data member constraints.
			[NonSerialized()] private const int INVALID_RANGE_NUMBER = -1;

			[NonSerialized()]
			private EnterpriseQuery _query = null;
			private bool _isLoaded = false;
			private int _currRangeNumber = INVALID_RANGE_NUMBER;
			private int _currPageNumber = INVALID_PAGE_NUMBER;

			private readonly IList _pageIndices;
			private readonly IList _morePageIndicesFilter;

			//
			// Construction/Destruction.
			//

			public PagingState() : base()
			{
				_pageIndices = new ArrayList();
				_morePageIndicesFilter = new ArrayList();
			}

			//
			// Serialization/Deserialization.
			//
			private PagingState(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				// _isLoaded
				try { _isLoaded = info.GetBoolean(SER_IS_LOADED); }
				catch (System.Runtime.Serialization.SerializationException) {}

				// _currRangeNumber
				try { _currRangeNumber = info.GetInt32(SER_CURR_RANGE_NUMBER); }
				catch (System.Runtime.Serialization.SerializationException) {}

				// _currPageNumber
				try { _currPageNumber = info.GetInt32(SER_CURR_PAGE_NUMBER); }
				catch (System.Runtime.Serialization.SerializationException) {}

				// _pageIndices
				try { _pageIndices = (ArrayList)info.GetValue(SER_PAGE_INDICES, typeof(ArrayList)); }
				catch (System.Runtime.Serialization.SerializationException) { _pageIndices = new ArrayList(); }

				// _morePageIndicesFilter
				try { _morePageIndicesFilter = (ArrayList)info.GetValue(SER_MORE_PAGE_INDICES_FILTER, typeof(ArrayList)); }
				catch (System.Runtime.Serialization.SerializationException) { _morePageIndicesFilter = new ArrayList(); }
			}

			void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				this.GetObjectData(info, context);
			}

			private void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				// _isLoaded
				if (_isLoaded != DEFAULT_IS_LOADED)
					info.AddValue(SER_IS_LOADED, _isLoaded);

				// _currRangeNumber
				if (_currRangeNumber != DEFAULT_CURR_RANGE_NUMBER)
					info.AddValue(SER_CURR_RANGE_NUMBER, _currRangeNumber);

				// _currPageNumber
				if (_currPageNumber != DEFAULT_CURR_PAGE_NUMBER)
					info.AddValue(SER_CURR_PAGE_NUMBER, _currPageNumber);

				// _pageIndices
				if (_pageIndices.Count > 0)
					info.AddValue(SER_PAGE_INDICES, _pageIndices, typeof(ArrayList));

				// _morePageIndicesFilter
				if (_morePageIndicesFilter.Count > 0)
					info.AddValue(SER_MORE_PAGE_INDICES_FILTER, _morePageIndicesFilter, typeof(ArrayList));
			}

			//
			// Overridden methods.
			//
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();

				builder.Append("[");
				builder.AppendFormat("CurrPageNumber:{0};", _currPageNumber);
				builder.AppendFormat("CurrRangeNumber:{0};", _currRangeNumber);
				builder.AppendFormat("NumRanges:{0};", this.NumRanges);

				builder.AppendFormat("PageIndices({0}):{{", _pageIndices.Count);
				foreach (PageIndex pageIndex in _pageIndices)
				{
					if (_pageIndices.IndexOf(pageIndex) > 0)
					{
						builder.Append(',');
					}

					builder.Append(pageIndex.ToString());
				}
				builder.Append("};");

				if (_morePageIndicesFilter != null)
				{
					builder.AppendFormat("MorePageIndicesFilter({0}):{{", _morePageIndicesFilter.Count);
					builder.Append(AlraLios.Enterprise.Utils.StringUtils.StringFromElements(_morePageIndicesFilter, ','));
					builder.Append("}");
				}
				else
				{
					builder.Append("MorePageIndicesFilter:NULL");
				}
				builder.Append("]");

				return builder.ToString();
			}

			//
			// Public Unmodifiable Data Members Accessors/Mutators.
			//
			public EnterpriseQuery Query
			{
				set
				{
					_query = value;
				}
				get
				{
					return _query;
				}
			}

			public bool HasMorePageIndices
			{
				get
				{
					return _morePageIndicesFilter.Count > 0;
				}
			}

			public int CurrPageNumber
			{
				set
				{
					_currPageNumber = value;
				}
				get
				{
					return _currPageNumber;
				}
			}

			public int CurrRangeNumber
			{
				set
				{
					_currRangeNumber = value;
				}
				get
				{
					return _currRangeNumber;
				}
			}

			public PageIndex CurrPageIndex
			{
				get
				{
					// Page numbers are 1-based, while the index list is 0-based. Callers must have
					// run EnsureCurrPage first.
					return (PageIndex)_pageIndices[_currPageNumber - 1];
				}
			}

			public bool HasPrevPage
			{
				get
				{
					return (_currPageNumber > 1);
				}
			}

			public bool HasNextPage
			{
				get
				{
					if (EnsureCurrPage() == false)
						return false;

					if (_currPageNumber < this.RangePageNumberLast)
						return true;

					// On the last page of a range there is a next page only if a next range exists
					// or can be loaded.
					return ((_currPageNumber == this.RangePageNumberLast) && this.HasNextRange);
				}
			}

			public int NumRanges
			{
				get
				{
					// remainder needs handling due to ArrayList partitioning...
					int numRanges = _pageIndices.Count / _query._pagesPerRange;
					if ((_pageIndices.Count % _query.PagesPerRange) > 0)
						numRanges++;	// consider beginning of new range

					return numRanges;
				}
			}

			public bool HasPrevRange
			{
				get
				{
					return (_currRangeNumber > 1);
				}
			}

			public int RangePageNumberFirst
			{
				get
				{
					return ((_currRangeNumber - 1) * _query.PagesPerRange + 1);
				}
			}

			public int RangePageNumberLast
			{
				get
				{
					// A short final range ends at the last page index. Example: 23 pages, range 3
					// of 10 pages each: 21 + 10 - 1 = 30, clamped to 23.
					int rangePageNumberLast = this.RangePageNumberFirst + _query.PagesPerRange - 1;

					if (rangePageNumberLast > _pageIndices.Count)
					{
						// When remaining rows is less than ItemsPerPage...
						rangePageNumberLast = _pageIndices.Count;
					}

					return rangePageNumberLast;
				}
			}

			public bool HasNextRange
			{
				get
				{
					if (EnsureCurrRange() == false)
						return false;

					// if there are no items...
					if (NumRanges <= 0)
						return true;

					// Loaded ranges are counted first. Past the last loaded range, the answer
					// depends on whether a continuation filter is waiting.
					if (_currRangeNumber < NumRanges)
						return true;

					return this.HasMorePageIndices;
				}
			}

			//
			// Control Methods.
			//
			private bool LoadNextRange()
			{
				// With no ranges loaded yet, the first load is allowed only once, which _isLoaded
				// tracks. After that, loading goes on only while a continuation filter shows that
				// more rows exist.
				if (this.NumRanges == 0)
				{
					if (_isLoaded == true)
						return false;
				}
				else
				{
					if (HasMorePageIndices == false)
						return false;
				}

				// set "loaded" at beginning to avoid recursive calls...
				_isLoaded = true;

				// Clone self and override.
				EnterpriseQuery query = (EnterpriseQuery) _query.MemberwiseClone();

				// note: when loading page indices, we alway load the latter page indices so we must know the maximum number of order-by fields...
				query.EnablePaging = false;
				// Fetches a whole range of rows in one query, but only the sort fields, because
				// building page indices needs nothing more. Example: 10 items per page and 10
				// pages per range gives TOP 100.
				query.TopN = query.ItemsPerPage * query.PagesPerRange;
				query.Fields = EnterpriseQuery.GetOrderByFields(EnterpriseQuery.GetOrderByInfos(query.OrderClause));

				// always ensure we've got not-overlapping query...
				if (_morePageIndicesFilter != null && _morePageIndicesFilter.Count > 0)
				{
					// Starts after the last row of the previous batch. The filter is exclusive, so
					// that row is not counted twice.
					query.ImposePagingFilter(_morePageIndicesFilter, false);
				}

				using (InfoObjects items = query.Execute())
				{
					if (items == null || items.Count <= 0)
					{
						// nothing to do here...
						return false;
					}

					query.PopulatePageIndices(items, _pageIndices);

					_morePageIndicesFilter.Clear();
					// ResultCount being larger than Count means the TOP limit cut the results
					// short. The sort values of the last fetched row then become the starting
					// point for the next range.
					if (items.ResultCount > items.Count)
					{
						using (InfoObject item = items[items.Count])
						{
							query.PopulatePageIndexFilter(item, _morePageIndicesFilter);
						}
					}
				}
				return true;
			}

			public bool EnsureCurrRange()
			{
				if (_currRangeNumber < 1)
				{
					// default to first range
					_currRangeNumber = 1;
				}

				// compute first in case we don't need to load a new range
				int remainingRangeCount = _currRangeNumber - this.NumRanges;

				for (int i = 0; i < remainingRangeCount; ++i)
				{
					if (LoadNextRange() == false)
					{
						break;
					}
				}

				// A range number past the end is clamped to the last range. If there are no ranges
				// at all it becomes 0 and this method returns false.
				if (_currRangeNumber > this.NumRanges)
				{
					// default to last range
					_currRangeNumber = this.NumRanges;
				}

				return (_currRangeNumber >= 1);
			}

			public bool EnsureCurrPage()
			{
				if (_currPageNumber < 1)
				{
					// default to first page
					_currPageNumber = 1;
				}

				// compute range needed to load index
				_currRangeNumber = ((_currPageNumber - 1) / _query.PagesPerRange) + 1;	// thanks, integer division!

				if (EnsureCurrRange() == false)
				{
					// no range available; mark page invalid
					_currPageNumber = INVALID_PAGE_NUMBER;

					return false;
				}

				// A page number past the end, such as Int32.MaxValue from MoveLastPage, is clamped
				// to the last page that exists.
				if (_currPageNumber > this.RangePageNumberLast)
				{
					// snap to last page in range...
					_currPageNumber = this.RangePageNumberLast;
				}

				return (_currPageNumber >= 1);
			}

			internal void Reset()
			{
				_isLoaded = false;

				_currRangeNumber = EnterpriseQuery.PagingState.DEFAULT_CURR_RANGE_NUMBER;
				_currPageNumber = EnterpriseQuery.PagingState.DEFAULT_CURR_PAGE_NUMBER;

				_pageIndices.Clear();

				_morePageIndicesFilter.Clear();
			}

			public bool MoveFirstPage()
			{
				_currPageNumber = 1;

				return EnsureCurrPage();
			}

			public bool MovePreviousPage()
			{
				if (HasPrevPage == false)
				{
					// no previous page
					return false;
				}

				// advance to previous page
				_currPageNumber--;

				return EnsureCurrPage();
			}

			public bool MovePreviousRange()
			{
				if (HasPrevRange == false)
				{
					// no previous range
					return false;
				}

				_currRangeNumber--;

				if (EnsureCurrRange() == false)
				{
					return false;
				}

				// snap to last page in new range
				_currPageNumber = this.RangePageNumberLast;

				return true;
			}

			public bool MoveNextRange()
			{
				if (HasNextRange == false)
				{
					// last range
					return false;
				}

				_currRangeNumber++;

				if (EnsureCurrRange() == false)
				{
					return false;
				}

				// snap to first page in new range
				_currPageNumber = this.RangePageNumberFirst;

				return true;
			}

			public bool MoveNextPage()
			{
				if (HasNextPage == false)
				{
					// no more pages
					return false;
				}

				// advance to next page
				_currPageNumber++;

				return EnsureCurrPage();
			}

			public bool MoveLastPage()
			{
				// so it doesnt intercept with default value
				_currPageNumber = Int32.MaxValue;

				return EnsureCurrPage();
			}
		}

		[Serializable]
		private sealed class PageIndex : System.Runtime.Serialization.ISerializable
		{
			// Default data member values.
			[NonSerialized()] private const int DEFAULT_FIRST_ITEM_ID = -1;
			[NonSerialized()] private const int DEFAULT_LAST_ITEM_ID  = -1;

			// Data member constraints.
			[NonSerialized()] private const int INVALID_ITEM_ID = -1;

			private int _firstItemID	= DEFAULT_FIRST_ITEM_ID;
			private int _lastItemID		= DEFAULT_LAST_ITEM_ID;
			private IList _queryFilter	= null;

			//
			// Construction/Destruction.
			//
			private PageIndex() : base() { }

			public PageIndex(int firstItemID, int lastItemID, IList queryFilter) : this()
			{
				_firstItemID = firstItemID;
				_lastItemID = lastItemID;
				// An empty filter is stored as null, so the first-page form and an empty filter
				// look the same.
				if (queryFilter != null && queryFilter.Count <= 0)
				{
					queryFilter = null;
				}
				_queryFilter = queryFilter;
			}

			public PageIndex(int firstItemID, int lastItemID) : this(firstItemID, lastItemID, null) {}

			//
			// Serialization/Deserialization.
			//
			private PageIndex(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				// _firstItemID
				try { _firstItemID = info.GetInt32("_firstItemID"); }
				catch (System.Runtime.Serialization.SerializationException) {}

				// _lastItemID
				try { _lastItemID = info.GetInt32("_lastItemID"); }
				catch (System.Runtime.Serialization.SerializationException) {}

				// _queryFilter
				try { _queryFilter = (ArrayList)info.GetValue("_queryFilter", typeof(ArrayList)); }
				catch (System.Runtime.Serialization.SerializationException) {}
			}

			void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				this.GetObjectData(info, context);
			}

			private void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			{
				// _firstItemID
				if (_firstItemID != DEFAULT_FIRST_ITEM_ID)
					info.AddValue("_firstItemID", _firstItemID);

				// _lastItemID
				if (_lastItemID != DEFAULT_LAST_ITEM_ID)
					info.AddValue("_lastItemID", _lastItemID);

				// _queryFilter
				if (_queryFilter != null && _queryFilter.Count > 0)
					info.AddValue("_queryFilter", _queryFilter, typeof(ArrayList));
			}

			//
			// Overridden methods.
			//
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();

				builder.Append("[");
				builder.AppendFormat("FirstItemID:{0};", _firstItemID);
				builder.AppendFormat("LastItemID:{0};", _lastItemID);

				if (_queryFilter != null)
				{
					builder.AppendFormat("QueryFilter({0}):{{", _queryFilter.Count);
					builder.Append(AlraLios.Enterprise.Utils.StringUtils.StringFromElements(_queryFilter, ','));
					builder.Append("}");
				}
				else
				{
					builder.Append("QueryFilter:NULL");
				}
				builder.Append("]");

				return builder.ToString();
			}

			//
			// Public Unmodifiable Data Members Accessors/Mutators.
			//
			public int FirstItemID
			{
				get
				{
					return _firstItemID;
				}
			}

			public int LastItemID
			{
				get
				{
					return _lastItemID;
				}
			}

			public IList QueryFilter
			{
				get
				{
					// the order by values followed by the first item's ID
					IList queryFilter = _queryFilter == null ? new ArrayList() : new ArrayList(_queryFilter);
					queryFilter.Add(this.FirstItemID.ToString());
					return queryFilter;
				}
			}

			//
			// Control Methods.
			//
			public bool IsValid(InfoObjects items)
			{
				if (items == null || items.Count <= 0)
				{
					// no items
					return false;
				}

				// InfoObjects indexes are 1-based. A page is valid only if its fetched first and
				// last IDs match the IDs recorded when the indices were built.
				using (InfoObject firstItem = items[1])
				{
					using (InfoObject lastItem = items[items.Count])
					{
						if (this.FirstItemID != firstItem.ID ||
							this.LastItemID != lastItem.ID)
						{
							return false;
						}
					}
				}

				return true;
			}
		}
	}
}
