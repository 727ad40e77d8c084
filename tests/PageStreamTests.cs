/*
 * Builds binary record streams with TslvWriter and feeds them to the page object, group tree and
 * server message factories, then checks the parsed objects. Page() writes one full page that
 * several tests reuse. Other tests cut that page short, put debug and option records in front of
 * it, or pass it a page number large enough to need the long number form. Each stream the tests
 * build ends with an empty record of type 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlraLios.FenraBex.EMFServerMessageFactory;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Shared.Search;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// Writes records in the layout TSLVReader.cs describes (test use only).
    /// </summary>
    internal class TslvWriter
    {
        /// <summary>
        /// Finished records are appended here, while value collects the bytes of the record being
        /// built until R is called.
        /// </summary>
        private readonly MemoryStream stream = new MemoryStream();
        private readonly List<byte> value = new List<byte>();

        public TslvWriter B(int b) { value.Add((byte)b); return this; }
        /// <summary>
        /// Values up to 0x7f take one byte. Larger ones take two: the high byte with 0x80 set, then
        /// the low byte. So 300 (0x12C) is written as 0x81 0x2C, and the largest value this covers
        /// is 0x7fff.
        /// </summary>
        public TslvWriter E8(int v) { if (v > 0x7f) { B(0x80 | v >> 8); } return B(v & 0xff); }
        /// <summary>
        /// Values up to 0x7fff take one ushort. Larger ones take two: 0x8000 with the high half,
        /// then the low half. So 70000 (0x11170) becomes 0x8001 then 0x1170.
        /// </summary>
        public TslvWriter E16(int v) { return v > 0x7fff ? U16(0x8000 | v >> 16).U16(v & 0xffff) : U16(v); }
        public TslvWriter U16(int v) { value.AddRange(System.BitConverter.GetBytes((ushort)v)); return this; }
        public TslvWriter I32(int v) { value.AddRange(System.BitConverter.GetBytes(v)); return this; }
        public TslvWriter U32(uint v) { value.AddRange(System.BitConverter.GetBytes(v)); return this; }
        public TslvWriter P(int x, int y) { return I32(x).I32(y); }
        /// <summary>
        /// Strings are written as UTF-16 little-endian followed by a two-byte zero terminator.
        /// </summary>
        public TslvWriter S(string s) { value.AddRange(Encoding.Unicode.GetBytes(s + "\0")); return this; }

        /// <summary>
        /// Ends the record of the given type with the values written since the last one.
        /// </summary>
        public TslvWriter R(int type)
        {
            byte[] v = value.ToArray();
            value.Clear();
            // The header is the record type as two bytes, two zero bytes, then the value length as
            // four bytes, all in the machine's byte order. A record with no values is just these
            // eight bytes.
            stream.Write(System.BitConverter.GetBytes((short)type), 0, 2);
            stream.Write(new byte[2], 0, 2);
            stream.Write(System.BitConverter.GetBytes(v.Length), 0, 4);
            stream.Write(v, 0, v.Length);
            return this;
        }

        /// <summary>
        /// Returns a copy positioned at 0, so each reader gets its own stream and the writer can
        /// still be extended.
        /// </summary>
        public MemoryStream Stream() { return new MemoryStream(stream.ToArray()); }
    }

    public class PageStreamTests
    {
        /// <summary>
        /// One page: a page header with a text object, a detail section with a numeric field,
        /// a line and a box.
        /// </summary>
        internal static TslvWriter Page(string value = "1,234.50", int pageNumber = 1)
        {
            TslvWriter w = new TslvWriter();
            w.E8(0).E8(0).R(3);                                                          // report
            w.U32(0).S("Arial").S("").B(0).B(0).U32(0).I32(240).I32(0).U32(0).U32(700).U32(0xFF).R(13); // bold red font
            w.B(0x01).B(0).R(14);                                                         // object format: visible
            w.B(1).B(1).B(1).B(1).B(0).U32(0).U32(0xFFFFFFFF).I32(20).B(0).B(0)
             .I32(0).I32(0).I32(0).I32(0).I32(0).R(15);                                   // adornment
            w.P(100, 50).P(3000, 300).I32(0).I32(0).I32(0).I32(0).S("").S("Title").R(27);  // text object #0
            w.P(200, 0).P(1500, 250).I32(0).I32(0).I32(0).I32(0).S("Orders.Amount").B(7).B(1).S("").S("Amount").R(26); // field object #1
            w.P(0, 0).P(5000, 0).I32(0).I32(0).I32(0).I32(0).B(1).S("Rule").R(43);         // line object #2
            w.P(0, 0).P(5000, 400).I32(0).I32(0).I32(0).I32(0).B(1).S("Frame").R(44);      // box object #3
            // The page number goes through E16, so numbers above 0x7fff are written in the long
            // form.
            w.P(12240, 15840).I32(360).I32(360).I32(360).I32(360).E16(pageNumber).E16(3).B(0x02).E8(0).R(9); // page 1 of 3
            w.P(0, 0).P(12240, 400).U32(0xFFFFFFFF).B(0x10).R(46);                        // page header
            w.B(0x08).E8(0).E8(0).E8(0).E8(1).E8(1).R(49);                                // text instance of object 0
            w.B(0).I32(0).I32(0).I32(0).R(30);                                            // paragraph
            w.R(32);                                                                      // text line
            w.E8(0).S("Sales report").R(35);                                                        // text element
            w.R(50);
            w.R(47);
            w.P(0, 400).P(12240, 300).U32(0x00FFFFFF).B(0x40).R(46);                     // detail
            // The value argument becomes the displayed text of the field instance, which the field
            // and search tests look for.
            w.B(0x08).E8(0).E8(0).E8(1).E8(0).E8(0x7fff).E8(1).S(value).R(48);           // field instance of object 1
            w.R(47);
            w.P(360, 700).P(5360, 700).E8(2).E8(0).E8(0).R(67);                           // line
            w.P(360, 360).P(5360, 760).E8(3).E8(0).E8(0).B(0x03).R(68);                   // box
            return w.R(0);
        }

        [Fact]
        public void ReadsAPageStreamIntoPageObjects()
        {
            PageObject page = new PageObjectFactory().GetPage(Page().Stream());

            Assert.NotNull(page);
            Assert.Equal(1, page.PageNumber);
            Assert.Equal(3, page.LastPageNumber);
            Assert.True(page.LastPageKnown);
            // The two section instances come back in the order the page header and detail were
            // written.
            Assert.Equal(2, page.SectionInstances.Count);
            Assert.Equal(AreaSectionKind.PageHeader, page.SectionInstances[0].Kind);
            Assert.Equal(AreaSectionKind.Detail, page.SectionInstances[1].Kind);

            TextObjectInstance text = (TextObjectInstance)page.SectionInstances[0].ReportObjectInstances[0];
            Assert.Equal("Sales report", text.getObjectText());
            Assert.Equal("Title", text.ObjectName);
            // The weight and red channel checked here are taken from the font record written first
            // in Page.
            FontColor font = ((TextElement)text.Paragraphs[0].TextLines[0].ParagraphElements[0]).FontColor;
            Assert.Equal(700, font.Weight);
            Assert.Equal(255, font.ForeColor.R);

            NumericFieldObjectInstance field = (NumericFieldObjectInstance)page.SectionInstances[1].ReportObjectInstances[0];
            Assert.Equal("1,234.50", field.getObjectText());
            Assert.Equal("Amount", field.ObjectName);
            Assert.Equal(FieldValueType.CurrencyField, field.ValueType);

            // Line and box instances are kept on the page itself rather than inside the sections.
            Assert.Equal(1, page.LineObjectInstances.Count);
            Assert.Equal(5360, page.LineObjectInstances[0].BottomRight.X);
            Assert.Single(page.BoxObjectInstances);
            Assert.Equal(400, page.BoxObjectInstances[0].Size.Height);
        }

        [Fact]
        public void ReadsAGroupTreeStream()
        {
            TslvWriter w = new TslvWriter();
            w.E8(2).U32(0x7).E16(2).R(400);                       // two group levels, two top groups
            w.E8(1).R(402);
            w.E8(1).S("Canada").E16(0).E16(1).R(401);
            w.E8(1).S("USA").E16(1).E16(0).R(401);
            w.R(403);
            w.E8(2).R(402);
            w.E8(2).S("Toronto").E16(0).E16(0).E16(0).R(401);
            w.R(403).R(0);

            TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(w.Stream());

            TotallerTreeNode root = tree.TreeRoot;
            // getNthSubgroup is zero-based: index 1 is USA, the second top group written, and
            // Canada's first child is Toronto.
            Assert.Equal(2, root.getNumberOfLoadedSubgroups());
            Assert.Equal("USA", root.getNthSubgroup(1).GroupName);
            TotallerTreeNode toronto = root.getNthSubgroup(0).getNthSubgroup(0);
            Assert.Equal("Toronto", toronto.GroupName);
            // The path is built from the group names down from the root, each in brackets after a
            // '/'.
            Assert.Equal("/[Canada]/[Toronto]", toronto.GroupNamePath);
        }

        [Fact]
        public void ReadsServerMessages()
        {
            TslvWriter w = new TslvWriter();
            // 40000 is above 0x7fff, so E16 writes it in the long form.
            w.E16(40000).S("Logon failed").R(500);
            w.E16(5).R(501);
            w.E8(1).E16(2).S("USA").R(502);
            w.B(1).R(504).R(0);

            ServerMessageFactory factory = new ServerMessageFactory();
            System.Collections.ArrayList messages = factory.GetMessages(w.Stream());

            // Four records are written before the end record, but three messages are expected, and
            // the factory is also expected to report that logon prompting is needed.
            Assert.Equal(3, messages.Count);
            Assert.Equal("Logon failed", ((ServerErrorMessage)messages[0]).ErrorMsg);
            Assert.Equal(5, ((ServerPageNumberMessage)messages[1]).PageNumber);
            Assert.Equal(2, ((ServerGroupPathMessage)messages[2]).GroupPath[0]);
            Assert.True(factory.LogonPromptingNeeded);
        }

        [Fact]
        public void FindsTextOnAPage()
        {
            PageObject page = new PageObjectFactory().GetPage(Page().Stream());
            SearchOptions options = new SearchOptions(false, false);

            // The search starts from a null position and matches a prefix of the field text.
            // ContextString holds the whole text it was found in.
            SearchPath path = page.GetSearchStrategy().SearchForString(null, options, "1,234");

            Assert.NotNull(path);
            Assert.Equal("1,234.50", path.ContextString);
            int none = 0;
            // findString returns false for text that is not on the page.
            Assert.False(page.findString("missing", ref none));
        }

        [Fact]
        public void ReadsEveryFieldOfTheDebugAndOptionRecords()
        {
            TslvWriter w = new TslvWriter();
            w.E8(7).E16(4242).S("2024-05-01 10:00").I32(99).R(105);                        // debug info
            w.B(0).U16(150).R(82);                                                        // report options
            // The debug and option records are copied in front of a full page in one stream, which
            // is rewound before it is read.
            MemoryStream s = new MemoryStream();
            w.Stream().CopyTo(s);
            Page().Stream().CopyTo(s);
            s.Position = 0;

            PageObject page = new PageObjectFactory().GetPage(s);

            Assert.Equal(4242, page.ProcessID);
            Assert.Equal("2024-05-01 10:00", page.DataDateTimeStamp);
            Assert.Equal(99, page.RecordID);
            Assert.Equal(150, page.ZoomFactor);
            Assert.False(page.ShowGroupTree);
        }

        [Fact]
        public void AStreamThatStopsInsideARecordGivesNoPage()
        {
            byte[] whole = Page().Stream().ToArray();
            // Dropping 30 bytes cuts into the last box record: the final type 0 record takes 8
            // bytes and the box record 28, 8 of header and 20 of values. Only 6 bytes of the box
            // record's header remain, and GetPage is expected to return null rather than throw.
            MemoryStream cut = new MemoryStream(whole, 0, whole.Length - 30);

            Assert.Null(new PageObjectFactory().GetPage(cut));
        }

        [Fact]
        public void WideValuesTakeTheLongForm()
        {
            PageObject page = new PageObjectFactory().GetPage(Page("7", 70000).Stream());

            Assert.Equal(70000, page.PageNumber);
            // For this page the field instance is expected to have no FieldFormat.
            Assert.Null(((FieldObjectInstance)page.SectionInstances[1].ReportObjectInstances[0]).FieldFormat);
        }
    }
}
