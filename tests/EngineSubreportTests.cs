/*
 * Tests subreports in the report engine, using the example customers report and small reports
 * written to the temp folder. They open subreports and read their definitions, feed a subreport's
 * table, and set a subreport's parameter. They also check the page model and HTML given for
 * in-place and on-demand subreports. Page tests go from Open's report source through GetPage to a
 * PageObjectFactory page, whose section instances and objects are picked by position.
 */
using System;
using System.IO;
using System.Linq;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.Web.HtmlReportRender;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// Subreports of the example report of customers (examples/ReportConsole/Customers.rptx): "Orders" in
    /// place and "Order list" on demand, both linked on the customer id. Alpine Goods, the first customer,
    /// has orders 101 and 106.
    /// </summary>
    public class EngineSubreportTests
    {
        /// <summary>
        /// Absolute path of the example report, four levels above the test binaries.
        /// </summary>
        internal static readonly string File = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/ReportConsole/Customers.rptx"));

        static IReportSource Open()
        {
            // Made with a relative name. ProjectDirectory is set afterward and before any page is
            // asked for, so the name resolves against the example folder.
            IReportSource source = ReportSourceFactoryBase.CreateFactory("").CreateReportSource("Customers.rptx", null, false, false);
            source.ProjectDirectory = Path.GetDirectoryName(File);
            return source;
        }

        static ReportObjectInstance Detail(PageObject page, int n)
        {
            // On page 1, section 1 is the first customer's detail. Object 1 there is the in-place
            // subreport and object 2 the on-demand one.
            return page.SectionInstances[1].ReportObjectInstances[n];
        }

        /// <summary>The text of the first object of each section of the page.</summary>
        internal static string[] Texts(PageObject page)
        {
            // Throws if a section of the page has no objects.
            return Enumerable.Range(0, page.SectionInstances.Count).Select(i => page.SectionInstances[i].ReportObjectInstances[0].getObjectText()).ToArray();
        }

        [Fact]
        public void OpensASubreportAndReadsItsDefinition()
        {
            ReportDocument report = new ReportDocument();
            report.Load(File);

            Assert.Equal(new[] { "Orders", "Order list" }, report.Subreports.Cast<ReportDocument>().Select(s => s.Name));
            ReportDocument orders = report.OpenSubreport("Orders");
            Assert.Equal("Orders", orders.Database.Tables[0].Name);
            Assert.Equal("Amount", orders.ReportDefinition.Sections[0].ReportObjects[1].Name);
            // The main report's detail holds the "Orders" subreport object as its second object.
            Assert.Equal("Orders", ((SubreportObject)report.ReportDefinition.Sections[1].ReportObjects[1]).SubreportName);
            Assert.Contains("106", new StreamReader(orders.ExportToStream(ExportFormatType.Text)).ReadToEnd());
        }

        /// <summary>The subreport's table with one order, 999, of customer 1 (an id of the given value's type).</summary>
        static System.Data.DataTable OneOrder(object customerId)
        {
            // The table takes the subreport table's name. The CustomerId column takes the type of
            // the given id, for example int for 1 and long for 1L.
            var orders = new System.Data.DataTable("Orders");
            orders.Columns.Add("OrderId", typeof(int));
            orders.Columns.Add("CustomerId", customerId.GetType());
            orders.Columns.Add("Amount", typeof(decimal));
            orders.Rows.Add(999, customerId, 5m);
            return orders;
        }

        [Fact]
        public void ARefreshKeepsTheRowsASubreportsTableWasGiven()
        {
            ReportDocument report = new ReportDocument();
            report.Load(File);
            // The rows go in through the subreport's table. The later Refresh must not throw them
            // away.
            report.OpenSubreport("Orders").Database.Tables[0].SetDataSource(OneOrder(1));
            report.Refresh();

            Assert.Contains("999", new StreamReader(report.OpenSubreport("Orders").ExportToStream(ExportFormatType.Text)).ReadToEnd());
        }

        [Fact]
        public void ASubreportLinksOnANumberFieldOfAnotherType()
        {
            ReportDocument report = new ReportDocument();
            report.Load(File);
            // The id is a long here, while the main report's key field has another type. Linking
            // must still match on the number.
            report.OpenSubreport("Orders").Database.Tables[0].SetDataSource(OneOrder(1L));

            // Order 999 appears, right-aligned, in the main report's text export.
            Assert.Contains("    999", new StreamReader(report.ExportToStream(ExportFormatType.Text)).ReadToEnd());
        }

        [Fact]
        public void ASubreportsDocumentSetsItsOwnParameter()
        {
            string path = Path.Combine(Path.GetTempPath(), "least-" + Guid.NewGuid().ToString("N") + ".rptx");
            // One detail section holding subreport "Least", which declares a number parameter of
            // the same name.
            System.IO.File.WriteAllText(path, @"<ReportClientDocument><ReportDefinition><Areas><Area Name=""DetailArea1"" Kind=""crAreaSectionKindDetail""><Sections>
  <Section Name=""DetailSection1"" Kind=""crAreaSectionKindDetail""><ReportObjects><SubreportObject Name=""Sub"" Kind=""crReportObjectKindSubreport"" SubreportName=""Least""><Subreport>
    <Database><Tables><Table Name=""Orders"" Alias=""Orders"" /></Tables></Database>
    <DataDefinition><ParameterFields><ParameterField Name=""Least"" Type=""crFieldValueTypeNumberField"" Usage=""1"" /></ParameterFields></DataDefinition>
  </Subreport></SubreportObject></ReportObjects></Section></Sections></Area></Areas></ReportDefinition></ReportClientDocument>");
            ReportDocument report = new ReportDocument();
            report.Load(path);
            // The parameter is set through the subreport's own document.
            report.OpenSubreport("Least").SetParameterValue("Least", 50m);

            // The main report sees the value under the parameter's name and the subreport's name.
            Assert.Equal(50m, ((ParameterDiscreteValue)report.DataDefinition.ParameterFields["Least", "Least"].CurrentValues[0]).Value);
        }

        [Fact]
        public void APageShowsAnInPlaceSubreportsRowsAndAnOnDemandSubreportsLinkAsHtml()
        {
            using (IReportSource source = Open())
            {
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));

                SubreportObjectInstance inPlace = (SubreportObjectInstance)Detail(page, 1);
                Assert.Equal("Orders", inPlace.SubreportName);
                // The first object of each section of the in-place subreport's page gives Alpine
                // Goods' orders, 101 and 106.
                Assert.Equal(new[] { "101", "106" }, Texts(inPlace.SubreportPage));
                SubreportObjectInstance onDemand = (SubreportObjectInstance)Detail(page, 2);
                Assert.True(onDemand.IsOnDemandSubreport);
                Assert.Equal("Order list", onDemand.SubreportName);

                string html = new ReportPageRender().Render(page);
                // The in-place rows are rendered as cells, and the on-demand subreport as a link
                // whose spaces become &nbsp;.
                Assert.Contains(">106<", html);
                Assert.Contains("Order&nbsp;list</a>", html);
            }
        }

        [Fact]
        public void AnOnDemandSubreportsLinkTextIsHtmlEncoded()
        {
            using (IReportSource source = Open())
            {
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));
                ((SubreportObjectInstance)Detail(page, 2)).DisplayString = "Orders & returns";

                // The ampersand is encoded as &amp; before spaces become &nbsp;, so the link text
                // stays valid HTML.
                Assert.Contains("Orders&nbsp;&amp;&nbsp;returns</a>", new ReportPageRender().Render(page));
            }
        }

        [Fact]
        public void AnOnDemandSubreportsLinkTableTakesTheObjectsWidth()
        {
            using (IReportSource source = Open())
            {
                // 1800 twips is 1800 / 1440 = 1.25 inches, and 1.25 × 96 = 120 pixels.
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));

                // 1800 twips at 96 dpi
                Assert.Contains("<table width=\"120\" border=\"0\"", new ReportPageRender().Render(page));
            }
        }

        /// <summary>Orders of a database that asks for a logon (Sales.data.xml), each with its amount in place.</summary>
        [Fact]
        public void AnInPlaceSubreportOfASecuredDatabaseShowsItsRowsOnceTheRequestLogsOn()
        {
            // A fresh folder gets a copy of the database that asks for a logon.
            string dir = Path.Combine(Path.GetTempPath(), "secured-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            System.IO.File.Copy(Path.Combine(Path.GetDirectoryName(File), "../WebSite/Reports/Sales.data.xml"), Path.Combine(dir, "Sales.data.xml"));
            // Each order row holds an in-place subreport linked on OrderId, which shows only that
            // order's currency Amount.
            System.IO.File.WriteAllText(Path.Combine(dir, "Secured.rptx"), @"<ReportClientDocument><Database><Tables><Table Name=""Orders"" Alias=""Orders"" /></Tables></Database>
<ReportDefinition><Areas><Area Name=""D"" Kind=""crAreaSectionKindDetail""><Sections><Section Name=""D1"" Kind=""crAreaSectionKindDetail"" Height=""300""><ReportObjects>
  <SubreportObject Name=""Sub"" SubreportName=""Amount"" Width=""2000"" Height=""300""><Subreport><Link Field=""{Orders.OrderId}"" SubreportField=""{Orders.OrderId}"" />
    <Database><Tables><Table Name=""Orders"" Alias=""Orders"" /></Tables></Database>
    <DataDefinition><ResultFields><DBField Name=""Amount"" TableAlias=""Orders"" FormulaForm=""{Orders.Amount}"" Type=""crFieldValueTypeCurrencyField"" /></ResultFields></DataDefinition>
    <ReportDefinition><Areas><Area Name=""D"" Kind=""crAreaSectionKindDetail""><Sections><Section Name=""D1"" Kind=""crAreaSectionKindDetail"" Height=""250""><ReportObjects>
      <FieldObject Name=""A"" DataSource=""{Orders.Amount}"" FieldValueType=""crFieldValueTypeCurrencyField"" Width=""1500"" Height=""250"" />
    </ReportObjects></Section></Sections></Area></Areas></ReportDefinition>
  </Subreport></SubreportObject>
</ReportObjects></Section></Sections></Area></Areas></ReportDefinition><Data File=""Sales.data.xml"" /></ReportClientDocument>");
            PageRequestContext request = new PageRequestContext { PageNumber = 1 };
            // The logon goes in the request's report state, from which the subreport's database is
            // opened.
            request.ReportState.LogOnInfo.Add(new TableLogOnInfo { ConnectionInfo = new ConnectionInfo { UserID = "sales", Password = "secret" } });

            using (IReportSource source = ReportSourceFactoryBase.CreateFactory("").CreateReportSource("Secured.rptx", null, false, false))
            {
                source.ProjectDirectory = dir;
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(request));

                // The first object of the page's single section is the subreport, and its page
                // shows one amount.
                Assert.Equal(new[] { "250.00" }, Texts(((SubreportObjectInstance)page.SectionInstances[0].ReportObjectInstances[0]).SubreportPage));
            }
            // The folder is deleted only if the assertion above passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheWebViewersPageLinksASubreportToThePageItLiesOn()
        {
            using (IReportSource source = Open())
            {
                var agent = new AlraLios.Web.ReportAgent { ReportSource = source };
                // Renders page 1 through the web viewer's agent, given "drill('" and the viewer
                // name "viewer".
                string html = agent.RenderPage("", "drill('", "", "", "", "", "", "viewer", true, 100, false).Body;

                // "0:name:context:page:x-y:tab", page 1
                Assert.Contains("subrpt=0%3aT3JkZXJz%3a%3a1%3a", html);
            }
        }

        [Fact]
        public void ADrillIntoAnOnDemandSubreportGivesTheRowsOfItsRow()
        {
            using (IReportSource source = Open())
            {
                PageObject page = new PageObjectFactory().GetPage(source.GetPage(new PageRequestContext { PageNumber = 1 }));
                // Section 2 is the detail of the second customer, the row the drill points at.
                SectionInstance second = page.SectionInstances[2];
                PageRequestContext drill = new PageRequestContext { PageNumber = 1 };
                drill.SubreportContext = new SubreportContext { SubreportName = "Order list", PageNumber = 1 };
                // The drill position is given in twips: x lands on the on-demand object, and y is
                // that row's offset on the page.
                drill.SubreportContext.Position = new System.Drawing.Point(6800, second.OffsetInPage.Y);

                PageObject list = new PageObjectFactory().GetPage(source.GetPage(drill));

                // The first object of each section of the drilled page gives the subreport's name,
                // then the second customer's orders 102 and 103.
                Assert.Equal(new[] { "Order list", "102", "103" }, Texts(list));
            }
        }
    }
}
