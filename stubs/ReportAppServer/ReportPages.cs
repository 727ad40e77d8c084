// Stand-in for the native report engine's page formatting: lays the report definition's sections out
// over the rows the engine works out (report header, group headers, details, group footers, report
// footer; page header and footer on every page), and writes each page as the EPF record stream that
// 041's PageObjectFactory reads (each record's fields in the order of its loader):
//   3 report; 76 the group of each group section; per report object (field, text, line, box, subreport
//   and picture objects; other kinds are not drawn) 13 its font, 14 its format, 15 its border, then
//   26/27/43/44/42/39 the object, all indexed by the object's place in the report (fonts, formats and
//   borders after those of the reports before it in the stream); 9 page; per section 46, its 48 field,
//   49 (30 32 35 per line) 50 text, 66 in-place and 80 on-demand subreport instances, 62 pictures, 47; 67/68 line
//   and box instances; then per in-place subreport instance, in the order of their 66 records, the
//   same block for the subreport's rows that the link keeps (5 instead of 3, its page the size of the
//   subreport object); the main report's images, 70, a 77 PNG per picture object (the image file its
//   PictureFile names, beside the report), 71; 0.
// The n-th group header area belongs to the n-th group, the footer areas to the groups in reverse order.
// A field object's DataSource is a field's formula form ({Table.Field}, {@Formula}, a summary's) or
// GroupName ({Table.Field}); a summary covers the rows of the section's group (all rows elsewhere).
// A colour of 0, the model's unset value, draws no background.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.StandIn
{
    public class ReportPages
    {
        /// <summary>A section placed on a page, with the row its fields show and the rows its summaries cover.</summary>
        public class Band
        {
            public ISCRSection Section;
            public int Y;
            public DataRow Row;
            public DataRow[] Rows;
            public int[] Path;
            public bool IsGroup;
            public string GroupName, GroupNamePath;
        }

        readonly ReportClientDocumentClass doc;
        readonly List<ISCRReportObject> objects;
        public readonly List<List<Band>> Pages = new List<List<Band>>();
        public readonly int Width, Height;
        readonly PageMargins margins;

        /// <summary>
        /// The pages of the report, or of the group that view names (a drill-down), in its current state;
        /// for a subreport with a row of the main report, of the subreport's rows that its links keep.
        /// </summary>
        public ReportPages(ReportClientDocumentClass doc, ISCRGroupPath view, DataRow main = null)
        {
            this.doc = doc;
            var areas = doc.Layout.Areas.Cast<ISCRArea>().ToList();
            objects = areas.SelectMany(a => a.Sections.Cast<ISCRSection>()).SelectMany(s => s.ReportObjects.Cast<ISCRReportObject>())
                .Where(o => o is ISCRFieldObject || o is ISCRTextObject || o is ISCRLineObject || o is ISCRBoxObject || o is ISCRSubreportObject || o is ISCRPictureObject).ToList();
            bool a4 = doc.Print.PaperSize == CrPaperSizeEnum.crPaperSizeA4;
            Width = a4 ? 11906 : 12240;
            Height = a4 ? 16838 : 15840;
            if (doc.Print.PaperOrientation == CrPaperOrientationEnum.crPaperOrientationLandscape) { var t = Width; Width = Height; Height = t; }
            margins = doc.Print.PageMargins;

            var sections = new Dictionary<CrAreaSectionKindEnum, List<ISCRArea>>();
            foreach (var a in areas)
            {
                if (!sections.ContainsKey(a.Kind)) sections[a.Kind] = new List<ISCRArea>();
                sections[a.Kind].Add(a);
            }
            List<ISCRArea> Areas(CrAreaSectionKindEnum k) => sections.TryGetValue(k, out var l) ? l : new List<ISCRArea>();
            var headers = Areas(CrAreaSectionKindEnum.crAreaSectionKindGroupHeader);
            var footers = Enumerable.Reverse(Areas(CrAreaSectionKindEnum.crAreaSectionKindGroupFooter)).ToList();

            var rows = ReportEngine.RowsOf(doc, main != null ? ((SubreportClientDocumentClass)doc).Linked(ReportEngine.Run(doc), main) : ReportEngine.Run(doc), view);
            var groups = doc.Definition.Groups.Cast<ISCRGroup>().Select(g => ReportEngine.Column(g.ConditionField)).ToList();
            int top = view?.Count ?? 0, n = groups.Count, first = System.Math.Max(top - 1, 0); // a drill-down view shows its group's header and footer, not the report's
            var path = new int[n];
            for (int i = 0; i < top; i++) path[i] = view[i];
            var start = new int[n];
            var body = new List<Band>();
            void Add(IEnumerable<ISCRArea> from, DataRow row, DataRow[] covered, int level = -1)
            {
                foreach (var s in from.SelectMany(a => a.Sections.Cast<ISCRSection>()).Where(s => !s.Format.EnableSuppress))
                {
                    var b = new Band { Section = s, Row = row, Rows = covered, Path = path.Take(level < 0 ? n : level + 1).ToArray(), IsGroup = level >= 0 };
                    if (b.IsGroup)
                    {
                        b.GroupName = ReportExport.Text(row[groups[level]]);
                        b.GroupNamePath = string.Concat(Enumerable.Range(0, level + 1).Select(l => "/[" + ReportExport.Text(row[groups[l]]) + "]"));
                    }
                    body.Add(b);
                }
            }
            void CloseGroups(int to, int end)
            {
                for (int l = n - 1; l >= to; l--)
                    if (l < footers.Count) Add(new[] { footers[l] }, rows[end - 1], rows.Skip(start[l]).Take(end - start[l]).ToArray(), l);
            }

            if (top == 0) Add(Areas(CrAreaSectionKindEnum.crAreaSectionKindReportHeader), rows.FirstOrDefault(), rows);
            for (int i = 0; i < rows.Length; i++)
            {
                int changed = i == 0 ? first : Enumerable.Range(top, n - top).Where(l => !Equals(rows[i - 1][groups[l]], rows[i][groups[l]])).DefaultIfEmpty(n).First();
                if (i > 0) CloseGroups(changed, i);
                for (int l = changed; l < n; l++)
                {
                    if (l >= top) path[l] = i > 0 && l == changed ? path[l] + 1 : 0;
                    start[l] = i;
                    if (l < headers.Count) Add(new[] { headers[l] }, rows[i], rows.Skip(i).TakeWhile(r => Enumerable.Range(0, l + 1).All(k => Equals(r[groups[k]], rows[i][groups[k]]))).ToArray(), l);
                }
                Add(Areas(CrAreaSectionKindEnum.crAreaSectionKindDetail), rows[i], rows);
            }
            if (rows.Length > 0) CloseGroups(first, rows.Length);
            if (top == 0) Add(Areas(CrAreaSectionKindEnum.crAreaSectionKindReportFooter), rows.LastOrDefault(), rows);

            // Body sections fill the room between the page header and footer; a section that no longer fits starts a new page.
            var pageHeader = Areas(CrAreaSectionKindEnum.crAreaSectionKindPageHeader).SelectMany(a => a.Sections.Cast<ISCRSection>()).Where(s => !s.Format.EnableSuppress).ToList();
            var pageFooter = Areas(CrAreaSectionKindEnum.crAreaSectionKindPageFooter).SelectMany(a => a.Sections.Cast<ISCRSection>()).Where(s => !s.Format.EnableSuppress).ToList();
            int footerTop = Height - margins.Top - margins.Bottom - pageFooter.Sum(s => s.Height), y = 0;
            List<Band> page = null;
            void NewPage()
            {
                page = new List<Band>();
                Pages.Add(page);
                y = 0;
                foreach (var s in pageHeader) { page.Add(new Band { Section = s, Y = y, Rows = rows }); y += s.Height; }
            }
            NewPage();
            bool hasBody = false, breakAfter = false;
            foreach (var b in body)
            {
                if (hasBody && (breakAfter || b.Section.Format.EnableNewPageBefore || y + b.Section.Height > footerTop)) { NewPage(); hasBody = false; }
                b.Y = y;
                y += b.Section.Height;
                page.Add(b);
                hasBody = true;
                breakAfter = b.Section.Format.EnableNewPageAfter;
            }
            // The report header opens the first page, above the page header, as the definition's areas come.
            var opening = Pages[0].Skip(pageHeader.Count).TakeWhile(b => b.Section.Kind == CrAreaSectionKindEnum.crAreaSectionKindReportHeader).ToList();
            Pages[0].RemoveRange(pageHeader.Count, opening.Count);
            Pages[0].InsertRange(0, opening);
            y = 0;
            foreach (var b in Pages[0].Take(opening.Count + pageHeader.Count)) { b.Y = y; y += b.Section.Height; }
            foreach (var p in Pages)
            {
                y = footerTop;
                foreach (var s in pageFooter) { p.Add(new Band { Section = s, Y = y, Rows = rows }); y += s.Height; }
            }
        }

        /// <summary>The first page that shows the group a path names (with its subgroups and records); 0 if none does.</summary>
        public int FindGroup(ISCRGroupPath group)
        {
            int[] target = group == null ? new int[0] : Enumerable.Range(0, group.Count).Select(i => group[i]).ToArray();
            int at = Pages.FindIndex(p => p.Any(b => b.Path != null && b.Path.Length >= target.Length && b.Path.Take(target.Length).SequenceEqual(target)));
            return at + 1;
        }

        ISCRField FieldOf(ISCRFieldObject o, out bool groupName)
        {
            var m = Regex.Match(o.DataSource ?? "", @"^GroupName \((.*)\)$");
            groupName = m.Success;
            return new DataDefHandler(doc).FindFieldByFormulaForm(m.Success ? m.Groups[1].Value : o.DataSource);
        }

        string Value(ISCRFieldObject o, Band b)
        {
            var f = FieldOf(o, out _) ?? throw new System.InvalidOperationException("The report has no field " + o.DataSource + ".");
            if (f is ISCRSummaryField s) return ReportExport.Text(ReportEngine.Summarize(b.Rows.Select(r => r[ReportEngine.Column(s.SummarizedField)]), s.Operation));
            return b.Row == null ? "" : ReportExport.Text(b.Row[ReportEngine.Column(f)]);
        }

        static readonly Dictionary<CrAreaSectionKindEnum, byte> SectionKinds = new Dictionary<CrAreaSectionKindEnum, byte> {
            { CrAreaSectionKindEnum.crAreaSectionKindGroupHeader, 0x01 }, { CrAreaSectionKindEnum.crAreaSectionKindGroupFooter, 0x02 },
            { CrAreaSectionKindEnum.crAreaSectionKindReportHeader, 0x04 }, { CrAreaSectionKindEnum.crAreaSectionKindReportFooter, 0x08 },
            { CrAreaSectionKindEnum.crAreaSectionKindPageHeader, 0x10 }, { CrAreaSectionKindEnum.crAreaSectionKindPageFooter, 0x20 },
            { CrAreaSectionKindEnum.crAreaSectionKindDetail, 0x40 } };

        static readonly Dictionary<CrFieldKindEnum, byte> DefinitionTypes = new Dictionary<CrFieldKindEnum, byte> {
            { CrFieldKindEnum.crFieldKindDatabase, 1 }, { CrFieldKindEnum.crFieldKindFormula, 5 }, { CrFieldKindEnum.crFieldKindSummary, 6 },
            { CrFieldKindEnum.crFieldKindSpecial, 7 }, { CrFieldKindEnum.crFieldKindParameter, 9 } };

        static uint Back(uint colour) => colour == 0 ? 0xFFFFFFFF : colour;

        /// <summary>The band of page n (from 1) whose subreport object of the name lies at the point (twips in the page).</summary>
        public Band SubreportBand(int n, string name, int x, int y)
        {
            var found = Pages[n - 1].Where(b => b.Section.ReportObjects.Cast<ISCRReportObject>().OfType<ISCRSubreportObject>().Any(o => o.SubreportName == name
                && x >= o.Left && x <= o.Left + o.Width && y >= b.Y + o.Top && y <= b.Y + o.Top + o.Height)).FirstOrDefault();
            return found ?? throw new System.ArgumentException("Page " + n + " has no subreport " + name + " there.");
        }

        /// <summary>Page n (from 1) as an EPF stream; a number past either end gives the first or last page.</summary>
        public byte[] Page(int n)
        {
            n = System.Math.Max(1, System.Math.Min(n, Pages.Count));
            var w = new TslvWriter();
            var subreports = new List<(ReportPages, ISCRReportObject)>();
            int fonts = 0;
            Write(w, 3, n, null, subreports, ref fonts);
            for (int k = 0; k < subreports.Count; k++)
                subreports[k].Item1.Write(w, 5, 1, subreports[k].Item2, subreports, ref fonts);
            // The main report's images (70, a 77 PNG record per picture object, 71).
            var pictures = objects.OfType<ISCRPictureObject>().ToList();
            if (pictures.Count == 0) return w.Finish();
            w.StartRecord(70); w.EndRecord();
            for (int k = 0; k < pictures.Count; k++)
            {
                w.StartRecord(77); w.Write8_16(k);
                foreach (var b in Png(pictures[k])) w.WriteByte(b);
                w.EndRecord();
            }
            w.StartRecord(71); w.EndRecord();
            return w.Finish();
        }

        /// <summary>The image file that a picture object names (beside the report), as PNG.</summary>
        byte[] Png(ISCRPictureObject o)
        {
            var file = (o as PictureObjectClass)?.PictureFile ?? throw new System.InvalidOperationException("The picture " + o.Name + " names no image file.");
            if (doc.FilePath != null) file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(doc.FilePath), file);
            using (var image = System.Drawing.Image.FromFile(file))
            using (var png = new System.IO.MemoryStream())
            {
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>
        /// Report parts as one EPF page: the bands that show the objects named, each within the group path of
        /// its data context ("0-1"; empty for the whole report), from the first-th on (from 0), count of them
        /// (all when 0), with those objects alone; empty when none is left.
        /// </summary>
        public byte[] Parts(IList<(string Name, string DataContext)> parts, int first, int count)
        {
            bool Shows(Band b, (string Name, string DataContext) part)
            {
                if (!b.Section.ReportObjects.Cast<ISCRReportObject>().Any(o => o.Name == part.Name)) return false;
                if (string.IsNullOrEmpty(part.DataContext)) return true;
                var context = part.DataContext.Split('-').Select(int.Parse).ToArray();
                return b.Path != null && b.Path.Length >= context.Length && b.Path.Take(context.Length).SequenceEqual(context) && (b.IsGroup || b.Section.Kind == CrAreaSectionKindEnum.crAreaSectionKindDetail);
            }
            var bands = Pages.SelectMany(p => p).Where(b => parts.Any(part => Shows(b, part))).Skip(first).Take(count > 0 ? count : int.MaxValue).ToList();
            if (bands.Count == 0) return new byte[0];
            objects.RemoveAll(o => !parts.Any(part => part.Name == o.Name));
            int y = 0;
            foreach (var b in bands) { b.Y = y; y += b.Section.Height; }
            Pages.Clear();
            Pages.Add(bands);
            return Page(1);
        }

        /// <summary>The records of page n of this report; frame is the subreport object that shows it in place.</summary>
        void Write(TslvWriter w, short report, int n, ISCRReportObject frame, List<(ReportPages, ISCRReportObject)> subreports, ref int fonts)
        {
            var bands = Pages[n - 1];
            int at = fonts;
            fonts += objects.Count;
            w.StartRecord(report); w.Write8_16(0); w.Write8_16(0); w.EndRecord();
            var groupBands = bands.Where(b => b.IsGroup).ToList();
            foreach (var b in groupBands)
            {
                w.StartRecord(76);
                w.Write8_16(b.Path.Length);
                foreach (var i in b.Path) w.Write16_32(i);
                w.WriteString(b.GroupName);
                w.WriteString(b.GroupNamePath);
                w.EndRecord();
            }
            foreach (var o in objects)
            {
                var fc = (o as ISCRTextObject)?.FontColor ?? (o as ISCRFieldObject)?.FontColor;
                var font = fc?.Font;
                w.StartRecord(13);
                w.WriteUInt32(0); w.WriteString(font?.Name ?? "Arial"); w.WriteString(""); w.WriteByte((byte)(font?.Charset ?? 0)); w.WriteByte(0); w.WriteUInt32(0);
                w.WriteInt32((int)((font == null || font.Size == 0 ? 10 : font.Size) * 20)); w.WriteInt32(0);
                w.WriteUInt32((uint)((font?.Italic == true ? 2 : 0) | (font?.Underline == true ? 4 : 0) | (font?.Strikethrough == true ? 8 : 0)));
                w.WriteUInt32((uint)(font?.Weight > 0 ? font.Weight : font?.Bold == true ? 700 : 400));
                w.WriteUInt32(fc?.Color ?? 0);
                w.EndRecord();
            }
            foreach (var o in objects)
            {
                w.StartRecord(14);
                w.WriteByte((byte)((o.Format.EnableSuppress ? 0 : 0x01) | (o.Format.EnableCanGrow ? 0x04 : 0)));
                w.WriteByte((byte)o.Format.HorizontalAlignment);
                w.EndRecord();
            }
            foreach (var o in objects)
            {
                var border = o.Border;
                w.StartRecord(15);
                foreach (var style in new[] { border.LeftLineStyle, border.RightLineStyle, border.TopLineStyle, border.BottomLineStyle }) w.WriteByte((byte)style);
                w.WriteByte((byte)(border.HasDropShadow ? 0x04 : 0));
                w.WriteUInt32(border.BorderColor);
                w.WriteUInt32(Back(o is ISCRBoxObject box ? box.FillColor : border.BackgroundColor));
                w.WriteInt32(20); w.WriteByte(0); w.WriteByte((byte)(o is ISCRBoxObject ? 1 : 0));
                for (int i = 0; i < 5; i++) w.WriteInt32(0);
                w.EndRecord();
            }
            foreach (var o in objects)
            {
                w.StartRecord((short)(o is ISCRFieldObject ? 26 : o is ISCRTextObject ? 27 : o is ISCRLineObject ? 43 : o is ISCRBoxObject ? 44 : o is ISCRPictureObject ? 39 : 42));
                w.WriteTwipPoint(o.Left, o.Top); w.WriteTwipPoint(o.Width, o.Height);
                for (int i = 0; i < 4; i++) w.WriteInt32(0);
                if (o is ISCRFieldObject fo)
                {
                    var f = FieldOf(fo, out bool groupName);
                    w.WriteString(fo.DataSource);
                    w.WriteByte((byte)((int)fo.FieldValueType <= 15 ? (int)fo.FieldValueType : 255));
                    w.WriteByte(groupName ? (byte)8 : f != null && DefinitionTypes.TryGetValue(f.Kind, out var t) ? t : (byte)0);
                }
                if (o is ISCRLineObject) w.WriteByte((byte)(o.Height == 0 ? 1 : 0));
                if (o is ISCRBoxObject) w.WriteByte(1);
                if (o is ISCRSubreportObject so) w.WriteString(so.SubreportName);
                if (o is ISCRFieldObject || o is ISCRTextObject || o is ISCRSubreportObject || o is ISCRPictureObject) w.WriteString("");
                w.WriteString(o.Name);
                w.EndRecord();
            }
            w.StartRecord(9);
            if (frame != null) { w.WriteTwipPoint(frame.Width, frame.Height); for (int i = 0; i < 4; i++) w.WriteInt32(0); }
            else
            {
                w.WriteTwipPoint(Width, Height);
                w.WriteInt32(margins.Left); w.WriteInt32(margins.Top); w.WriteInt32(margins.Right); w.WriteInt32(margins.Bottom);
            }
            w.Write16_32(n); w.Write16_32(Pages.Count); w.WriteByte((byte)(n == Pages.Count ? 0x03 : 0x02)); w.Write8_16(0);
            w.EndRecord();
            var drawings = new List<(Band, ISCRReportObject)>();
            foreach (var b in bands)
            {
                w.StartRecord(46);
                w.WriteTwipPoint(0, b.Y); w.WriteTwipPoint(Width - margins.Left - margins.Right, b.Section.Height);
                w.WriteUInt32(Back(b.Section.Format.BackgroundColor));
                w.WriteByte(SectionKinds.TryGetValue(b.Section.Kind, out var kind) ? kind : (byte)0);
                if (b.IsGroup) w.Write8_16(groupBands.IndexOf(b));
                w.EndRecord();
                foreach (var o in b.Section.ReportObjects.Cast<ISCRReportObject>())
                {
                    int i = objects.IndexOf(o);
                    if (i < 0) continue;
                    if (o is ISCRLineObject || o is ISCRBoxObject) { drawings.Add((b, o)); continue; }
                    w.StartRecord((short)(o is ISCRFieldObject ? 48 : o is ISCRTextObject ? 49 : o is ISCRPictureObject ? 62 : ((ISCRSubreportObject)o).EnableOnDemand ? 80 : 66));
                    w.WriteByte((byte)(o.Format.EnableSuppress ? 0 : 0x08));
                    w.Write8_16(at + i); w.Write8_16(at + i); w.Write8_16(i);
                    if (o is ISCRPictureObject)
                    {
                        // its image: the index of the picture among the report's picture objects
                        w.Write8_16(objects.OfType<ISCRPictureObject>().ToList().IndexOf((ISCRPictureObject)o));
                        w.EndRecord();
                        continue;
                    }
                    if (o is ISCRSubreportObject sub)
                    {
                        // An on-demand subreport shows a link with its name; one in place, its rows on a page of its own further on.
                        w.Write8_16(at + i);
                        if (sub.EnableOnDemand) { w.WriteString(sub.SubreportName); w.WriteString(sub.SubreportName); }
                        else
                        {
                            w.Write8_16(subreports.Count);
                            var subDoc = doc.Subreports.FirstOrDefault(d => d.Name == sub.SubreportName) ?? throw new System.InvalidOperationException("The report has no subreport " + sub.SubreportName + ".");
                            subreports.Add((new ReportPages(subDoc, null, b.Row), o));
                        }
                        w.EndRecord();
                        continue;
                    }
                    if (o is ISCRFieldObject field)
                    {
                        w.Write8_16(at + i); w.Write8_16(0x7fff); w.Write8_16(1); w.WriteString(Value(field, b));
                        w.EndRecord();
                        continue;
                    }
                    var lines = (((ISCRTextObject)o).Text ?? "").Split('\n');
                    w.Write8_16(1); w.Write8_16(lines.Length);
                    w.EndRecord();
                    foreach (var line in lines)
                    {
                        w.StartRecord(30); w.WriteByte((byte)o.Format.HorizontalAlignment); w.WriteInt32(0); w.WriteInt32(0); w.WriteInt32(0); w.EndRecord();
                        w.StartRecord(32); w.EndRecord();
                        w.StartRecord(35); w.Write8_16(at + i); w.WriteString(line.TrimEnd('\r')); w.EndRecord();
                    }
                    w.StartRecord(50); w.EndRecord();
                }
                w.StartRecord(47); w.EndRecord();
            }
            foreach (var (b, o) in drawings)
            {
                int i = objects.IndexOf(o);
                w.StartRecord((short)(o is ISCRLineObject ? 67 : 68));
                w.WriteTwipPoint(o.Left, b.Y + o.Top); w.WriteTwipPoint(o.Left + o.Width, b.Y + o.Top + o.Height);
                w.Write8_16(i); w.Write8_16(at + i); w.Write8_16(at + i);
                if (o is ISCRBoxObject) w.WriteByte(0x03);
                w.EndRecord();
            }
        }
    }
}
