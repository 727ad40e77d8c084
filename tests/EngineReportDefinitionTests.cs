/*
 * Tests reading a report definition's structure, applying parameters and database logons, and
 * exporting it to streams, files and mail. Every test loads its own copy of the same XML report,
 * which has one Orders table with inline rows 1 (amount 40) and 2 (amount 75), a numeric parameter
 * Least, and a record filter keeping amounts at or above Least. Load sets Least to 0 so all rows
 * pass until a test raises it.
 */
using System;
using System.IO;
using System.Linq;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;
using Xunit;

namespace AlraLios.Tests
{
    public class EngineReportDefinitionTests
    {
        /// <summary>
        /// Inline report: two result fields, whose headings are Order and Amount rather than the
        /// field names, a header section with one text object, an empty detail section, and the row
        /// data inside its own Data element.
        /// </summary>
        const string Report = @"<ReportClientDocument>
  <SummaryInfo Title=""Orders"" />
  <Database><Tables><Table Name=""Orders"" Alias=""Orders"" /></Tables></Database>
  <DataDefinition>
    <ResultFields>
      <DBField Name=""OrderId"" TableAlias=""Orders"" HeadingText=""Order"" FormulaForm=""{Orders.OrderId}"" Type=""crFieldValueTypeInt32sField"" />
      <DBField Name=""Amount"" TableAlias=""Orders"" HeadingText=""Amount"" FormulaForm=""{Orders.Amount}"" Type=""crFieldValueTypeNumberField"" />
    </ResultFields>
    <ParameterFields><ParameterField Name=""Least"" FormulaForm=""{?Least}"" Type=""crFieldValueTypeNumberField"" Usage=""1"" /></ParameterFields>
    <RecordFilter><Filter FreeEditingText=""{Orders.Amount} >= {?Least}"" /></RecordFilter>
  </DataDefinition>
  <ReportDefinition><Areas>
    <Area Name=""ReportHeaderArea1"" Kind=""crAreaSectionKindReportHeader""><Sections>
      <Section Name=""ReportHeaderSection1"" Kind=""crAreaSectionKindReportHeader""><ReportObjects>
        <TextObject Name=""Title"" Kind=""crReportObjectKindText"" Text=""Orders"" />
      </ReportObjects></Section>
    </Sections></Area>
    <Area Name=""DetailArea1"" Kind=""crAreaSectionKindDetail""><Sections><Section Name=""DetailSection1"" Kind=""crAreaSectionKindDetail"" /></Sections></Area>
  </Areas></ReportDefinition>
  <Data><Data><Orders><OrderId>1</OrderId><Amount>40</Amount></Orders><Orders><OrderId>2</OrderId><Amount>75</Amount></Orders></Data></Data>
</ReportClientDocument>";

        /// <summary>
        /// Each call writes the XML to a new temp file named orders-&lt;guid&gt;.rptx; that prefix
        /// later appears in the mail attachment's file name.
        /// </summary>
        static ReportDocument Load()
        {
            string path = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N") + ".rptx");
            File.WriteAllText(path, Report);
            var report = new ReportDocument();
            report.Load(path);
            report.SetParameterValue("Least", 0m);
            return report;
        }

        /// <summary>
        /// Exports in the Text format and reads the whole stream, so each call renders the report
        /// afresh with its current parameter values.
        /// </summary>
        static string Text(ReportDocument report)
        {
            return new StreamReader(report.ExportToStream(ExportFormatType.Text)).ReadToEnd();
        }

        [Fact]
        public void LoadsAReportAndReadsItsSectionsObjectsTablesAndParameters()
        {
            ReportDocument report = Load();

            Assert.Equal(new[] { "ReportHeaderSection1", "DetailSection1" }, report.ReportDefinition.Sections.Cast<Section>().Select(s => s.Name));
            Assert.Equal("Title", report.ReportDefinition.Sections[0].ReportObjects[0].Name);
            Assert.Equal(ReportObjectKind.TextObject, report.ReportDefinition.Sections[0].ReportObjects[0].Kind);
            Assert.Equal("Orders", report.Database.Tables[0].Name);
            Assert.Equal("Least", report.DataDefinition.ParameterFields[0].Name);
            // Parameter fields are looked up by name and by a second, empty argument; an empty one
            // reaches the main report's field.
            Assert.NotNull(report.ParameterFields["Least", ""]);
        }

        [Fact]
        public void AFieldOfTheReportFileKnowsItsKind()
        {
            Assert.Equal(FieldKind.ParameterField, Load().DataDefinition.ParameterFields[0].Kind);
        }

        [Fact]
        public void ParameterValuesAndLogonsApplyToTheReport()
        {
            ReportDocument report = Load();
            report.SetParameterValue("Least", 50m);
            report.SetDatabaseLogon("ann", "secret");
            report.Refresh();

            // With Least at 50 the filter Amount >= 50 drops row 1 (40) and keeps row 2 (75),
            // after the Refresh above.
            Assert.DoesNotContain("40", Text(report));
            Assert.Contains("75", Text(report));
            // SetDatabaseLogon reaches each table's connection info, so the Orders table reports
            // the given user id.
            Assert.Equal("ann", report.Database.Tables["Orders"].LogOnInfo.ConnectionInfo.UserID);
        }

        [Fact]
        public void ExportsToEachFormatToAStreamAndToAFile()
        {
            ReportDocument report = Load();
            foreach (ExportFormatType format in new[] { ExportFormatType.PortableDocFormat, ExportFormatType.RichText, ExportFormatType.EditableRTF, ExportFormatType.HTML40, ExportFormatType.Xml, ExportFormatType.Text, ExportFormatType.CharacterSeparatedValues, ExportFormatType.TabSeperatedText, ExportFormatType.RaltaNix })
                Assert.True(report.ExportToStream(format).Length > 0, format.ToString());

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            report.ExportToDisk(ExportFormatType.PortableDocFormat, file);
            // ExportToDisk writes a real PDF file, checked by its %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(file));
        }

        [Fact]
        public void CharacterSeparatedValuesWithTheirDefaultOptionsAreSeparatedByCommas()
        {
            var options = new ExportOptions { ExportFormatType = ExportFormatType.CharacterSeparatedValues, FormatOptions = new CharacterSeparatedValuesFormatOptions() };
            // With default options the first line holds the heading texts, so OrderId appears as
            // Order, separated by a comma.
            Assert.StartsWith("Order,Amount", new StreamReader(Load().ExportToStream(options)).ReadToEnd());
        }

        [Fact]
        public void SendsAnExportAsAMailMessage()
        {
            string subject = "Orders " + Guid.NewGuid();
            var options = new ExportOptions { ExportFormatType = ExportFormatType.CharacterSeparatedValues, ExportDestinationType = ExportDestinationType.MicrosoftMail };
            options.DestinationOptions = new MicrosoftMailDestinationOptions { MailToList = "ann@example.org", MailSubject = subject };
            Load().Export(options);

            // Single, not SingleOrDefault: exactly one .eml may contain this GUID-bearing subject.
            string mail = Directory.GetFiles(AlraLios.Stubs.ExportDestinations.Folder, "*.eml").Select(File.ReadAllText).Single(m => m.Contains(subject));
            // The attachment's file name starts with orders-, the prefix of the loaded report
            // file's name.
            Assert.Contains("filename=\"orders-", mail);
        }

        [Fact]
        public void ASubreportTheReportLacksEndsInASubreportError()
        {
            // Opening a subreport name the report does not contain throws SubreportException
            // rather than returning null.
            Assert.Throws<SubreportException>(() => Load().OpenSubreport("Missing"));
        }

    }
}
