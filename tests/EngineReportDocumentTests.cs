/*
 * Tests loading a report file and feeding it parameters, range values, data sources and logons,
 * checking the resulting rows through the report's rowset. Load assigns FileName, which alone
 * loads the report, then sets Least to 0 so every row passes the filter; Orders reads the root
 * rowset and returns each record's first field. Other tests compile a typed report class that
 * embeds the report, resolve a report's external data file, print to a folder named by an
 * environment variable, summarise and group-filter an example report, and check the load,
 * parameter and data source errors.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportAppServer.DataDefModel;
using DataSet = System.Data.DataSet;
using Xunit;

namespace AlraLios.Tests
{
    public class EngineReportDocumentTests
    {
        /// <summary>
        /// Same report as in the definition tests: rows 1 (amount 40) and 2 (amount 75), filtered
        /// by Amount &gt;= Least.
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
        /// Tests pass an edited copy of the XML to vary the parameter's options or the filter's
        /// operator.
        /// </summary>
        static ReportDocument Load(string text = Report)
        {
            string path = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N") + ".rptx");
            File.WriteAllText(path, text);
            var report = new ReportDocument();
            report.FileName = path;
            report.SetParameterValue("Least", 0m);
            return report;
        }

        /// <summary>
        /// An empty group path with no further argument gives the rows at the report's root; index
        /// 0 is OrderId because it is the first result field.
        /// </summary>
        static int[] Orders(ReportDocument report)
        {
            Rowset rows = report.ReportClientDocument.RowsetController.GetRowset(new GroupPathClass(), null);
            return rows.Records.Cast<ISCRRecord>().Select(r => Convert.ToInt32(r[0])).ToArray();
        }

        [Fact]
        public void LoadsAReportFileAndClosesIt()
        {
            ReportDocument report = Load();
            Assert.True(report.IsLoaded);
            Assert.StartsWith("orders-", report.Name);
            Assert.Equal(new[] { 1, 2 }, Orders(report));

            report.Close();
            Assert.False(report.IsLoaded);
            // Close both unloads the report and clears FileName to an empty string.
            Assert.Equal("", report.FileName);
        }

        [Fact]
        public void AParameterValueAppliesToTheReport()
        {
            ReportDocument report = Load();
            report.SetParameterValue("Least", 50m);
            report.Refresh();

            // Least 50 keeps only the row with amount 75, whose id is 2.
            Assert.Equal(new[] { 2 }, Orders(report));
        }

        [Fact]
        public void AFieldEqualToAParameterMatchesAnyOfItsValuesAndRanges()
        {
            // The edited report accepts several values for Least and filters with = instead of >=,
            // so a row passes when its amount equals any current value or falls within any current
            // range.
            ReportDocument report = Load(Report.Replace("Usage=\"1\"", "Usage=\"1\" AllowMultiValue=\"true\"").Replace(">= {?Least}", "= {?Least}"));
            report.SetParameterValue("Least", new[] { 40m, 75m });
            // Values 40 and 75 match both rows; no Refresh is called, yet the rowset reflects
            // them.
            Assert.Equal(new[] { 1, 2 }, Orders(report));

            var range = new AlraLios.Shared.ParameterRangeValue { StartValue = 40m, LowerBoundType = AlraLios.Shared.RangeBoundType.BoundExclusive, EndValue = 75m, UpperBoundType = AlraLios.Shared.RangeBoundType.BoundInclusive };
            report.DataDefinition.ParameterFields["Least"].ApplyCurrentValues(new AlraLios.Shared.ParameterValues { range });
            // The range excludes 40 (lower bound exclusive) and includes 75 (upper bound
            // inclusive), so only row 2 is left.
            Assert.Equal(new[] { 2 }, Orders(report));
        }

        [Fact]
        public void ARangeValueIsGivenAsTheParameterValue()
        {
            ReportDocument report = Load(Report.Replace(">= {?Least}", "= {?Least}"));
            report.SetParameterValue("Least", new AlraLios.Shared.ParameterRangeValue { StartValue = 50m, EndValue = 80m });
            // A single range 50 to 80 given as the value makes = a range test: 75 lies inside, 40
            // does not.
            Assert.Equal(new[] { 2 }, Orders(report));
        }

        [Fact]
        public void ADataSetGivesTheTablesTheirRows()
        {
            ReportDocument report = Load();
            var data = new DataSet();
            // The table is named Orders to match the report's table, whose rows it then replaces:
            // only id 9 is left.
            DataTable orders = data.Tables.Add("Orders");
            orders.Columns.Add("OrderId", typeof(int));
            orders.Columns.Add("Amount", typeof(decimal));
            orders.Rows.Add(9, 123m);
            report.SetDataSource(data);

            Assert.Equal(new[] { 9 }, Orders(report));
        }

        [Fact]
        public void AListOfObjectsOrADataViewGivesTheTableItsRows()
        {
            ReportDocument report = Load();
            // An anonymous object's properties supply the OrderId and Amount columns, replacing
            // the inline rows with the single id 7.
            report.SetDataSource(new[] { new { OrderId = 7, Amount = 80m } });
            Assert.Equal(new[] { 7 }, Orders(report));

            var orders = new DataTable();
            orders.Columns.Add("OrderId", typeof(int));
            orders.Columns.Add("Amount", typeof(decimal));
            orders.Rows.Add(8, 1m);
            orders.Rows.Add(9, 1m);
            // The view's row filter keeps only id 9 out of 8 and 9, and the table takes the view's
            // rows, not the whole DataTable's.
            report.Database.Tables[0].SetDataSource(new DataView(orders, "OrderId > 8", "", DataViewRowState.CurrentRows));
            Assert.Equal(new[] { 9 }, Orders(report));
        }

        [Fact]
        public void PrintsToTheStandInPrinter()
        {
            string folder = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"));
            // The printer writes its output into the folder named by this variable; the finally
            // block resets it so later tests do not print into this folder.
            Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", folder);
            try
            {
                Load().PrintToPrinter(2, true, 0, 0);
                // Two copies give two files in the folder.
                Assert.Equal(2, Directory.GetFiles(folder).Length);
                Load().PrintToPrinter(1, false, 1, 1);
                // The second call asks for one copy and adds exactly one file, so the count
                // reaches three.
                Assert.Equal(3, Directory.GetFiles(folder).Length);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", null);
            }
        }

        [Fact]
        public void ANewEnterpriseLogonOpensTheReportAgain()
        {
            ReportDocument report = Load();
            report.SetParameterValue("Least", 50m);
            // Changing the enterprise user name reopens the report, so the Least value of 50 set
            // above is gone.
            report.EnterpriseLogonInfo.Username = "alice";

            var least = (ISCRParameterField)report.ReportClientDocument.DataDefinition.ParameterFields[0];
            // CurrentValues may be null or empty after the reopen; both count as zero.
            Assert.Equal(0, least.CurrentValues == null ? 0 : least.CurrentValues.Count);
        }

        [Fact]
        public void AParameterValueThatDoesNotFitItsTypeIsRefused()
        {
            ReportDocument report = Load();
            var refused = Assert.Throws<ArgumentException>(() => report.SetParameterValue("Least", "abc"));
            // The number parameter refuses the text, and the message names both the value and the
            // parameter.
            Assert.Equal("The value abc does not fit the parameter Least.", refused.Message);
        }

        [Fact]
        public void ATypedReportClassLoadsTheReportEmbeddedWithIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "typed-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string rptx = Path.Combine(dir, "Orders.rptx");
            // Its data file lies beside the application, as the report's database would be reached from it.
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "typed-report-" + Guid.NewGuid().ToString("N") + ".data.xml");
            File.WriteAllText(data, "<Data><Orders><OrderId>1</OrderId><Amount>40</Amount></Orders></Data>");
            // Cuts the XML just before its inline Data element, dropping the rows and closing tag,
            // then appends a Data element naming only the data file and closes the document again.
            File.WriteAllText(rptx, Report.Substring(0, Report.IndexOf("  <Data>")) + "<Data File=\"" + Path.GetFileName(data) + "\" /></ReportClientDocument>");
            var project = new AlraLios.DesignHost.StandInProject(Path.Combine(dir, "App.csproj"), AlraLios.VSDesigner.CodeGen.GenerateReportCodeHandler.LANGUAGE_CSHARP, "App");
            EnvDTE.ProjectItem item = project.ProjectItems.AddFromFile(rptx);
            // Generates the class file Orders.cs for the report in the project's folder, which is
            // compiled below.
            AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.WriteClassFile(item, item);

            var options = new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = Path.Combine(dir, "App.dll") };
            options.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Drawing.dll", "System.Web.dll", typeof(ReportDocument).Assembly.Location });
            // The .rptx is embedded in the compiled assembly, from which the generated class loads
            // it.
            options.EmbeddedResources.Add(rptx);
            var compiled = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromFile(options, Path.Combine(dir, "Orders.cs"));
            // Only errors fail the test; compiler warnings are ignored.
            Assert.Empty(compiled.Errors.Cast<System.CodeDom.Compiler.CompilerError>().Where(e => !e.IsWarning));

            // Constructing App.Orders is enough: the report is loaded without any Load call.
            var report = (ReportDocument)Activator.CreateInstance(compiled.CompiledAssembly.GetType("App.Orders"));
            Assert.True(report.IsLoaded);
            Assert.Equal("Orders", report.Database.Tables[0].Name);
            // The generated App.CachedOrders implements ICachedReport, and its CreateReport also
            // returns a loaded report.
            var cached = (AlraLios.ReportSource.ICachedReport)Activator.CreateInstance(compiled.CompiledAssembly.GetType("App.CachedOrders"));
            Assert.True(cached.CreateReport().IsLoaded);
            File.Delete(data);
        }

        [Fact]
        public void AReportWhoseDataFileIsNotBesideItFailsNamingThatFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "moved-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A data file of that name beside the application is only for a typed report class's report.
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "moved-report-" + Guid.NewGuid().ToString("N") + ".data.xml");
            File.WriteAllText(data, "<Data><Orders><OrderId>1</OrderId><Amount>40</Amount></Orders></Data>");
            string rptx = Path.Combine(dir, "Orders.rptx");
            // The report refers to the data file by name only; loading it from this folder looks
            // for the file beside the report, where it does not exist.
            File.WriteAllText(rptx, Report.Substring(0, Report.IndexOf("  <Data>")) + "<Data File=\"" + Path.GetFileName(data) + "\" /></ReportClientDocument>");

            var refused = Assert.Throws<LoadSaveReportException>(() => new ReportDocument().Load(rptx));
            // The message names the full path it looked for: the report's folder joined with the
            // data file's name.
            Assert.Contains(Path.Combine(dir, Path.GetFileName(data)), refused.Message);
            File.Delete(data);
        }

        [Fact]
        public void AReportSummaryWithoutAGroupIsTheRootsAlone()
        {
            var report = new ReportDocument();
            // The example report lies four folder levels above the test binaries' directory.
            report.Load(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/ReportConsole/Orders.rptx")));
            var root = report.ReportClientDocument.RowsetController.GetTotallerNode(new GroupPathClass());

            // The root totaller node holds only the grand total summary, named Total, while each
            // country node below it holds a CountryTotal summary.
            Assert.Equal(new[] { "Total" }, root.SummaryValues.Cast<ISCRParameterFieldDiscreteValue>().Select(v => v.Description).ToArray());
            Assert.All(root.Children.Cast<ISCRTotallerNode>(), country =>
                Assert.Equal(new[] { "CountryTotal" }, country.SummaryValues.Cast<ISCRParameterFieldDiscreteValue>().Select(v => v.Description).ToArray()));
        }

        [Fact]
        public void TheGroupSelectionFormulaKeepsOnlyTheGroupsItSelects()
        {
            var report = new ReportDocument();
            report.Load(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/ReportConsole/Orders.rptx")));
            report.DataDefinition.GroupSelectionFormula = "Sum({Orders.Amount}, {Customers.Country}) > 300 and {Customers.Country} <> \"Canada\"";
            var root = report.ReportClientDocument.RowsetController.GetTotallerNode(new GroupPathClass());

            // Only groups whose amount sum exceeds 300 and that are not Canada remain, which
            // leaves Austria alone.
            Assert.Equal(new[] { "Austria" }, root.Children.Cast<ISCRTotallerNode>().Select(c => c.Name).ToArray());
            // The root total follows the selection: it becomes the sum of the remaining group
            // only, 349.99.
            Assert.Equal(349.99m, root.SummaryValues.Cast<ISCRParameterFieldDiscreteValue>().Single().Value);
            // A formula summing over {Customers.Name} is refused with ArgumentException, and the
            // setter throws at once.
            Assert.Throws<ArgumentException>(() => report.DataDefinition.GroupSelectionFormula = "Sum({Orders.Amount}, {Customers.Name}) > 1");
        }

        [Fact]
        public void AReportNotLoadedAndAFileThatIsNoReportEndInLoadErrors()
        {
            // An unloaded document cannot verify its database, and a path with no report behind it
            // fails to load; both raise LoadSaveReportException.
            Assert.Throws<LoadSaveReportException>(() => new ReportDocument().VerifyDatabase());
            Assert.Throws<LoadSaveReportException>(() => new ReportDocument().Load("no-such-report.rptx"));
        }

        [Fact]
        public void AParameterOrATableTheReportLacksEndsInAnEngineError()
        {
            ReportDocument report = Load();
            // The third argument names a subreport; one the report lacks gives
            // ParameterFieldException.
            Assert.Throws<ParameterFieldException>(() => report.SetParameterValue("Least", 1m, "NoSuchSubreport"));
            var data = new DataSet();
            data.Tables.Add("Customers");
            // The DataSet's only table, Customers, matches no table of the report, so
            // SetDataSource throws DataSourceException.
            Assert.Throws<DataSourceException>(() => report.SetDataSource(data));
        }
    }
}
