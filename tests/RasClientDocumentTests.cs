/*
 * Tests of the report client document's controllers against a small in-memory shop DataSet: each
 * test builds a report with NewReport, changes it through a controller (tables, links, groups,
 * filters, parameters, formulas, summaries, cube), and reads back rows, totals, exports or saved
 * files. Rows, Field and Group are shared helpers, and RasCommTests and RasPageTests reuse
 * NewReport, Field and Group. Row values are checked by column position, in the order the result
 * fields were added: Country is 0, Amount is 1, and any added field follows from 2.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.DataSetConversion;
using AlraLios.ReportAppServer.ReportDefModel;
using Xunit;

namespace AlraLios.Tests
{
    public class RasClientDocumentTests
    {
        /// <summary>
        /// Builds the test data: four customers and four orders. customerId changes only the type
        /// of Orders.CustomerId and defaults to int. With an equal join on Id the joined rows are
        /// UK 10, UK 30, US 5 and UK 7, which total 52. Customer 4, FR, has no orders and so drops
        /// out of every inner-join result.
        /// </summary>
        internal static System.Data.DataSet Shop(Type customerId = null)
        {
            var ds = new System.Data.DataSet("Shop");
            var c = ds.Tables.Add("Customers");
            c.Columns.Add("Id", typeof(int));
            c.Columns.Add("Country", typeof(string));
            c.Rows.Add(1, "UK"); c.Rows.Add(2, "US"); c.Rows.Add(3, "UK"); c.Rows.Add(4, "FR");
            var o = ds.Tables.Add("Orders");
            o.Columns.Add("CustomerId", customerId ?? typeof(int));
            o.Columns.Add("Amount", typeof(decimal));
            o.Rows.Add(1, 10m); o.Rows.Add(1, 30m); o.Rows.Add(2, 5m); o.Rows.Add(3, 7m);
            return ds;
        }

        /// <summary>A new report over Shop(): customers linked to their orders, showing country and amount.</summary>
        internal static ReportClientDocument NewReport(CrTableJoinTypeEnum join = CrTableJoinTypeEnum.crTableJoinTypeEqualJoin)
        {
            // Starts a blank document and attaches Shop() as its data. The two tables are added
            // before the link and the result fields, so that Field can find their fields by
            // formula form. join lets a test pick an outer join instead of the default equal join.
            ReportClientDocument doc = new ReportClientDocumentClass();
            doc.New();
            doc.DatabaseController.SetDataSource(new AdoNetDataSetWrapper { DotNetDataSet = Shop() }, "", "");
            doc.DatabaseController.AddTable(new TableClass { Name = "Customers" }, null);
            doc.DatabaseController.AddTable(new TableClass { Name = "Orders" }, null);
            var link = new TableLinkClass { SourceTableAlias = "Customers", TargetTableAlias = "Orders", JoinType = join };
            // The link joins Customers.Id to Orders.CustomerId. Both fields are looked up only
            // after both AddTable calls, so the lookups have the tables to search.
            link.SourceFields.Add(Field(doc, "{Customers.Id}"));
            link.TargetFields.Add(Field(doc, "{Orders.CustomerId}"));
            doc.DatabaseController.AddTableLink(link);
            // The -1 position appends, so Country lands in column 0 and Amount in column 1 of
            // every row that Rows returns.
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{Customers.Country}"));
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{Orders.Amount}"));
            return doc;
        }

        internal static ISCRField Field(ReportClientDocument doc, string formulaForm) => doc.DataDefController.FindFieldByFormulaForm(formulaForm);

        /// <summary>
        /// Reads the whole report's rows through an empty group path and turns each record into an
        /// array of its values, in result-field order.
        /// </summary>
        static object[][] Rows(ReportClientDocument doc) =>
            doc.RowsetController.GetRowset(new GroupPathClass(), null).Records.Cast<ISCRRecord>().Select(r => r.Cast<object>().ToArray()).ToArray();

        /// <summary>
        /// Appends a group on the given field after any existing groups, so the first call makes
        /// group 0.
        /// </summary>
        internal static void Group(ReportClientDocument doc, string formulaForm) =>
            doc.DataDefController.GroupController.Add(-1, new GroupClass { ConditionField = Field(doc, formulaForm) });

        [Fact]
        public void OpensChangesAndSavesAReport()
        {
            // A fresh folder named with a GUID keeps separate runs and tests from reading each
            // other's saved report.
            var dir = Path.Combine(Path.GetTempPath(), "RasTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var doc = NewReport();
            object folder = dir;
            // SaveAs takes the file name and the folder separately; the file then sits at
            // dir/Shop.rptx, which the next steps open.
            doc.SaveAs("Shop.rptx", ref folder, 0);

            ReportClientDocument reopened = new ReportClientDocumentClass();
            object path = Path.Combine(dir, "Shop.rptx");
            reopened.Open(ref path, 0);
            reopened.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} > 6");
            // Save with no arguments writes back to the path the document was opened from. The
            // third document proves this by finding the filter there.
            reopened.Save();

            ReportClientDocument third = new ReportClientDocumentClass();
            third.Open(ref path, 0);
            Assert.Equal("{Orders.Amount} > 6", third.DataDefinition.RecordFilter.FreeEditingText);
            // The filter Amount > 6 keeps 10, 30 and 7, which all belong to UK customers, and
            // drops US 5.
            Assert.Equal(new[] { "UK", "UK", "UK" }, Rows(third).Select(r => r[0]).ToArray());
        }

        [Fact]
        public void ControllersAddTablesLinksGroupsFiltersParametersAndFormulas()
        {
            var doc = NewReport();
            Group(doc, "{Customers.Country}");
            doc.DataDefController.ParameterFieldController.Add(new ParameterFieldClass { Name = "Least", Type = CrFieldValueTypeEnum.crFieldValueTypeNumberField });
            doc.DataDefController.ParameterFieldController.SetCurrentValue("", "Least", 6m);
            // Taxed doubles the amount. Added as the third result field, it shows up in column 2.
            doc.DataDefController.FormulaFieldController.AddByName("Taxed", "{Orders.Amount} * 2", CrFormulaSyntaxEnum.crFormulaSyntaxRaltaNix);
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{@Taxed}"));
            doc.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} > {?Least}");

            Assert.Equal(2, doc.Database.Tables.Count);
            Assert.Single(doc.Database.TableLinks.Cast<object>());
            Assert.Equal(new[] { "UK", "UK", "UK" }, Rows(doc).Select(r => r[0]).ToArray());
            // The rows that pass the filter are 10, 30 and 7, so Taxed gives 20, 60 and 14.
            Assert.Equal(new[] { 20m, 60m, 14m }, Rows(doc).Select(r => Convert.ToDecimal(r[2])).ToArray());
        }

        [Fact]
        public void TakesASelectionFormulaBeforeTheLogon()
        {
            var doc = NewReport();
            var shop = Shop();
            shop.ExtendedProperties["UserID"] = "sales";
            shop.ExtendedProperties["Password"] = "secret";
            doc.DatabaseController.SetDataSource(new AdoNetDataSetWrapper { DotNetDataSet = shop }, "", "");
            doc.DataDefController.RecordFilterController.SetFormulaText("{Orders.Amount} > 6");
            doc.DatabaseController.logon("sales", "secret");
            Assert.Equal(3, Rows(doc).Length);
        }

        [Fact]
        public void AddsAFormulaOnAParameterStillWithoutAValue()
        {
            var doc = NewReport();
            doc.DataDefController.ParameterFieldController.Add(new ParameterFieldClass { Name = "Rate", Type = CrFieldValueTypeEnum.crFieldValueTypeNumberField });
            // The formula names Rate before Rate has any value. The value 2 arrives only
            // afterwards, and the first row's amount of 10 then gives 20 in column 2.
            doc.DataDefController.FormulaFieldController.AddByName("Gross", "{Orders.Amount} * {?Rate}", CrFormulaSyntaxEnum.crFormulaSyntaxRaltaNix);
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{@Gross}"));
            doc.DataDefController.ParameterFieldController.SetCurrentValue("", "Rate", 2m);
            Assert.Equal(20m, Rows(doc)[0][2]);
        }

        [Fact]
        public void GivesAParameterFieldsValueInTheRecords()
        {
            var doc = NewReport();
            // A string parameter used directly as a result field: its current value is expected in
            // column 2 of the rows.
            doc.DataDefController.ParameterFieldController.Add(new ParameterFieldClass { Name = "Seller", Type = CrFieldValueTypeEnum.crFieldValueTypeStringField });
            doc.DataDefController.ParameterFieldController.SetCurrentValue("", "Seller", "Jörg");
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{?Seller}"));
            Assert.Equal("Jörg", Rows(doc)[0][2]);
        }

        [Fact]
        public void FindsTheFieldsOfAReportFilesTables()
        {
            ReportClientDocument doc = new ReportClientDocumentClass();
            // Opens the example report file relative to the test binaries' folder. The new
            // Orders.CustomerId field is appended, and the test expects the first row's customer
            // id, 1, in column 4.
            object path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/ReportConsole/Orders.rptx"));
            doc.Open(ref path, 0);
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{Orders.CustomerId}"));
            Assert.Equal(1, Rows(doc)[0][4]);
        }

        [Fact]
        public void RemovesTheResultFieldOfItsOwnTable()
        {
            var doc = NewReport();
            // Adds Customers a second time under the alias Again. After Again.Country is added and
            // removed, the original Customers.Country must still be result field 0, so removal has
            // to match the field by alias, not by underlying table.
            doc.DatabaseController.AddTable(new TableClass { Name = "Customers", Alias = "Again" }, null);
            doc.DataDefController.ResultFieldController.Add(-1, Field(doc, "{Again.Country}"));
            doc.DataDefController.ResultFieldController.Remove(Field(doc, "{Again.Country}"));
            Assert.Equal("{Customers.Country}", doc.DataDefinition.ResultFields[0].FormulaForm);
        }

        [Fact]
        public void RowsetControllerReadsRowsAndGroupTotals()
        {
            var doc = NewReport();
            Group(doc, "{Customers.Country}");
            // The sum has no Group set, and its value is read at the top node as the grand total:
            // 10 + 30 + 5 + 7 = 52.
            doc.DataDefinition.SummaryFields.Add(new SummaryFieldClass { Name = "Total", Operation = CrSummaryOperationEnum.crSummaryOperationSum, SummarizedField = Field(doc, "{Orders.Amount}") });

            var top = doc.RowsetController.GetTotallerNode(new GroupPathClass());
            Assert.Equal(4, top.RecordCount);
            Assert.Equal(52m, ((ISCRParameterFieldDiscreteValue)top.SummaryValues[0]).Value);
            // Only countries that have joined rows become groups, so FR is absent. The expected
            // order is UK then US.
            Assert.Equal(new[] { "UK", "US" }, top.Children.Cast<ISCRTotallerNode>().Select(n => n.Name).ToArray());
            var uk = new GroupPathClass();
            // A group path holding index 0 selects the first group, UK, which has the 3 rows 10,
            // 30 and 7.
            uk.Add(0);
            Assert.Equal(3, doc.RowsetController.GetRowset(uk, null).Records.Count);
        }

        [Fact]
        public void JoinsLinkedNumberFieldsOfOtherTypes()
        {
            var doc = NewReport();
            // Here Orders.CustomerId is long while Customers.Id stays int. The join must still
            // compare the values as numbers and give the same four rows as the all-int data.
            doc.DatabaseController.SetDataSource(new AdoNetDataSetWrapper { DotNetDataSet = Shop(typeof(long)) }, "", "");
            Assert.Equal(new[] { "UK", "UK", "US", "UK" }, Rows(doc).Select(r => r[0]).ToArray());
        }

        [Fact]
        public void KeepsTheUnmatchedRowsOfAnOuterJoinsTableListedSecond()
        {
            // Customers left outer join Orders, with Orders listed first: FR, without orders, stays.
            var doc = NewReport(CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin);
            // Inserting Orders at 0 gives Orders, Customers, Orders, and removing index 2 leaves
            // Orders, Customers. The left outer join must still keep FR, last, with no order.
            doc.Database.Tables.Insert(0, doc.Database.Tables[1]);
            doc.Database.Tables.Remove(2);
            Assert.Equal(new[] { "UK", "UK", "US", "UK", "FR" }, Rows(doc).Select(r => r[0]).ToArray());
        }

        [Fact]
        public void JoinsATableListedBeforeTheTableItLinksTo()
        {
            // Customers, Buyer, Orders: Buyer links to Orders only, which comes after it.
            var doc = NewReport();
            // Adds Customers again as Buyer, linked from Orders to Buyer. The reorder then gives
            // Customers, Orders, Buyer, then Customers, Buyer, Orders, Buyer, and after the
            // removal Customers, Buyer, Orders. Each order matches exactly one buyer, so the row
            // count stays 4.
            doc.DatabaseController.AddTable(new TableClass { Name = "Customers", Alias = "Buyer" }, null);
            var link = new TableLinkClass { SourceTableAlias = "Orders", TargetTableAlias = "Buyer" };
            link.SourceFields.Add(Field(doc, "{Orders.CustomerId}"));
            link.TargetFields.Add(Field(doc, "{Buyer.Id}"));
            doc.DatabaseController.AddTableLink(link);
            doc.Database.Tables.Insert(1, doc.Database.Tables[2]);
            doc.Database.Tables.Remove(3);
            Assert.Equal(4, Rows(doc).Length);
        }

        [Fact]
        public void BrowsesTheDistinctValuesOfAField()
        {
            var doc = NewReport();
            // Distinct values come back sorted and include FR, even though FR has no orders. So
            // they are read from the Customers column, not from the joined rows.
            var values = doc.RowsetController.BrowseFieldValues(Field(doc, "{Customers.Country}"), 0);
            Assert.Equal(new object[] { "FR", "UK", "US" }, values.Cast<ISCRParameterFieldDiscreteValue>().Select(v => v.Value).ToArray());
        }

        [Fact]
        public void ExportsToEachFormatItProduces()
        {
            var doc = NewReport();
            // Exports once in every format the document lists and checks a marker for each. CSV
            // and tab text are split on carriage return, so their first line must be exactly the
            // two result-field names. The XML is parsed after any byte-order mark is trimmed and
            // must hold one Record element per joined row, which is 4.
            foreach (ISCRExportOptions o in doc.GetAvailableExportFormats())
            {
                var bytes = doc.PrintOutputController.Export(o.ExportFormatType, 0).ByteArray;
                var text = Encoding.UTF8.GetString(bytes);
                switch (o.ExportFormatType)
                {
                    case CrReportExportFormatEnum.crReportExportFormatPDF: Assert.StartsWith("%PDF-1.4", text); Assert.EndsWith("%%EOF\n", text); break;
                    case CrReportExportFormatEnum.crReportExportFormatRTF: Assert.StartsWith("{\\rtf1", text); break;
                    case CrReportExportFormatEnum.crReportExportFormatCharacterSeparatedValues: Assert.Equal("Country,Amount", text.Split('\r')[0]); break;
                    case CrReportExportFormatEnum.crReportExportFormatTabSeparatedText: Assert.Equal("Country\tAmount", text.Split('\r')[0]); break;
                    case CrReportExportFormatEnum.crReportExportFormatXML: Assert.Equal(4, System.Xml.Linq.XDocument.Parse(text.TrimStart('\uFEFF')).Root.Elements("Record").Count()); break;
                    default: Assert.Contains("UK", text); break;
                }
            }
            // Nine formats are listed. Excel is not among those the exporter produces, and asking
            // for it anyway throws.
            Assert.Equal(9, doc.GetAvailableExportFormats().Count);
            Assert.Throws<NotSupportedException>(() => doc.PrintOutputController.Export(CrReportExportFormatEnum.crReportExportFormatMSExcel, 0));
        }

        [Fact]
        public void ExportsGroupsUnderTheirValuesWithTheirTotals()
        {
            var doc = NewReport();
            Group(doc, "{Customers.Country}");
            // This sum is tied to group 0, so it prints under each country: UK gives 10 + 30 + 7 =
            // 47 and US gives 5. The text export writes each group's name on its own line before
            // its rows. The HTML export gives that name and the total a row spanning both result
            // columns.
            doc.DataDefinition.SummaryFields.Add(new SummaryFieldClass { Name = "Total", Operation = CrSummaryOperationEnum.crSummaryOperationSum, SummarizedField = Field(doc, "{Orders.Amount}"), Group = (ISCRGroup)doc.DataDefinition.Groups[0] });

            var text = Encoding.UTF8.GetString(doc.PrintOutputController.Export(CrReportExportFormatEnum.crReportExportFormatText, 0).ByteArray);
            Assert.Contains("\r\nUK\r\nUK       10\r\nUK       30\r\nUK       7\r\nTotal: 47\r\nUS\r\nUS       5\r\nTotal: 5\r\n", text);
            var html = Encoding.UTF8.GetString(doc.PrintOutputController.Export(CrReportExportFormatEnum.crReportExportFormatHTML, 0).ByteArray);
            Assert.Contains("<tr><td colspan=\"2\">UK</td></tr>\n<tr><td>UK</td><td>10</td></tr>", html);
            Assert.Contains("<tr><td colspan=\"2\">Total: 47</td></tr>", html);
        }

        [Fact]
        public void BrowsesDataSourcesThroughTheConnectionDirectory()
        {
            var doc = NewReport();
            // The connection directory lists data sources by name. The test expects a root named
            // after the DataSet built in Shop(), with children named after its two tables.
            var session = new ReportAppSessionClass();
            session.Initialize();
            var dir = session.CreateConnectionDirManager(0);
            var shop = dir.GetRoots().Cast<ISCRDirectoryItem>().First(i => i.Name == "Shop");
            Assert.Equal(new[] { "Customers", "Orders" }, dir.GetChildren(shop).Cast<ISCRDirectoryItem>().Select(i => i.Name).ToArray());
            var orders = dir.GetTables((ConnectionDirectoryItem)shop).Cast<ISCRTable>().Single(t => t.Name == "Orders");
            // Index 1 of the Orders fields is Amount, following the column order in Shop().
            Assert.Equal("{Orders.Amount}", orders.DataFields[1].FormulaForm);
        }

        [Fact]
        public void KeepsACubeDefinition()
        {
            var doc = NewReport();
            // The measure's expected name is built from the operation and the field name, "Sum of
            // Amount". The dimension's level takes the field name, Country. FindMeasureByName
            // returns the measure's index, 0.
            doc.CubeDefController.AddMeasure(Field(doc, "{Orders.Amount}"), CrSummaryOperationEnum.crSummaryOperationSum);
            doc.CubeDefController.AddDimensionByField(Field(doc, "{Customers.Country}"));

            var cube = doc.DataDefinition.CubeDefinition;
            Assert.Equal("Sum of Amount", cube.Measures[0].Name);
            Assert.Equal("Country", cube.Dimensions[0].HierarchyLevels[0].Name);
            Assert.Equal(0, doc.CubeDefController.FindMeasureByName("Sum of Amount"));
        }
    }
}
