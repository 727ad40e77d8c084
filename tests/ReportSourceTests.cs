/*
 * Tests the report source that a viewer receives from the default factory, opened on the example
 * orders report. It covers paging, group trees, text search, export, printing and caching. Open
 * builds every source from a file name resolved against a project directory, which by default is
 * the example folder found from the test output directory. The tests that point at the website's
 * Reports folder read a report there with three country pages, and they check that a request's
 * ReportState replaces the report's own selection formula, logon and parameter values for that
 * call.
 */
using System;
using System.IO;
using System.Linq;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;
using AlraLios.Shared;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>A report file handed to a viewer through the default report source factory: the
    /// example report of orders by country (examples/ReportConsole/Orders.rptx).</summary>
    public class ReportSourceTests
    {
        /// <summary>
        /// The path climbs four levels from the test output directory to the repository's examples
        /// folder. It is made absolute so that every source resolves the report file the same way.
        /// </summary>
        static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/ReportConsole"));

        static IReportSource Open(string projectDirectory = null, string file = "Orders.rptx")
        {
            // The factory is created with an empty string. The file name is relative, so
            // ProjectDirectory has to be set before any page is requested.
            IReportSource source = ReportSourceFactoryBase.CreateFactory("").CreateReportSource(file, null, false, false);
            source.ProjectDirectory = projectDirectory ?? Folder;
            return source;
        }

        [Fact]
        public void GivesPageOneAsPageObjects()
        {
            using (var source = Open())
            {
                // GetPage returns the page in the viewer's wire form, and PageObjectFactory turns
                // it into objects whose sections and report objects can be inspected.
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));

                // The example report fits on one page, so the last page number is 1.
                Assert.Equal(1, source.GetLastPageNumber(new ReportPageRequestContext()));
                Assert.Equal(AreaSectionKind.ReportHeader, page.SectionInstances[0].Kind);
                Assert.Equal("Orders by country", page.SectionInstances[0].ReportObjectInstances[0].getObjectText());
                Assert.Equal("Orders by country", source.GetReportInfo(new RequestContext()).ReportTitle);
            }
        }

        [Fact]
        public void ADrillDownViewOfAGroupLeavesOutTheReportHeader()
        {
            using (var source = Open())
            {
                // The view context points to the first group at level 1, and a page drawn for that
                // group omits the report header section.
                var request = new PageRequestContext { PageNumber = 1, ViewContext = new TotallerNodeID { GroupPath = new[] { 1 }, GroupLevel = 1 } };
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(request));

                Assert.DoesNotContain(AreaSectionKind.ReportHeader, Enumerable.Range(0, page.SectionInstances.Count).Select(i => page.SectionInstances[i].Kind));
            }
        }

        [Fact]
        public void GivesTheGroupTree()
        {
            using (var source = Open())
            {
                TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(source.GetTotaller(new TotallerRequestContext()));

                Assert.Equal(new[] { "Austria", "Canada", "UK" },
                    Enumerable.Range(0, tree.TreeRoot.getNumberOfLoadedSubgroups()).Select(i => tree.TreeRoot.getNthSubgroup(i).GroupName).ToArray());
                // The cast reaches MaxGroupLevel, which the returned source exposes as a
                // NonHTTPCachedReportSource. The report groups at one level only.
                Assert.Equal(1, ((NonHTTPCachedReportSource)source).MaxGroupLevel);
                // Group path 2 (Canada among Austria, Canada and UK) is reported on page 1, as
                // every group is on this one-page report.
                Assert.Equal(1, source.FindGroup(new FindGroupContext { GroupPath = new[] { 2 } }));
            }
        }

        [Fact]
        public void FindsText()
        {
            using (var source = Open())
            {
                Assert.Equal(1, source.FindText(new FindTextRequestContext { Text = "by country", PageNumber = 1 }));
                // Text that does not occur gives 0 rather than a page number.
                Assert.Equal(0, source.FindText(new FindTextRequestContext { Text = "Zanzibar", PageNumber = 1 }));
            }
        }

        [Fact]
        public void ExportsToAStream()
        {
            using (var source = Open())
            {
                var request = new ExportRequestContext { ExportInfo = new ExportOptions { ExportFormatType = ExportFormatType.CharacterSeparatedValues } };
                string csv = new StreamReader(source.ExportToStream(request)).ReadToEnd();

                // The CSV starts with a header row ending in CRLF, followed by data rows that
                // include the customer names.
                Assert.StartsWith("Country,Customer,Order,Amount\r\n", csv);
                Assert.Contains("Lakeside Cycles", csv);
                var formats = (AvailableExportFormat)source.GetAvailableExportFormats(request);
                // The available formats come back as flags, and the assertion fixes the exact set,
                // so adding or removing a format fails here.
                Assert.Equal(AvailableExportFormat.RPT | AvailableExportFormat.PDF | AvailableExportFormat.CSV | AvailableExportFormat.RTF
                    | AvailableExportFormat.EditableRTF | AvailableExportFormat.XML, formats);
            }
        }

        [Fact]
        public void PrintsThroughTheEngine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"));
            // The engine writes print output into the folder named by this variable. The folder is
            // unique to each run so the single file can be found, and the variable is cleared in
            // finally so other tests do not print there.
            Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", folder);
            try
            {
                // The dialog handler is registered before printing so it can answer the print
                // dialog while PrintReportWithDialog waits on it.
                WinFormsViewerTests.WhenShown("DialogForm", dialog => WinFormsViewerTests.AnswerPrintDialog(dialog, "1", "1", 1));
                using (var source = Open())
                    source.PrintReportWithDialog(new PageRequestContext { PageNumber = 1 });
                // Single requires the print to have written exactly one file.
                Assert.StartsWith("Orders by country", File.ReadAllText(Directory.GetFiles(folder).Single()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", null);
            }
        }

        [Fact]
        public void ServesTheReportApplicationServersReportSource()
        {
            // Here the source is built from an engine report source rather than from a file name,
            // so ProjectDirectory is not needed.
            var engineSource = new AlraLios.ReportAppServer.ClientDoc.ReportAppFactoryClass().OpenReportSource(Path.Combine(Folder, "Orders.rptx"));
            using (var source = ReportSourceFactoryBase.CreateFactory("").CreateReportSource(engineSource, null, false, false))
                Assert.Equal(1, source.FindText(new FindTextRequestContext { Text = "Orders", PageNumber = 1 }));
        }

        [Fact]
        public void ServesAReportDocument()
        {
            var report = new AlraLios.FenraBex.Engine.ReportDocument();
            report.Load(Path.Combine(Folder, "Orders.rptx"));
            // Here the source wraps a loaded ReportDocument. The report stays loaded after the
            // source is disposed, so disposing the source does not close a document it was handed.
            using (var source = ReportSourceFactoryBase.CreateFactory("").CreateReportSource(report, null, false, false))
            {
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));
                Assert.Equal("Orders by country", page.SectionInstances[0].ReportObjectInstances[0].getObjectText());
            }
            Assert.True(report.IsLoaded);
        }

        [Fact]
        public void SharesACacheableReportUnderItsKeyOutsideDesignMode()
        {
            // The key is unique per run so no report cached by another test can match it.
            string key = "ReportSourceTests-" + Guid.NewGuid().ToString("N");
            var first = new CachedReport { IsCacheable = true, UniqueID = key };
            first.ReportDocument.FileName = Path.Combine(Folder, "Orders.rptx");
            var source = new CachedObjectReportSource(first, false, false);
            // The report is fetched and then stored under the key. The use count taken by the
            // fetch is dropped so the cached entry is free to be handed out again.
            var report = source.InternalGetReport(null, false);
            source.InternalStoreReportInCache(null, report);
            report.DecUseCount();

            var second = new CachedReport { IsCacheable = true, UniqueID = key };
            // A second CachedReport with the same key and cacheable flag receives the cached
            // instance when the first boolean is false.
            Assert.Same(report, new CachedObjectReportSource(second, false, false).InternalGetReport(null, false));
            // With the first boolean true, the same key no longer returns the cached report.
            Assert.NotSame(report, new CachedObjectReportSource(second, true, false).InternalGetReport(null, false));
            // A CachedReport not marked cacheable gets a report of its own even though its key
            // matches.
            Assert.NotSame(report, new CachedObjectReportSource(new CachedReport { UniqueID = key }, false, false).InternalGetReport(null, false));
        }

        [Fact]
        public void GivesTheLastPageForOnePastItAndRefusesAnExportWithoutFormatAndAFileOutsideItsFolder()
        {
            using (var source = Open())
            {
                // The report has one page, so a page number past the end (2) and page 0 both
                // produce page 1.
                Assert.Equal(1, new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 2 })).PageNumber);
                Assert.Equal(1, new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 0 })).PageNumber);
                // ExportOptions left without a format type are refused with ArgumentException
                // rather than producing a default format.
                Assert.Throws<ArgumentException>(() => source.ExportToStream(new ExportRequestContext { ExportInfo = new ExportOptions() }));
            }
            // With the temp folder as project directory, Orders.rptx is not found there, and the
            // first page request fails to load it.
            using (var elsewhere = Open(Path.GetTempPath()))
                Assert.Throws<AlraLios.FenraBex.Engine.LoadSaveReportException>(() => elsewhere.GetPage(new PageRequestContext { PageNumber = 1 }));
        }

        [Fact]
        public void TakesTheRecordSelectionFormulaOfTheRequestsReportState()
        {
            // The Reports folder holds its own Orders.rptx, which has one page for each of its
            // three countries.
            using (var source = Open(Path.Combine(Folder, "../WebSite/Reports")))
            {
                var request = new ReportPageRequestContext { ReportState = new ReportStateInfo { RecordSelectionFormula = "{Customers.Country} = \"UK\"" } };
                // a page for the one country of three that it selects
                Assert.Equal(1, source.GetLastPageNumber(request));
                // none: the report's own again
                Assert.Equal(3, source.GetLastPageNumber(new ReportPageRequestContext { ReportState = new ReportStateInfo() }));
            }
        }

        [Fact]
        public void GivesTheGroupTreeOfTheRequestsReportState()
        {
            using (var source = Open(Path.Combine(Folder, "../WebSite/Reports")))
            {
                // the group tree first, as a viewer's postback asks a new report source for it
                var request = new TotallerRequestContext { ReportState = new ReportStateInfo { RecordSelectionFormula = "{Customers.Country} = \"UK\"" } };
                // GetTotaller is the first call on this source, so the formula in the request has
                // to apply even before any page has been drawn.
                TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(source.GetTotaller(request));
                Assert.Equal("UK", tree.TreeRoot.getNthSubgroup(0).GroupName);
                Assert.Equal(1, tree.TreeRoot.getNumberOfLoadedSubgroups());
            }
        }

        [Fact]
        public void ExportsTheRowsOfTheRequestsReportState()
        {
            using (var source = Open(Path.Combine(Folder, "../WebSite/Reports")))
            {
                var request = new ExportRequestContext { ExportInfo = new ExportOptions { ExportFormatType = ExportFormatType.CharacterSeparatedValues },
                    ReportState = new ReportStateInfo { RecordSelectionFormula = "{Customers.Country} = \"UK\"" } };
                // The export applies the request's formula to the rows it writes: UK rows are
                // present and none from Austria.
                string csv = new StreamReader(source.ExportToStream(request)).ReadToEnd();
                Assert.Contains("UK,", csv);
                Assert.DoesNotContain("Austria", csv);
            }
        }

        [Fact]
        public void RefreshesWithTheLogonAndValuesOfTheRequestsReportState()
        {
            using (IReportSource source = Open(Path.Combine(Folder, "../WebSite/Reports"), "OrdersOver.rptx"))
            {
                // a viewer's refresh on a postback: the report opened anew, the logon and value only in the request
                var request = new PageRequestContext { PageNumber = 1 };
                // The request's ReportState is already populated, so logon and parameter values
                // are added to its lists. The parameter is matched by its name, Least.
                request.ReportState.LogOnInfo.Add(new TableLogOnInfo { ConnectionInfo = new ConnectionInfo { UserID = "sales", Password = "secret" } });
                ParameterField least = new ParameterField { Name = "Least" };
                least.CurrentValues.Add(new ParameterDiscreteValue { Value = 200m });
                request.ReportState.ParameterFieldInfo.Add(least);
                // Record.Exception returns null only if Refresh throws nothing, so the test passes
                // when the logon and the parameter value are accepted.
                Assert.Null(Record.Exception(() => source.Refresh(request)));
            }
        }

        [Fact]
        public void FindsTextInTheRowsOfTheRequestsReportState()
        {
            using (var source = Open(Path.Combine(Folder, "../WebSite/Reports")))
            {
                // The formula leaves only UK's page, so text found on it is reported as page 1.
                var request = new FindTextRequestContext { Text = "Harbour", PageNumber = 1, ReportState = new ReportStateInfo { RecordSelectionFormula = "{Customers.Country} = \"UK\"" } };
                // UK's page is the only one under the formula
                Assert.Equal(1, source.FindText(request));
            }
        }
    }
}
