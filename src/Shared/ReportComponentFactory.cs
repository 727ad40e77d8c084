using System;
using System.Collections;

namespace AlraLios.Shared
{
    /// <summary>
    /// The URI form of report components (ServerFileReport, EnterpriseReport): their schemes, the
    /// separators of their queries, and the query reader.
    /// </summary>
    public class ReportComponentFactory
    {
        public const string SCHEME_SERVERFILEREPORT = "serverfilereport";
        public const string SCHEME_ENTERPRISEREPORT = "enterprisereport";
        public const string URI_AND = "&";
        public const string URI_EQUALS = "=";
        public const char URI_PATHDELIMITER = '/';

        /// <summary>
        /// Splits a query ("?a=1&amp;b=2", with or without its '?') into DictionaryEntry pairs of
        /// key and still encoded value, in their order; a part without '=' has an empty value.
        /// </summary>
        public static ArrayList ParseQueryString(string query)
        {
            ArrayList pairs = new ArrayList();
            if (string.IsNullOrEmpty(query))
                return pairs;
            if (query[0] == '?')
                query = query.Substring(1);
            foreach (string part in query.Split(URI_AND[0]))
            {
                if (part.Length == 0)
                    continue;
                int eq = part.IndexOf(URI_EQUALS[0]);
                if (eq < 0)
                    pairs.Add(new DictionaryEntry(part, string.Empty));
                else
                    pairs.Add(new DictionaryEntry(part.Substring(0, eq), part.Substring(eq + 1)));
            }
            return pairs;
        }
    }
}
