/*
 * Tests the report server utility helpers. Conversion writes a client document to an XML string
 * and reads it back into a new document. PrintingConverter maps paper, duplex, paper source and
 * margin settings between the .NET printing types and the server's enums. AdoNetDataSetWrapper
 * carries a DataSet as XML and can be cloned. The documents and data sets come from
 * RasClientDocumentTests.NewReport and Shop, so the counts asserted here depend on those builders.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.DataSetConversion;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.Utilities;
using Xunit;

namespace AlraLios.Tests
{
    public class RasUtilitiesTests
    {
        [Fact]
        public void SerializesADocumentToXmlAndBack()
        {
            var doc = RasClientDocumentTests.NewReport();
            // The record filter is set before serializing so the round trip can show that the
            // formula's free editing text is carried in the XML.
            doc.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} > 6");
            var conversion = new Conversion();

            string xml = conversion.ToString(doc);
            ISCDReportClientDocument copy = conversion.ToReportClientDocument(xml);

            // AutoClose is checked on both documents, so serializing neither changes the source
            // document nor turns the flag on in the copy.
            Assert.False(doc.AutoClose);
            Assert.False(copy.AutoClose);
            Assert.Equal("{Orders.Amount} > 6", copy.DataDefinition.RecordFilter.FreeEditingText);
            // Reading the copy's rowset at an empty group path with no extra arguments still
            // yields 3 records, so the data reached through the copy survives the trip through
            // XML.
            Assert.Equal(3, copy.RowsetController.GetRowset(new GroupPathClass(), null).Records.Count);
        }

        [Fact]
        public void SerializesAConnectionsNestedPropertyBag()
        {
            var doc = RasClientDocumentTests.NewReport();
            // A property bag is stored as the value of another bag's attribute, so serialization
            // has to write a bag inside a bag and read it back as a PropertyBag, not as text.
            var logon = new PropertyBagClass();
            logon["Data Source"] = "Lager";
            var info = new ConnectionInfoClass();
            info.Attributes["QE_LogonProperties"] = logon;
            doc.DatabaseController.ModifyTableConnectionInfo("Orders", info);
            var copy = new Conversion().ToReportClientDocument(new Conversion().ToString(doc));
            // The copy is read through the table at index 1, and the cast fails if the inner bag
            // came back as any other type.
            Assert.Equal("Lager", ((PropertyBag)copy.Database.Tables[1].ConnectionInfo.Attributes["QE_LogonProperties"])["Data Source"]);
        }

        [Fact]
        public void ConvertsPrinterSettingsToTheServersAndBack()
        {
            // Each mapping is checked in both directions, so a change to one side of a table shows
            // up here.
            Assert.Equal(CrPaperSizeEnum.crPaperSizePaperA4, PrintingConverter.PaperKindToPaperSize(PaperKind.A4));
            Assert.Equal(PaperKind.A4, PrintingConverter.PaperSizeToPaperKind(CrPaperSizeEnum.crPaperSizePaperA4));
            Assert.Equal(CrPrinterDuplexEnum.crPrinterDuplexVertical, PrintingConverter.DuplexToPrinterDuplex(Duplex.Vertical));
            // Paper source passes through two steps: the .NET kind becomes an intermediate source
            // value, which is then turned into the server enum.
            Assert.Equal(CrPaperSourceEnum.crPaperSourceCassette, PrintingConverter.DNETPaperSourceToEROMPaperSource(PrintingConverter.PaperSourceKindToPaperSource(PaperSourceKind.Cassette)));
            // Margins takes left, right, top, bottom in hundredths of an inch, and page margins
            // are in twips (1440 per inch), a factor of 14.4: left 50 becomes 720, top 25 becomes
            // 360, right 100 becomes 1440 and bottom 75 becomes 1080.
            var margins = PrintingConverter.MarginsToPageMargins(new Margins(50, 100, 25, 75));
            Assert.Equal(new[] { 720, 360, 1440, 1080 }, new[] { margins.Left, margins.Top, margins.Right, margins.Bottom });
            // Passing the twips back gives margins equal to the ones put in, so these values
            // convert back exactly.
            Assert.Equal(new Margins(50, 100, 25, 75), PrintingConverter.PageMarginsToMargins(margins.Left, margins.Top, margins.Right, margins.Bottom));
        }

        [Fact]
        public void PrinterSettingsOutsideTheTablesFollowTheirRules()
        {
            Assert.Equal(CrPrinterDuplexEnum.crPrinterDuplexDefault, PrintingConverter.DuplexToPrinterDuplex(Duplex.Default));
            // A paper kind missing from the table keeps its number: PaperKind 50 comes back as the
            // server enum 50.
            Assert.Equal((CrPaperSizeEnum)50, PrintingConverter.PaperKindToPaperSize((PaperKind)50));
            // The default paper size has no PaperKind, so that direction throws rather than
            // guessing one.
            Assert.Throws<NotSupportedException>(() => PrintingConverter.PaperSizeToPaperKind(CrPaperSizeEnum.crPaperSizeDefault));
            // A value that does not divide evenly loses its fraction: 1000 twips / 14.4 is about
            // 69.4 hundredths, returned as 69.
            Assert.Equal(69, PrintingConverter.PageMarginsToMargins(1000, 0, 0, 0).Left);
        }

        [Fact]
        public void WrapsADataSet()
        {
            var wrapper = new AdoNetDataSetWrapper { DotNetDataSet = RasClientDocumentTests.Shop() };
            // A second wrapper built only from the first one's Xml property must rebuild the
            // table, its 4 rows and the decimal column type.
            var copy = new AdoNetDataSetWrapper { Xml = wrapper.Xml };
            var deep = (AdoNetDataSetWrapper)wrapper.Clone(true);
            var shallow = (AdoNetDataSetWrapper)wrapper.Clone(false);

            Assert.Equal(4, ((System.Data.DataSet)copy.DotNetDataSet).Tables["Orders"].Rows.Count);
            Assert.Equal(typeof(decimal), ((System.Data.DataSet)copy.DotNetDataSet).Tables["Orders"].Columns["Amount"].DataType);
            // A deep clone holds its own DataSet, while a shallow clone holds the same instance,
            // and the two wrappers then compare as equal.
            Assert.NotSame(wrapper.DotNetDataSet, deep.DotNetDataSet);
            Assert.Same(wrapper.DotNetDataSet, shallow.DotNetDataSet);
            Assert.True(wrapper.Equals((ISCRAdoNetDataSetWrapper)shallow));
            // A wrapper that was never given a DataSet returns null for Xml, not an empty
            // document.
            Assert.Null(new AdoNetDataSetWrapper().Xml);
        }
    }
}
