/*
 * Describes a prompt's list of values and tests its rows against filters. ILOVInfo and its IColumn
 * give the columns, ILOVCursor walks the rows as IRow objects, and LOVDataFetchOptions carries the
 * settings passed to IPromptInfo.GetLOVCursor. A filter expression is a tree: LOVCompoundFilter
 * nodes combine their children, and LOVFilter leaves compare one column's cell with a list of
 * prompt values, either by equality or by a wildcard pattern turned into a regular expression. The
 * case-insensitive flag is handed down through every Matches call rather than stored in the
 * filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;

namespace AlraLios.FenraBex.Clients.Lov
{
    /// <summary>What a prompt's list of values holds: its columns, which one is the value, and its kind.</summary>
    public interface ILOVInfo
    {
        ILOVInfo_Constants.Type LOVType { get; }
        bool Hierarchical { get; }
        int ValueIndex { get; }
        IList<ILOVInfo_Constants.IColumn> GetColumns();
    }

    public static class ILOVInfo_Constants
    {
        public enum Type
        {
            /// <summary>the prompt has no list of values</summary>
            NoneExists = 0,
            /// <summary>the values are stored in the report</summary>
            STATIC_LOV = 1,
            /// <summary>the values are read from the database</summary>
            DYNAMIC_LOV = 2
        }

        /// <summary>
        /// Adds no members to ILOVInfo; it is the type that IPromptInfo.LOVMetadata returns.
        /// </summary>
        public interface ILOVMetadata : ILOVInfo
        {
        }

        public interface IColumn
        {
            string Name { get; }
            PromptValueType ValueType { get; }
            bool InitiallyVisible { get; }
            bool UserAllowedToChangeVisibility { get; }
        }

        public interface IRow
        {
            /// <summary>The value of the value column.</summary>
            IPromptValue ValueFromValueColumn { get; }

            /// <summary>The value of the given column.</summary>
            IPromptValue GetValue(IColumn column);
        }
    }

    /// <summary>Reads the rows of a list of values one after another.</summary>
    public interface ILOVCursor
    {
        bool IsTotalRowCountKnown { get; }
        int TotalRowCount { get; }
        bool EOF { get; }
        int CurrentRowNumber { get; }
        ILOVInfo_Constants.IRow CurrentRow { get; }
        void MoveNext();
        void MoveTo(int rowNumber);
    }

    public static class ILOVCursor_Constants
    {
        /// <summary>A cursor over a hierarchical list of values.</summary>
        public interface IHierarchical : ILOVCursor
        {
            bool CurrentHasChildren { get; }
        }
    }

    public static class ILOVDataFetchOptions_Constants
    {
        public enum FilterType
        {
            /// <summary>the column's text matches the pattern (* and ? are wildcards, \ quotes them)</summary>
            CONTAINS,
            /// <summary>the column's value equals one of the values</summary>
            OPERATOR_EQUAL,
            /// <summary>as CONTAINS</summary>
            OPERATOR_LIKE
        }

        public enum CompoundFilterType
        {
            AND,
            OR,
            /// <summary>the first filter lets the row through and none of the others does</summary>
            NOT
        }

        public interface ILOVFilterExpression
        {
            bool Matches(ILOVInfo_Constants.IRow row, bool caseInsensitive);
        }
    }

    /// <summary>How to read a list of values: which rows, from saved data or the database.</summary>
    public class LOVDataFetchOptions
    {
        /// <summary>
        /// Defaults: no filter expression, live data read, case-sensitive matching and no delegated
        /// search.
        /// </summary>
        private ILOVDataFetchOptions_Constants.ILOVFilterExpression m_FilterExpression = null;
        private bool m_FetchLiveData = true;
        private bool m_CaseInsensitive = false;
        private bool m_DelegatedSearch = false;

        public ILOVDataFetchOptions_Constants.ILOVFilterExpression FilterExpression
        {
            get { return m_FilterExpression; }
            set { m_FilterExpression = value; }
        }

        public bool FetchLiveData
        {
            get { return m_FetchLiveData; }
            set { m_FetchLiveData = value; }
        }

        public bool CaseInsensitive
        {
            get { return m_CaseInsensitive; }
            set { m_CaseInsensitive = value; }
        }

        public bool DelegatedSearch
        {
            get { return m_DelegatedSearch; }
            set { m_DelegatedSearch = value; }
        }

        /// <summary>A test of one column against values.</summary>
        public class LOVFilter : ILOVDataFetchOptions_Constants.ILOVFilterExpression
        {
            private readonly ILOVDataFetchOptions_Constants.FilterType m_Type;
            private readonly ILOVInfo_Constants.IColumn m_Column;
            private readonly IPromptValue_Constants.IPromptValueList m_Values;

            public LOVFilter(ILOVDataFetchOptions_Constants.FilterType type, ILOVInfo_Constants.IColumn column, IPromptValue_Constants.IPromptValueList values)
            {
                m_Type = type;
                m_Column = column;
                m_Values = values;
            }

            /// <summary>
            /// A missing or Null cell never matches, whatever the value list holds, and an empty
            /// value list matches nothing. OPERATOR_EQUAL relies on the cell's own Equals; every
            /// other type, CONTAINS and OPERATOR_LIKE alike, takes each value's text as a pattern.
            /// The first value that matches ends the loop.
            /// </summary>
            public bool Matches(ILOVInfo_Constants.IRow row, bool caseInsensitive)
            {
                IPromptValue cell = row.GetValue(m_Column);
                if (cell == null || cell.Null)
                    return false;
                foreach (IPromptValue value in m_Values)
                {
                    if (m_Type == ILOVDataFetchOptions_Constants.FilterType.OPERATOR_EQUAL)
                    {
                        if (cell.Equals(value))
                            return true;
                    }
                    else if (WildcardMatch(Text(cell), Text(value), caseInsensitive))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Ranges and other non-discrete values, and discrete values whose Value is null, give
            /// an empty string, which as a pattern matches only empty text. Invariant culture gives
            /// the same text on every machine, so 1.5 becomes "1.5", not "1,5".
            /// </summary>
            private static string Text(IPromptValue value)
            {
                IPromptValue_Constants.IDiscrete discrete = value as IPromptValue_Constants.IDiscrete;
                return discrete == null || discrete.Value == null ? String.Empty : Convert.ToString(discrete.Value, CultureInfo.InvariantCulture);
            }

            /// <summary>"*" matches any text, "?" one character, "\" makes the next character plain.</summary>
            internal static bool WildcardMatch(string text, string pattern, bool caseInsensitive)
            {
                // The pattern is anchored at both ends, so the whole text must match: "ab*"
                // matches "abc" but not "xabc". Every other character is escaped, so regex symbols
                // in the pattern are taken literally.
                StringBuilder regex = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    // A backslash makes the next character plain. A backslash at the very end has
                    // no next character and falls to the last branch, so it matches a literal
                    // backslash. Example: "a\*b?" becomes "^a\*b.$", which matches "a*bx" but not
                    // "aXbx".
                    if (c == '\\' && i + 1 < pattern.Length)
                        regex.Append(System.Text.RegularExpressions.Regex.Escape(pattern[++i].ToString()));
                    else if (c == '*')
                        regex.Append(".*");
                    else if (c == '?')
                        regex.Append('.');
                    else
                        regex.Append(System.Text.RegularExpressions.Regex.Escape(c.ToString()));
                }
                regex.Append('$');
                // Singleline lets "." match line breaks, so "*" and "?" also work across
                // multi-line cell text.
                System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.Singleline;
                if (caseInsensitive)
                    options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
                return System.Text.RegularExpressions.Regex.IsMatch(text, regex.ToString(), options);
            }
        }

        /// <summary>Filters joined by AND, OR or NOT.</summary>
        public class LOVCompoundFilter : ILOVDataFetchOptions_Constants.ILOVFilterExpression
        {
            private readonly ILOVDataFetchOptions_Constants.CompoundFilterType m_Type;
            /// <summary>
            /// The list is kept as passed in, so later changes to it change what Matches sees.
            /// </summary>
            private readonly IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> m_Filters;

            public LOVCompoundFilter(ILOVDataFetchOptions_Constants.CompoundFilterType type, IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> filters)
            {
                m_Type = type;
                m_Filters = filters;
            }

            /// <summary>
            /// Null child filters are skipped under AND and OR. So AND over no real filters matches
            /// every row, and OR over none matches no row.
            /// </summary>
            public bool Matches(ILOVInfo_Constants.IRow row, bool caseInsensitive)
            {
                switch (m_Type)
                {
                    case ILOVDataFetchOptions_Constants.CompoundFilterType.AND:
                        foreach (ILOVDataFetchOptions_Constants.ILOVFilterExpression filter in m_Filters)
                            if (filter != null && !filter.Matches(row, caseInsensitive))
                                return false;
                        return true;
                    case ILOVDataFetchOptions_Constants.CompoundFilterType.OR:
                        foreach (ILOVDataFetchOptions_Constants.ILOVFilterExpression filter in m_Filters)
                            if (filter != null && filter.Matches(row, caseInsensitive))
                                return true;
                        return false;
                    // Reached for NOT. An empty list matches nothing, and a null first filter
                    // counts as letting the row through. Example: with filters [country = "DE",
                    // city = "Berlin"], a row for Hamburg in DE matches and a row for Berlin does
                    // not.
                    default:
                        if (m_Filters.Count == 0 || (m_Filters[0] != null && !m_Filters[0].Matches(row, caseInsensitive)))
                            return false;
                        for (int i = 1; i < m_Filters.Count; i++)
                            if (m_Filters[i] != null && m_Filters[i].Matches(row, caseInsensitive))
                                return false;
                        return true;
                }
            }
        }
    }
}
