/*
 * Tests of paging a saved report and reading its pages and group tree as viewer objects. Source
 * saves the grouped shop report, swaps its ReportDefinition element for the Layout XML, and
 * reopens the file as a report source. Page, totaller and search requests go to that source, and
 * the returned byte blobs are parsed by the page and totaller-tree factories through Bytes. One
 * test instead takes a report source straight from an unsaved document.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;
using Xunit;

namespace AlraLios.Tests
{
    public class RasPageTests
    {
        /// <summary>
        /// The layout has a page header holding a title and a 9000-wide rule, a group header that
        /// starts a new page before each country, and a detail section holding the order amount.
        /// With the UK and US groups this gives two pages.
        /// </summary>
        const string Layout = @"<ReportDefinition><Areas>
  <Area Name='PH' Kind='crAreaSectionKindPageHeader'><Sections><Section Name='PH1' Kind='crAreaSectionKindPageHeader' Height='400'><ReportObjects>
    <TextObject Name='Title' Text='Orders by country' Width='4000' Height='300' /><LineObject Name='Rule' Top='350' Width='9000' />
  </ReportObjects></Section></Sections></Area>
  <Area Name='GH' Kind='crAreaSectionKindGroupHeader'><Sections><Section Name='GH1' Kind='crAreaSectionKindGroupHeader' Height='300'><Format EnableNewPageBefore='true' /><ReportObjects>
    <FieldObject Name='Country' DataSource='GroupName ({Customers.Country})' FieldValueType='crFieldValueTypeStringField' Width='2000' Height='250' />
  </ReportObjects></Section></Sections></Area>
  <Area Name='D' Kind='crAreaSectionKindDetail'><Sections><Section Name='D1' Kind='crAreaSectionKindDetail' Height='250'><ReportObjects>
    <FieldObject Name='Amount' DataSource='{Orders.Amount}' FieldValueType='crFieldValueTypeCurrencyField' Left='2000' Width='1500' Height='250' />
  </ReportObjects></Section></Sections></Area>
</Areas></ReportDefinition>";

        /// <summary>The shop report grouped by country, with a page header, a page per country and the order amounts, as a report source.</summary>
        static AlraLios.ReportAppServer.Controllers.ReportSource Source()
        {
            var doc = RasClientDocumentTests.NewReport();
            doc.DataDefController.GroupController.Add(-1, new GroupClass { ConditionField = RasClientDocumentTests.Field(doc, "{Customers.Country}") });
            var dir = Path.Combine(Path.GetTempPath(), "RasPageTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object folder = dir;
            doc.SaveAs("Shop.rptx", ref folder, 0);
            var file = Path.Combine(dir, "Shop.rptx");
            var x = new XmlDocument();
            x.Load(file);
            var layout = x.CreateDocumentFragment();
            layout.InnerXml = Layout;
            // Replaces the saved file's ReportDefinition element with the Layout fragment, keeping
            // the rest of the saved document, then writes the file back before opening it as a
            // report source.
            x.DocumentElement.ReplaceChild(layout, x.DocumentElement["ReportDefinition"]);
            x.Save(file);
            return new ReportAppFactoryClass().OpenReportSource(file);
        }

        /// <summary>
        /// Unwraps the byte blob that the report source returns into a stream that the factories
        /// can parse.
        /// </summary>
        static Stream Bytes(object blob) => new MemoryStream(((ByteArray)blob).ByteArray);

        [Fact]
        public void ReadsPageOneOfAReportIntoPageObjects()
        {
            var source = Source();

            PageObject page = new PageObjectFactory().GetPage(Bytes(source.GetPage(new PageRequestContextClass { PageNumber = 1 })));

            Assert.Equal(2, source.GetLastPageNumber(new RequestContextClass()));
            Assert.Equal(2, page.LastPageNumber);
            var sections = Enumerable.Range(0, page.SectionInstances.Count).Select(i => page.SectionInstances[i]).ToList();
            // Page 1 is the UK page: page header, UK group header, then one detail section for
            // each of UK's three orders, 10, 30 and 7.
            Assert.Equal(new[] { AreaSectionKind.PageHeader, AreaSectionKind.GroupHeader, AreaSectionKind.Detail, AreaSectionKind.Detail, AreaSectionKind.Detail },
                sections.Select(s => s.Kind).ToArray());
            Assert.Equal(new[] { "Orders by country", "UK", "10", "30", "7" },
                sections.SelectMany(s => Enumerable.Range(0, s.ReportObjectInstances.Count).Select(i => s.ReportObjectInstances[i].getObjectText())).ToArray());
            Assert.Equal("UK", page.SectionInstances[1].TotallerNodeID.GroupName);
            // The rule has no Left, so its right end sits at its Width, 9000.
            Assert.Equal(9000, page.LineObjectInstances[0].BottomRight.X);
        }

        [Fact]
        public void ShowsTheNewReportWizardsBlankTemplateAsItsSections()
        {
            // Opens the blank template shipped with the examples, which fits on one page. Its page
            // header is expected to start 400 units down the page.
            var source = new ReportAppFactoryClass().OpenReportSource(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/DesignHost/ItemTemplates/CSharp/RaltaNix.rpt")));

            PageObject page = new PageObjectFactory().GetPage(Bytes(source.GetPage(new PageRequestContextClass { PageNumber = 1 })));

            Assert.Equal(1, page.LastPageNumber);
            Assert.Equal(new[] { AreaSectionKind.ReportHeader, AreaSectionKind.PageHeader, AreaSectionKind.ReportFooter, AreaSectionKind.PageFooter },
                Enumerable.Range(0, page.SectionInstances.Count).Select(i => page.SectionInstances[i].Kind).ToArray());
            Assert.Equal(400, page.SectionInstances[1].OffsetInPage.Y);
        }

        [Fact]
        public void ReadsTheGroupTreeAndFindsAGroupsPage()
        {
            var source = Source();

            TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(Bytes(source.GetTotaller(new TotallerRequestContextClass())));

            // Tree groups follow the data, UK then US. Each subgroup's path is written as /[name].
            Assert.Equal(new[] { "UK", "US" }, Enumerable.Range(0, tree.TreeRoot.getNumberOfLoadedSubgroups()).Select(i => tree.TreeRoot.getNthSubgroup(i).GroupName).ToArray());
            Assert.Equal("/[US]", tree.TreeRoot.getNthSubgroup(1).GroupNamePath);
            // A group path holding 1 addresses US. FindGroup returns the page where US begins, 2.
            // The last page number asked for within the US node is 1.
            var us = new TotallerNodeIDClass { GroupPath = new GroupPathClass { 1 } };
            Assert.Equal(2, source.FindGroup(new FindGroupRequestContextClass { TotallerNodeID = us }));
            Assert.Equal(1, source.GetLastPageNumber(new RequestContextClass { TotallerNodeID = us }));
        }

        [Fact]
        public void NamesADateGroupInTheTreeAsThePagesShowIt()
        {
            var data = new System.Data.DataSet("Visits");
            data.Tables.Add("Visits").Columns.Add("Arrived", typeof(DateTime));
            data.Tables[0].Rows.Add(new DateTime(2024, 1, 15, 8, 30, 0));
            ReportClientDocument doc = new ReportClientDocumentClass();
            doc.New();
            doc.DatabaseController.SetDataSource(new AlraLios.ReportAppServer.DataSetConversion.AdoNetDataSetWrapper { DotNetDataSet = data }, "", "");
            doc.DatabaseController.AddTable(new TableClass { Name = "Visits" }, null);
            // Groups on a date-time column. The report source comes from the document through the
            // internal interface, with no file saved, and the single group's name is expected as
            // the date alone in year-month-day form, without the time.
            RasClientDocumentTests.Group(doc, "{Visits.Arrived}");
            ((IReportClientDocumentInternal)doc).GetInternalReportSource(out var source);

            TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(Bytes(source.GetTotaller(new TotallerRequestContextClass())));

            Assert.Equal("2024-01-15", tree.TreeRoot.getNthSubgroup(0).GroupName);
        }

        [Fact]
        public void FindsTextOnTheReportsPages()
        {
            var source = Source();

            // Search mode 1 from page 1 finds US on page 2. Mode 0 from page 2 finds 30 on page 1.
            // FR appears on no page, since it has no orders, so its search returns 0.
            Assert.Equal(2, source.FindText(new FindTextRequestContextClass { Text = "US", PageNumber = 1, SearchMode = (CrSearchModeEnum)1 }));
            Assert.Equal(1, source.FindText(new FindTextRequestContextClass { Text = "30", PageNumber = 2, SearchMode = 0 }));
            Assert.Equal(0, source.FindText(new FindTextRequestContextClass { Text = "FR", PageNumber = 1, SearchMode = (CrSearchModeEnum)1 }));
        }
    }
}
