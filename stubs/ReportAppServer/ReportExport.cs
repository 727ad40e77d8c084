// Stand-in for the native report engine's export: the formats it can honestly produce from a report's
// rows, each a real file of that format: the report itself (the stand-in's XML report format),
// comma- or tab-separated values, plain text, XML, HTML, RTF and PDF (text pages). The other formats
// (Word, Excel) throw NotSupportedException. Text, PDF, RTF, HTML and XML hold the in-place subreports
// as the pages show them: under each row of the section that holds them (report header: the first row,
// report footer: the last), over the subreport's rows that its links keep for that row; text, PDF and
// RTF under a group's header line too. Separated values hold the main report's rows alone.
// Text breaks into pages of the options' lines per page (if set), a form feed between them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.StandIn
{
    public static class ReportExport
    {
        public static readonly CrReportExportFormatEnum[] Formats = {
            CrReportExportFormatEnum.crReportExportFormatRaltaNixReport, CrReportExportFormatEnum.crReportExportFormatRTF,
            CrReportExportFormatEnum.crReportExportFormatHTML, CrReportExportFormatEnum.crReportExportFormatPDF,
            CrReportExportFormatEnum.crReportExportFormatEditableRTF, CrReportExportFormatEnum.crReportExportFormatText,
            CrReportExportFormatEnum.crReportExportFormatCharacterSeparatedValues, CrReportExportFormatEnum.crReportExportFormatTabSeparatedText,
            CrReportExportFormatEnum.crReportExportFormatXML };

        /// <summary>The option's text, or the fallback where it is unset (empty, or "DEFAULT_NULL" as new options start).</summary>
        static string Given(string option, string fallback) => string.IsNullOrEmpty(option) || option == "DEFAULT_NULL" ? fallback : option;

        public static byte[] Export(ReportClientDocumentClass doc, CrReportExportFormatEnum format, object options)
        {
            switch (format)
            {
                case CrReportExportFormatEnum.crReportExportFormatRaltaNixReport:
                    var x = new XmlDocument();
                    x.AppendChild(x.CreateElement("ReportClientDocument"));
                    doc.Save(x.DocumentElement, 0, null);
                    return Encoding.UTF8.GetBytes(x.OuterXml);
                case CrReportExportFormatEnum.crReportExportFormatCharacterSeparatedValues:
                    var csv = options as ISCRCharacterSeparatedValuesExportFormatOptions;
                    return Separated(doc, Given(csv?.Separator, ","), Given(csv?.Delimiter, "\""));
                case CrReportExportFormatEnum.crReportExportFormatTabSeparatedText: return Separated(doc, "\t", "\"");
                case CrReportExportFormatEnum.crReportExportFormatText:
                    var perPage = (options as ISCRTextExportFormatOptions)?.LinesPerPage ?? 0;
                    return Encoding.UTF8.GetBytes(string.Join("\r\n", Lines(doc).Select((l, i) => perPage > 0 && i > 0 && i % perPage == 0 ? "\f" + l : l)) + "\r\n");
                case CrReportExportFormatEnum.crReportExportFormatXML: return Xml(doc);
                case CrReportExportFormatEnum.crReportExportFormatHTML: return Html(doc);
                case CrReportExportFormatEnum.crReportExportFormatRTF:
                case CrReportExportFormatEnum.crReportExportFormatEditableRTF: return Rtf(Lines(doc, PageRows(doc, options)));
                case CrReportExportFormatEnum.crReportExportFormatPDF: return Pdf(Lines(doc, PageRows(doc, options)));
            }
            throw new NotSupportedException("The stand-in report engine does not export to " + format + ".");
        }

        static List<ISCRField> Fields(ReportClientDocumentClass doc) => doc.Definition.ResultFields.Cast<ISCRField>().ToList();

        static string Heading(ISCRField f) => string.IsNullOrEmpty(f.HeadingText) ? f.Name : f.HeadingText;

        internal static string Text(object v) => v == null || v is DBNull ? "" : v is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);

        static byte[] Separated(ReportClientDocumentClass doc, string separator, string quote)
        {
            var fields = Fields(doc);
            var sb = new StringBuilder();
            Func<string, string> q = s => s.Contains(separator) || s.Contains(quote) || s.Contains("\n") ? quote + s.Replace(quote, quote + quote) + quote : s;
            sb.Append(string.Join(separator, fields.Select(f => q(Heading(f))))).Append("\r\n");
            foreach (var r in ReportEngine.Run(doc))
                sb.Append(string.Join(separator, fields.Select(f => q(Text(r[ReportEngine.Column(f)]))))).Append("\r\n");
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        static string Title(ReportClientDocumentClass doc) =>
            doc.Summary.Title ?? (doc as SubreportClientDocumentClass)?.Name ?? (doc.FilePath == null ? "Report" : Path.GetFileNameWithoutExtension(doc.FilePath));

        /// <summary>
        /// The in-place subreports of the report's sections of a kind (group headers: the level's), each with the
        /// rows its links keep for the row (all of its rows without one), as ReportPages lays them out.
        /// </summary>
        static IEnumerable<KeyValuePair<SubreportClientDocumentClass, DataRow[]>> Subreports(ReportClientDocumentClass doc, CrAreaSectionKindEnum kind, DataRow row, int level = 0)
        {
            var areas = doc.Layout.Areas.Cast<ISCRArea>().Where(a => a.Kind == kind).Skip(level).Take(kind == CrAreaSectionKindEnum.crAreaSectionKindGroupHeader ? 1 : int.MaxValue);
            foreach (var o in areas.SelectMany(a => a.Sections.Cast<ISCRSection>()).Where(s => !s.Format.EnableSuppress)
                .SelectMany(s => s.ReportObjects.Cast<ISCRReportObject>()).OfType<ISCRSubreportObject>().Where(o => !o.EnableOnDemand && !o.Format.EnableSuppress))
            {
                var sub = doc.Subreports.First(d => d.Name == o.SubreportName);
                yield return new KeyValuePair<SubreportClientDocumentClass, DataRow[]>(sub, row == null ? ReportEngine.Run(sub) : sub.Linked(ReportEngine.Run(sub), row));
            }
        }

        /// <summary>The record count and the report's grand totals.</summary>
        static List<string> Totals(ReportClientDocumentClass doc, DataRow[] rows)
        {
            var lines = new List<string> { "Records: " + rows.Length };
            lines.AddRange(Summaries(doc, rows, null));
            return lines;
        }

        /// <summary>The summaries of the group on a column (null: the report's grand totals) over its rows.</summary>
        static IEnumerable<string> Summaries(ReportClientDocumentClass doc, DataRow[] rows, string group) =>
            doc.Definition.SummaryFields.Cast<ISCRField>().OfType<ISCRSummaryField>().Where(s => (s.Group == null ? null : ReportEngine.Column(s.Group.ConditionField)) == group)
                .Select(s => s.Name + ": " + Text(ReportEngine.Summarize(rows.Select(r => r[ReportEngine.Column(s.SummarizedField)]), s.Operation)));

        /// <summary>
        /// Walks the rows as the pages group them: header(level, row) where a group starts, detail(row) for each
        /// record, footer(level, rows of the group) where a group ends.
        /// </summary>
        static void Walk(ReportClientDocumentClass doc, DataRow[] rows, Action<int, DataRow> header, Action<DataRow> detail, Action<int, DataRow[]> footer)
        {
            var groups = doc.Definition.Groups.Cast<ISCRGroup>().Select(g => ReportEngine.Column(g.ConditionField)).ToList();
            var start = new int[groups.Count];
            for (int i = 0; i <= rows.Length; i++)
            {
                int changed = i == 0 || i == rows.Length ? 0 : Enumerable.Range(0, groups.Count).Where(l => !Equals(rows[i - 1][groups[l]], rows[i][groups[l]])).DefaultIfEmpty(groups.Count).First();
                if (i > 0)
                    for (int l = groups.Count - 1; l >= changed; l--) footer(l, rows.Skip(start[l]).Take(i - start[l]).ToArray());
                if (i == rows.Length) break;
                for (int l = changed; l < groups.Count; l++) { start[l] = i; header(l, rows[i]); }
                detail(rows[i]);
            }
        }

        static string GroupColumn(ReportClientDocumentClass doc, int level) => ReportEngine.Column(((ISCRGroup)doc.Definition.Groups[level]).ConditionField);

        /// <summary>The report as text lines: title, headings, group headers, records and totals, with the in-place subreports indented.</summary>
        public static List<string> Lines(ReportClientDocumentClass doc) => Lines(doc, ReportEngine.Run(doc));

        static List<string> Lines(ReportClientDocumentClass doc, DataRow[] rows)
        {
            var fields = Fields(doc);
            var widths = fields.Select(f => Math.Max(Heading(f).Length, rows.Select(r => Text(r[ReportEngine.Column(f)]).Length).DefaultIfEmpty(0).Max())).ToList();
            Func<IEnumerable<string>, string> line = cells => string.Join("  ", cells.Select((c, i) => c.PadRight(widths[i]))).TrimEnd();
            var lines = new List<string> { Title(doc) };
            void AddSubreports(CrAreaSectionKindEnum kind, DataRow row, int level = 0)
            {
                foreach (var sub in Subreports(doc, kind, row, level)) lines.AddRange(Lines(sub.Key, sub.Value).Select(l => ("    " + l).TrimEnd()));
            }
            AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindReportHeader, rows.FirstOrDefault());
            lines.Add("");
            lines.Add(line(fields.Select(Heading)));
            Walk(doc, rows, (j, r) =>
            {
                lines.Add(new string(' ', 2 * j) + Text(r[GroupColumn(doc, j)]));
                AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindGroupHeader, r, j);
            }, r =>
            {
                lines.Add(line(fields.Select(f => Text(r[ReportEngine.Column(f)]))));
                AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindDetail, r);
            }, (j, group) => lines.AddRange(Summaries(doc, group, GroupColumn(doc, j)).Select(l => new string(' ', 2 * j) + l)));
            lines.Add("");
            lines.AddRange(Totals(doc, rows));
            AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindReportFooter, rows.LastOrDefault());
            return lines;
        }

        static byte[] Xml(ReportClientDocumentClass doc)
        {
            var x = new XmlDocument();
            var root = x.CreateElement("Report");
            x.AppendChild(root);
            XmlRecords(root, doc, ReportEngine.Run(doc));
            using (var ms = new MemoryStream())
            {
                x.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>A Record of Fields per row, in it a Subreport of its own records per in-place subreport of the details.</summary>
        static void XmlRecords(XmlElement parent, ReportClientDocumentClass doc, DataRow[] rows)
        {
            var x = parent.OwnerDocument;
            void AddSubreports(XmlElement to, CrAreaSectionKindEnum kind, DataRow row)
            {
                foreach (var sub in Subreports(doc, kind, row))
                {
                    var e = x.CreateElement("Subreport");
                    e.SetAttribute("name", sub.Key.Name);
                    XmlRecords(e, sub.Key, sub.Value);
                    to.AppendChild(e);
                }
            }
            AddSubreports(parent, CrAreaSectionKindEnum.crAreaSectionKindReportHeader, rows.FirstOrDefault());
            var fields = Fields(doc);
            foreach (var r in rows)
            {
                var rec = x.CreateElement("Record");
                foreach (var f in fields)
                {
                    var e = x.CreateElement("Field");
                    e.SetAttribute("name", f.Name);
                    e.InnerText = Text(r[ReportEngine.Column(f)]);
                    rec.AppendChild(e);
                }
                AddSubreports(rec, CrAreaSectionKindEnum.crAreaSectionKindDetail, r);
                parent.AppendChild(rec);
            }
            AddSubreports(parent, CrAreaSectionKindEnum.crAreaSectionKindReportFooter, rows.LastOrDefault());
        }

        static byte[] Html(ReportClientDocumentClass doc)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>");
            sb.Append(WebUtility.HtmlEncode(Title(doc))).Append("</title></head><body>\n");
            HtmlBody(sb, doc, ReportEngine.Run(doc), 1);
            sb.Append("</body></html>\n");
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        /// <summary>The title, a table of the rows and the totals; an in-place subreport of the details in a row of its own under its row.</summary>
        static void HtmlBody(StringBuilder sb, ReportClientDocumentClass doc, DataRow[] rows, int level)
        {
            var fields = Fields(doc);
            void AddSubreports(CrAreaSectionKindEnum kind, DataRow row)
            {
                foreach (var sub in Subreports(doc, kind, row)) HtmlBody(sb, sub.Key, sub.Value, level + 1);
            }
            sb.Append("<h").Append(level).Append('>').Append(WebUtility.HtmlEncode(Title(doc))).Append("</h").Append(level).Append(">\n");
            AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindReportHeader, rows.FirstOrDefault());
            sb.Append("<table>\n<tr>");
            foreach (var f in fields) sb.Append("<th>").Append(WebUtility.HtmlEncode(Heading(f))).Append("</th>");
            sb.Append("</tr>\n");
            void GroupRow(string text) => sb.Append("<tr><td colspan=\"").Append(fields.Count).Append("\">").Append(WebUtility.HtmlEncode(text)).Append("</td></tr>\n");
            Walk(doc, rows, (j, r) => GroupRow(Text(r[GroupColumn(doc, j)])), r =>
            {
                sb.Append("<tr>");
                foreach (var f in fields) sb.Append("<td>").Append(WebUtility.HtmlEncode(Text(r[ReportEngine.Column(f)]))).Append("</td>");
                sb.Append("</tr>\n");
                var subreports = Subreports(doc, CrAreaSectionKindEnum.crAreaSectionKindDetail, r).ToList();
                if (subreports.Count == 0) return;
                sb.Append("<tr><td colspan=\"").Append(fields.Count).Append("\">\n");
                foreach (var sub in subreports) HtmlBody(sb, sub.Key, sub.Value, level + 1);
                sb.Append("</td></tr>\n");
            }, (j, group) => { foreach (var l in Summaries(doc, group, GroupColumn(doc, j))) GroupRow(l); });
            sb.Append("</table>\n");
            foreach (var l in Totals(doc, rows)) sb.Append("<p>").Append(WebUtility.HtmlEncode(l)).Append("</p>\n");
            AddSubreports(CrAreaSectionKindEnum.crAreaSectionKindReportFooter, rows.LastOrDefault());
        }

        /// <summary>The records that the pages of the options' page range show; all records without a range.</summary>
        static DataRow[] PageRows(ReportClientDocumentClass doc, object options)
        {
            var range = options as ISCRExportFormatOptions;
            var rows = ReportEngine.Run(doc);
            if (range == null || range.StartPageNumber <= 0 || range.EndPageNumber < range.StartPageNumber) return rows;
            var shown = new HashSet<object>(new ReportPages(doc, null).Pages.Skip(range.StartPageNumber - 1).Take(range.EndPageNumber - range.StartPageNumber + 1)
                .SelectMany(p => p).Where(b => b.Section.Kind == CrAreaSectionKindEnum.crAreaSectionKindDetail).Select(b => b.Row["#"]));
            return rows.Where(r => shown.Contains(r["#"])).ToArray();
        }

        static byte[] Rtf(List<string> lines)
        {
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fmodern Courier New;}}\\f0\\fs18\n");
            foreach (var l in lines)
            {
                foreach (var c in l)
                {
                    if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                    else if (c > 127) sb.Append("\\u").Append((int)c).Append('?');
                    else sb.Append(c);
                }
                sb.Append("\\par\n");
            }
            sb.Append('}');
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        /// <summary>A PDF of text pages, 60 lines a page in 9 point Courier.</summary>
        public static byte[] Pdf(List<string> lines)
        {
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += 60) pages.Add(lines.Skip(i).Take(60).ToList());
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>" };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 9 Tf 36 806 Td 12 TL\n");
                foreach (var l in page)
                    content.Append('(').Append(string.Concat(l.Select(c => c == '(' || c == ')' || c == '\\' ? "\\" + c : c > 126 ? "?" : c.ToString()))).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pages.Count + " >>";
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(sb.Length);
                sb.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
