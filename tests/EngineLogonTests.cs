/*
 * Each test loads a fresh ReportDocument and reads its result through a plain-text export. The
 * report is either the example OrdersOver.rptx with Least set to 0 or the customers report of
 * EngineSubreportTests. Line ends are turned into \n so that the expected text compares the same
 * on every platform.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// ReportDocument's logons, subreport parameters and clones, and exports with their subreports. The
    /// orders over a least amount (examples/WebSite/Reports/OrdersOver.rptx) come from a database that
    /// lets the user "sales" in with the password "secret"; the customers (EngineSubreportTests.File) show
    /// their orders in place (subreport "Orders") and on demand ("Order list").
    /// </summary>
    public class EngineLogonTests
    {
        static ReportDocument OrdersOver()
        {
            var report = new ReportDocument();
            // The path climbs four folders from the test output folder to the repository's
            // examples folder.
            report.Load(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/WebSite/Reports/OrdersOver.rptx")));
            // A least amount of 0 lets every order through.
            report.SetParameterValue("Least", 0m);
            return report;
        }

        static ReportDocument Customers()
        {
            var report = new ReportDocument();
            report.Load(EngineSubreportTests.File);
            return report;
        }

        static string Text(ReportDocument report)
        {
            return new StreamReader(report.ExportToStream(ExportFormatType.Text)).ReadToEnd().Replace("\r\n", "\n");
        }

        [Fact]
        public void TheTablesReadRowsOnlyOnceTheyLogOnAsTheDatabasesUserOfTheirServerAndDatabase()
        {
            ReportDocument report = OrdersOver();
            report.SetDatabaseLogon("sales", "wrong");
            // With a wrong password VerifyDatabase throws COMException. With the right one it
            // passes, and the export holds order 105.
            Assert.Throws<COMException>(() => report.VerifyDatabase());
            report.SetDatabaseLogon("sales", "secret");
            report.VerifyDatabase();
            Assert.Contains("105", Text(report));

            // The four-argument form logs on the tables of that server and database alone.
            report = OrdersOver();
            TableLogOnInfo logon = report.Database.Tables[0].LogOnInfo;
            // Moves the first table to server db1. A logon for db2, or for db1 with another
            // database, does not match it, so the export throws. Only db1 with Sales.data.xml logs
            // the table on, after which it keeps server db1 and takes the user sales.
            logon.ConnectionInfo.ServerName = "db1";
            report.Database.Tables[0].ApplyLogOnInfo(logon);
            report.SetDatabaseLogon("sales", "secret", "db2", "Sales.data.xml");
            Assert.Throws<COMException>(() => Text(report));
            report.SetDatabaseLogon("sales", "secret", "db1", "Other.data.xml");
            Assert.Throws<COMException>(() => Text(report));
            report.SetDatabaseLogon("sales", "secret", "db1", "Sales.data.xml");
            Assert.Contains("105", Text(report));
            Assert.Equal("db1", report.Database.Tables["Orders"].LogOnInfo.ConnectionInfo.ServerName);
            Assert.Equal("sales", report.Database.Tables["Orders"].LogOnInfo.ConnectionInfo.UserID);
        }

        [Fact]
        public void AnExportHoldsTheInPlaceSubreportsRowsUnderTheRowsTheyLinkTo()
        {
            string text = Text(Customers());

            // The rows of the in-place subreport are indented four spaces under the customer they
            // belong to, with their own header and record count. The on-demand subreport adds
            // nothing to the export, and the main report counts 4 records.
            Assert.Contains("Alpine Goods\n    Orders\n\n    Order  Amount\n    101    250.00\n    106    99.99\n\n    Records: 2\n2   Brick Lane Books\n", text);
            Assert.DoesNotContain("Order list", text);
            Assert.Contains("\nRecords: 4\n", text);
        }

        [Fact]
        public void ASubreportsParameterValueAndCloneAreTheSubreports()
        {
            ReportDocument report = Customers();
            ReportDocument orders = report.OpenSubreport("Orders");
            // A clone of a subreport keeps the subreport's name and tables, not those of the main
            // report.
            Assert.Equal("Orders", ((ReportDocument)orders.Clone()).Name);
            Assert.Equal("Orders", ((ReportDocument)orders.Clone()).Database.Tables[0].Name);

            // Adds a numeric Least parameter to the Orders subreport alone. The three-argument
            // SetParameterValue sets it by subreport name, and the filter then keeps amounts of at
            // least 100: order 101 at 250.00 stays, order 106 at 99.99 goes.
            orders.ReportClientDocument.DataDefController.ParameterFieldController.Add(new ParameterFieldClass { Name = "Least", ReportName = "Orders", Type = CrFieldValueTypeEnum.crFieldValueTypeNumberField });
            report.SetParameterValue("Least", 100m, "Orders");
            orders.ReportClientDocument.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} >= {?Least}");

            string text = Text(report);
            Assert.Contains("    101 ", text);
            Assert.DoesNotContain("    106 ", text);
            // The on-demand subreport has no Least parameter, so setting it there throws
            // ParameterFieldException.
            Assert.Throws<ParameterFieldException>(() => report.SetParameterValue("Least", 1m, "Order list"));
        }
    }
}
