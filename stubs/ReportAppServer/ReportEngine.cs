// Stand-in for the native report engine behind the report application server: runs a report
// definition over its ADO.NET rows. Tables are joined along the table links, formula fields become
// computed columns (parameter fields, columns of their current value), the record selection formula
// (with parameter values), and the view-time one of a request, filter the rows, groups and sorts order
// them, the group selection formula keeps the groups for which it is true, and summaries are worked out
// per group. Formulas use the report formula forms
// {Table.Field}, {@Formula} and {?Parameter} with the operators of ADO.NET expressions
// (=, <>, <, >, and, or, not, +, -, *, /, "text"). A database whose data names a user and password
// (the DataSet's extended properties UserID and Password) gives its rows only to a report whose tables
// log on as that user; like the native engine, a failed logon and a parameter in use without a current
// value come back as the errors crErrDBLogonFailed and crErrMissingParameterValueError.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.StandIn
{
    public static class ReportEngine
    {
        /// <summary>The column that holds a field's values in the joined rows.</summary>
        public static string Column(ISCRField f)
        {
            switch (f)
            {
                case ISCRDBField db: return (db.TableAlias ?? "") + "." + db.Name;
                case ISCRFormulaField ff: return "@" + ff.Name;
                case ISCRParameterField pf: return "?" + pf.Name;
            }
            throw new NotSupportedException("The stand-in report engine has no values for " + f.Kind + " fields.");
        }

        /// <summary>The report's tables joined along their links, with a column per table field.</summary>
        public static DataTable Join(ReportClientDocumentClass doc)
        {
            CheckLogOn(doc);
            DataTable result = null;
            var joined = new List<string>();
            var tables = doc.Db.Tables.Cast<ISCRTable>().ToList();
            // The link between a table and those joined already, if any.
            TableLink LinkTo(string alias) => doc.Db.TableLinks.Cast<TableLink>().FirstOrDefault(l =>
                (l.TargetTableAlias == alias && joined.Contains(l.SourceTableAlias)) || (l.SourceTableAlias == alias && joined.Contains(l.TargetTableAlias)));
            while (tables.Count > 0)
            {
                // Next comes a table linked to those joined already (else the next listed): the links, not the tables' order, join them.
                var t = tables.FirstOrDefault(x => LinkTo(x.Alias ?? x.Name) != null) ?? tables[0];
                tables.Remove(t);
                var alias = t.Alias ?? t.Name;
                var src = doc.Data.Tables[t.Name] ?? doc.Data.Tables[alias]
                    ?? throw new InvalidOperationException("The report's data has no rows for table " + t.Name + ".");
                if (result == null)
                {
                    result = new DataTable("Report");
                    foreach (DataColumn c in src.Columns) result.Columns.Add(alias + "." + c.ColumnName, c.DataType);
                    foreach (DataRow r in src.Rows) result.Rows.Add(r.ItemArray);
                    joined.Add(alias);
                    continue;
                }
                var link = LinkTo(alias);
                var next = result.Clone();
                foreach (DataColumn c in src.Columns) next.Columns.Add(alias + "." + c.ColumnName, c.DataType);
                var pairs = new List<Tuple<string, string>>();
                bool keepLeft = false, keepRight = false;
                if (link != null)
                {
                    bool forward = link.TargetTableAlias == alias;
                    var mine = forward ? link.TargetFields : link.SourceFields;
                    var theirs = forward ? link.SourceFields : link.TargetFields;
                    var other = forward ? link.SourceTableAlias : link.TargetTableAlias;
                    for (int i = 0; i < mine.Count; i++)
                        pairs.Add(Tuple.Create(other + "." + theirs[i].Name, mine[i].Name));
                    keepLeft = forward ? link.JoinType == CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin : link.JoinType == CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin;
                    keepRight = forward ? link.JoinType == CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin : link.JoinType == CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin;
                }
                var matched = new HashSet<DataRow>();
                foreach (DataRow left in result.Rows)
                {
                    bool any = false;
                    foreach (DataRow right in src.Rows)
                    {
                        if (!pairs.All(p => Same(left[p.Item1], right[p.Item2]))) continue;
                        any = true;
                        matched.Add(right);
                        next.Rows.Add(left.ItemArray.Concat(right.ItemArray).ToArray());
                    }
                    if (!any && keepLeft)
                        next.Rows.Add(left.ItemArray.Concat(new object[src.Columns.Count]).ToArray());
                }
                foreach (DataRow right in src.Rows)
                    if (keepRight && !matched.Contains(right))
                        next.Rows.Add(new object[result.Columns.Count].Concat(right.ItemArray).ToArray());
                result = next;
                joined.Add(alias);
            }
            if (result == null) result = new DataTable("Report");
            // The record number keeps the records of one group in the order of their rows.
            result.Columns.Add("#", typeof(int));
            for (int i = 0; i < result.Rows.Count; i++) result.Rows[i]["#"] = i;
            foreach (var f in doc.Definition.FormulaFields.Cast<ISCRFormulaField>())
                result.Columns.Add("@" + f.Name, NetType(f.Type), Translate(f.Text, doc));
            foreach (var p in doc.Definition.ParameterFields.Cast<ISCRField>().OfType<ISCRParameterField>())
                result.Columns.Add("?" + p.Name, NetType(p.Type), Literal((p.CurrentValues?.Count > 0 ? p.CurrentValues[0] as ISCRParameterFieldDiscreteValue : null)?.Value));
            return result;
        }

        /// <summary>The report's rows: joined, selected by the record selection formula (the request's, else the report's; and the view-time one), grouped and sorted, and selected by the group selection formula.</summary>
        public static DataRow[] Run(ReportClientDocumentClass doc)
        {
            var table = Join(doc);
            var filter = string.IsNullOrEmpty(doc.SelectionFilter) ? doc.Definition.RecordFilter?.FreeEditingText : doc.SelectionFilter;
            if (!string.IsNullOrEmpty(doc.ViewTimeFilter)) filter = string.IsNullOrEmpty(filter) ? doc.ViewTimeFilter : "(" + filter + ") AND (" + doc.ViewTimeFilter + ")";
            var sort = new List<string>();
            foreach (var g in doc.Definition.Groups.Cast<ISCRGroup>())
                sort.Add("[" + Escape(Column(g.ConditionField)) + "] ASC");
            foreach (var s in doc.Definition.Sorts.Cast<ISCRSort>())
                sort.Add("[" + Escape(Column(s.SortField)) + "]" + (s.Direction == CrSortDirectionEnum.crSortDirectionDescendingOrder ? " DESC" : " ASC"));
            sort.Add("[#] ASC");
            return SelectGroups(doc, table.Select(string.IsNullOrEmpty(filter) ? "" : Translate(filter, doc), string.Join(", ", sort)));
        }

        /// <summary>
        /// The rows of the groups for which the group selection formula is true. The groups are those of the
        /// group that its first summary names, or the innermost; each summary (Sum, Count, Average, Maximum,
        /// Minimum of a field, at the group it names or at that one) becomes its value, and the rest is worked
        /// out on the group's first row.
        /// </summary>
        static DataRow[] SelectGroups(ReportClientDocumentClass doc, DataRow[] rows)
        {
            var formula = doc.Definition.GroupFilter?.FreeEditingText;
            if (string.IsNullOrWhiteSpace(formula)) return rows;
            var expr = Translate(formula, doc);
            var cols = doc.Definition.Groups.Cast<ISCRGroup>().Select(g => Column(g.ConditionField)).ToList();
            int Level(string col) => cols.Contains(col) ? cols.IndexOf(col) + 1 : throw new EvaluateException("The report has no group on " + col + ".");
            var summary = new Regex("\\b(Sum|Count|Average|Maximum|Minimum)\\s*\\(\\s*\\[([^\\]]+)\\]\\s*(?:,\\s*\\[([^\\]]+)\\]\\s*)?\\)", RegexOptions.IgnoreCase);
            var named = summary.Matches(expr).Cast<Match>().FirstOrDefault(m => m.Groups[3].Success);
            int level = named == null ? cols.Count : Level(named.Groups[3].Value);
            var kept = new List<DataRow>();
            foreach (var group in rows.GroupBy(r => string.Join("\n", cols.Take(level).Select(c => r[c]))))
            {
                var first = group.First();
                var test = summary.Replace(expr, m => Literal(Summarize(
                    rows.Where(r => cols.Take(m.Groups[3].Success ? Level(m.Groups[3].Value) : level).All(c => Equals(r[c], first[c])))
                        .Select(r => r[first.Table.Columns[m.Groups[2].Value] ?? throw new EvaluateException("The report has no field " + m.Groups[2].Value + ".")]),
                    (CrSummaryOperationEnum)Enum.Parse(typeof(CrSummaryOperationEnum), "crSummaryOperation" + m.Groups[1].Value, true))));
                if (first.Table.Select("[#] = " + first["#"] + " AND (" + test + ")").Length > 0) kept.AddRange(group);
            }
            return kept.ToArray();
        }

        /// <summary>Whether two linked fields hold the same value: numbers of any type by their value.</summary>
        internal static bool Same(object a, object b) => Equals(a, b) || Number(a) && Number(b) && Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);

        static bool Number(object v) => Type.GetTypeCode(v?.GetType()) >= TypeCode.SByte && Type.GetTypeCode(v?.GetType()) <= TypeCode.Decimal;

        static string Escape(string column) => column.Replace("\\", "\\\\").Replace("]", "\\]");

        /// <summary>
        /// A report formula as an ADO.NET expression; parameters become their current values, and
        /// {x} = {?P} is true when x equals one of P's discrete values or lies in one of its ranges.
        /// </summary>
        public static string Translate(string formula, ReportClientDocumentClass doc)
        {
            return Regex.Replace(formula, "\"([^\"]*)\"|(?<x>\\{[^}]+\\})\\s*=\\s*\\{\\?(?<p>[^}]+)\\}|\\{\\?([^}]+)\\}|\\{@([^}]+)\\}|\\{([^}]+)\\}", m =>
            {
                if (m.Groups[1].Success) return "'" + m.Groups[1].Value.Replace("'", "''") + "'";
                if (m.Groups["p"].Success) return AnyValue(doc, Translate(m.Groups["x"].Value, doc), m.Groups["p"].Value);
                if (m.Groups[2].Success) return Literal(ParameterValue(doc, m.Groups[2].Value));
                if (m.Groups[3].Success) return "[@" + Escape(m.Groups[3].Value) + "]";
                return "[" + Escape(m.Groups[4].Value) + "]";
            });
        }

        static object ParameterValue(ReportClientDocumentClass doc, string name)
        {
            var p = doc.Definition.ParameterFields.Cast<ISCRField>().OfType<ISCRParameterField>().FirstOrDefault(f => f.Name == name)
                ?? throw new InvalidOperationException("The report has no parameter " + name + ".");
            var v = p.CurrentValues == null || p.CurrentValues.Count == 0 ? null : p.CurrentValues[0] as ISCRParameterFieldDiscreteValue;
            if (v == null) throw new COMException("The parameter " + name + " has no current value.", (int)CrErrorCodeEnum.crErrMissingParameterValueError);
            return v.Value;
        }

        /// <summary>The operand equal to one of the parameter's discrete values or in one of its ranges (one discrete value: equal to it).</summary>
        static string AnyValue(ReportClientDocumentClass doc, string x, string name)
        {
            var values = doc.Definition.ParameterFields.Cast<ISCRField>().OfType<ISCRParameterField>().FirstOrDefault(f => f.Name == name)?.CurrentValues?.Cast<object>().ToList();
            if (values == null || values.Count < 2 && !(values.FirstOrDefault() is ISCRParameterFieldRangeValue)) return x + " = " + Literal(ParameterValue(doc, name));
            string Bound(CrRangeValueBoundTypeEnum t, string op, object v) =>
                t == CrRangeValueBoundTypeEnum.crRangeValueBoundTypeNoBound ? "true" : x + " " + op + (t == CrRangeValueBoundTypeEnum.crRangeValueBoundTypeInclusive ? "= " : " ") + Literal(v);
            var tests = values.OfType<ISCRParameterFieldRangeValue>().Select(r => "(" + Bound(r.LowerBoundType, ">", r.BeginValue) + " AND " + Bound(r.UpperBoundType, "<", r.EndValue) + ")").ToList();
            var discrete = values.OfType<ISCRParameterFieldDiscreteValue>().Select(v => Literal(v.Value)).ToList();
            if (discrete.Count > 0) tests.Insert(0, x + " IN (" + string.Join(", ", discrete) + ")");
            return "(" + string.Join(" OR ", tests) + ")";
        }

        /// <summary>Whether the report's database asks for a user and password.</summary>
        static bool Secured(ReportClientDocumentClass doc) => doc.Data.ExtendedProperties.Contains("Password");

        /// <summary>Whether every table of the report logs on as the user its database names.</summary>
        public static bool LoggedOn(ReportClientDocumentClass doc) =>
            !Secured(doc) || doc.Db.Tables.Cast<ISCRTable>().All(t => t.ConnectionInfo?.UserName == Convert.ToString(doc.Data.ExtendedProperties["UserID"])
                && t.ConnectionInfo.Password == Convert.ToString(doc.Data.ExtendedProperties["Password"]));

        static void CheckLogOn(ReportClientDocumentClass doc)
        {
            if (!LoggedOn(doc))
                throw new COMException("Logon failed for the database of the report's tables.", (int)CrErrorCodeEnum.crErrDBLogonFailed);
        }

        static string Literal(object v)
        {
            switch (v)
            {
                case null: return "NULL";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "true" : "false";
                case DateTime d: return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        public static Type NetType(CrFieldValueTypeEnum t)
        {
            switch (t)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBooleanField: return typeof(bool);
                case CrFieldValueTypeEnum.crFieldValueTypeStringField: return typeof(string);
                case CrFieldValueTypeEnum.crFieldValueTypeDateField:
                case CrFieldValueTypeEnum.crFieldValueTypeDateTimeField: return typeof(DateTime);
                case CrFieldValueTypeEnum.crFieldValueTypeInt8sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt16sField:
                case CrFieldValueTypeEnum.crFieldValueTypeInt32sField: return typeof(int);
                default: return typeof(decimal);
            }
        }

        /// <summary>The rows of the group that a group path names: at each level, the n-th distinct value.</summary>
        public static DataRow[] RowsOf(ReportClientDocumentClass doc, DataRow[] rows, ISCRGroupPath path)
        {
            var groups = doc.Definition.Groups.Cast<ISCRGroup>().ToList();
            for (int level = 0; path != null && level < path.Count; level++)
            {
                if (level >= groups.Count) throw new ArgumentException("The group path is deeper than the report's groups.");
                var col = Column(groups[level].ConditionField);
                var value = rows.Select(r => r[col]).Distinct().ElementAtOrDefault(path[level]);
                rows = rows.Where(r => Equals(r[col], value)).ToArray();
            }
            return rows;
        }

        /// <summary>The group tree node of a group path, with its record count, summaries and child groups.</summary>
        public static TotallerNode Totaller(ReportClientDocumentClass doc, ISCRGroupPath path)
        {
            var all = Run(doc);
            var rows = RowsOf(doc, all, path);
            int level = path?.Count ?? 0;
            var groups = doc.Definition.Groups.Cast<ISCRGroup>().ToList();
            var node = new TotallerNodeClass { RecordCount = rows.Length };
            for (int i = 0; i < level; i++) node.GroupPath.Add(path[i]);
            node.Name = level == 0 ? "" : ReportExport.Text(rows.Length > 0 ? rows[0][Column(groups[level - 1].ConditionField)] : null);
            foreach (var s in doc.Definition.SummaryFields.Cast<ISCRField>().OfType<ISCRSummaryField>())
            {
                // A summary counts at its own group's level; one without a group, at the report's (the root).
                int at = s.Group == null ? 0 : groups.FindIndex(g => Column(g.ConditionField) == Column(s.Group.ConditionField)) + 1;
                if (at == level)
                    node.SummaryValues.Add(new ParameterFieldDiscreteValueClass { Value = Summarize(rows.Select(r => r[Column(s.SummarizedField)]), s.Operation), Description = s.Name });
            }
            if (level < groups.Count)
            {
                var col = Column(groups[level].ConditionField);
                int n = rows.Select(r => r[col]).Distinct().Count();
                for (int i = 0; i < n; i++)
                {
                    var child = new GroupPathClass();
                    for (int j = 0; j < level; j++) child.Add(path[j]);
                    child.Add(i);
                    node.Children.Add(Totaller(doc, child));
                }
            }
            return node;
        }

        public static object Summarize(IEnumerable<object> values, CrSummaryOperationEnum op)
        {
            var present = values.Where(v => v != null && v != DBNull.Value).ToList();
            switch (op)
            {
                case CrSummaryOperationEnum.crSummaryOperationCount: return present.Count;
                case CrSummaryOperationEnum.crSummaryOperationDistinctCount: return present.Distinct().Count();
                case CrSummaryOperationEnum.crSummaryOperationMaximum: return present.Count == 0 ? null : present.Max();
                case CrSummaryOperationEnum.crSummaryOperationMinimum: return present.Count == 0 ? null : present.Min();
            }
            var d = present.Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).ToList();
            switch (op)
            {
                case CrSummaryOperationEnum.crSummaryOperationSum: return d.Sum();
                case CrSummaryOperationEnum.crSummaryOperationAverage: return d.Count == 0 ? (object)null : d.Average();
                case CrSummaryOperationEnum.crSummaryOperationMedian:
                    if (d.Count == 0) return null;
                    d.Sort();
                    return d.Count % 2 == 1 ? d[d.Count / 2] : (d[d.Count / 2 - 1] + d[d.Count / 2]) / 2;
                case CrSummaryOperationEnum.crSummaryOperationSampleVariance:
                case CrSummaryOperationEnum.crSummaryOperationSampleStandardDeviation:
                case CrSummaryOperationEnum.crSummaryOperationPopVariance:
                case CrSummaryOperationEnum.crSummaryOperationPopStandardDeviation:
                    bool sample = op == CrSummaryOperationEnum.crSummaryOperationSampleVariance || op == CrSummaryOperationEnum.crSummaryOperationSampleStandardDeviation;
                    if (d.Count < (sample ? 2 : 1)) return null;
                    var mean = d.Average();
                    var variance = d.Sum(x => (x - mean) * (x - mean)) / (d.Count - (sample ? 1 : 0));
                    bool deviation = op == CrSummaryOperationEnum.crSummaryOperationSampleStandardDeviation || op == CrSummaryOperationEnum.crSummaryOperationPopStandardDeviation;
                    return deviation ? (decimal)Math.Sqrt((double)variance) : variance;
            }
            throw new NotSupportedException("The stand-in report engine does not work out " + op + ".");
        }
    }
}
