/*
 * Tests the shared request and parameter types. Requests are round-tripped through JSON and XML
 * serialization and copied with Clone, and the tests check which parts survive. They also check
 * that `ReportSourceFactory` hands a `ServerFileReport`'s source to a caller, and that merging and
 * binding work on a wrapped parameter set. `PageSource` is the one report source used; only its
 * `GetPage` is called by these tests.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using Xunit;

namespace AlraLios.Tests
{
    public class SharedRequestTests
    {
        /// <summary>
        /// A report source that serves the test page (test use only).
        /// </summary>
        private class PageSource : ReportSourceBase
        {
            /// <summary>
            /// The page is built with the requested page number, so a test can see the number pass
            /// through the factory's source.
            /// </summary>
            public override Stream GetPage(PageRequestContext request) { return PageStreamTests.Page("9", request.PageNumber).Stream(); }
            public override void Dispose() { }
            /// <summary>
            /// No test here calls this or any member below that throws, so a call would fail the
            /// test.
            /// </summary>
            public override Stream GetTotaller(TotallerRequestContext request) { throw new NotImplementedException(); }
            public override int GetLastPageNumber(ReportPageRequestContext request) { throw new NotImplementedException(); }
            public override int FindText(FindTextRequestContext request) { throw new NotImplementedException(); }
            public override int FindGroup(FindGroupContext request) { throw new NotImplementedException(); }
            public override TotallerNodeID DrillGraph(DrillDownRequestContext request) { throw new NotImplementedException(); }
            public override TotallerNodeID DrillPartGraph(DrillReportPartRequestContext request) { throw new NotImplementedException(); }
            public override void Refresh(RequestContext request) { throw new NotImplementedException(); }
            public override Stream ExportToStream(ExportRequestContext request) { throw new NotImplementedException(); }
            public override ReportInfo GetReportInfo(RequestContext request) { throw new NotImplementedException(); }
            public override DataSet GetGroupLevelData(GroupLevelDataRequest request) { throw new NotImplementedException(); }
            public override Stream GetReportParts(ReportPartRequestContext request) { throw new NotImplementedException(); }
            public override ResponseContext DoParameterPrompting(PromptingRequestContext request) { throw new NotImplementedException(); }
            public override ParameterFields GetPromptParameterFields(RequestContext request) { throw new NotImplementedException(); }
            /// <summary>
            /// The invariant culture keeps number and date text the same on every machine.
            /// </summary>
            public override CultureInfo PreferredViewingLocale { get { return CultureInfo.InvariantCulture; } }
            public override CultureInfo ProductLocale { get { return CultureInfo.InvariantCulture; } }
            public override string ProjectDirectory { get; set; }
            public override object DataSource { get; set; }
        }

        [Fact]
        public void HandsAServerFileReportToAViewerThroughTheFactory()
        {
            ServerFileReport report = new ServerFileReport();
            report.ReportPath = @"Sales\Orders.rpt";
            report.ReportSource = new PageSource();

            // The factory is built from its class name constant rather than with new, so the name
            // lookup is exercised too.
            IReportSourceFactory factory = ReportSourceFactoryBase.CreateFactory(ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME);
            // The source serves pages from the report's `ReportSource`, so the request reaches
            // `PageSource.GetPage`.
            IReportSource source = factory.CreateReportSource(report, null, false, false);
            PageRequestContext request = new PageRequestContext();
            request.PageNumber = 2;
            PageObject page = new PageObjectFactory().GetPage(source.GetPage(request));

            // Page 2 was asked for and page 2 came back, so the number crossed the factory source
            // and the page stream intact.
            Assert.Equal(2, page.PageNumber);
        }

        [Fact]
        public void FactoryNamesAndSourcesItCannotUseAreRefused()
        {
            // An assembly-qualified name resolves to the factory type.
            Assert.IsType<ReportSourceFactory>(ReportSourceFactoryBase.CreateFactory("AlraLios.ReportSource.ReportSourceFactory, AlraLios.FenraBex.Engine"));
            // A type that exists but is not a factory is refused with `ArgumentException`.
            Assert.Throws<ArgumentException>(() => ReportSourceFactoryBase.CreateFactory("AlraLios.Shared.SharedUtils"));
            // A bare `ServerFileReport`, with neither path nor source set, is refused.
            Assert.Throws<ArgumentException>(() => new ReportSourceFactory().CreateReportSource(new ServerFileReport(), null, false, false));
        }

        [Fact]
        public void APageRequestTravelsAsJson()
        {
            PageRequestContext request = new PageRequestContext();
            request.PageNumber = 4;
            request.SubreportContext = new SubreportContext();
            // The embedded quotes check that the JSON writer escapes them and the reader restores
            // them.
            request.SubreportContext.SubreportName = "Orders \"by\" month";
            request.SubreportContext.Position = new System.Drawing.Point(120, 45);
            request.ViewContext = new TotallerNodeID();
            request.ViewContext.GroupLevel = 2;
            request.ViewContext.GroupPath = new int[] { 0, 3 };

            // The request goes to text and back, not object to object, so the string form itself
            // must parse.
            string text = request.ToJSON().ToString();
            PageRequestContext back = PageRequestContext.FromJSON(new JsonObject(text));

            Assert.Equal(4, back.PageNumber);
            // Subreports are compared with `MatchSubreport`, since `back` is a different instance.
            Assert.True(back.SubreportContext.MatchSubreport(request.SubreportContext));
            // `Assert.Equal` compares the arrays element by element, so {0, 3} must come back in
            // order.
            Assert.Equal(new int[] { 0, 3 }, back.ViewContext.GroupPath);
        }

        [Fact]
        public void ARequestWithParameterValuesTravelsAsXml()
        {
            ExportRequestContext request = new ExportRequestContext();
            ParameterField field = new ParameterField();
            field.ParameterFieldName = "Region";
            field.CurrentValues.AddValue("West");
            // A range sits beside the discrete "West", so the value list holds both kinds and each
            // must keep its type through XML.
            field.CurrentValues.AddRange(1, 9, RangeBoundType.BoundInclusive, RangeBoundType.NoBound);
            request.ReportState.ParameterFieldInfo.Add(field);
            request.ExportInfo = new ExportOptions();
            // `FormatOptions` is set to a derived type, and the check at the end needs that
            // concrete type back, not just the base.
            request.ExportInfo.FormatOptions = new ExcelFormatOptions();

            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(ExportRequestContext));
            StringWriter text = new StringWriter();
            xml.Serialize(text, request);
            ExportRequestContext back = (ExportRequestContext)xml.Deserialize(new StringReader(text.ToString()));

            // The field is read by position, so the serializer must keep list order.
            ParameterValues values = ((ParameterField)back.ReportState.ParameterFieldInfo[0]).CurrentValues;
            Assert.Equal("West", ((ParameterDiscreteValue)values[0]).Value);
            Assert.True(values[1].IsRange);
            Assert.IsType<ExcelFormatOptions>(back.ExportInfo.FormatOptions);
        }

        [Fact]
        public void ADiscreteValueKeepsItsAncestorsThroughXml()
        {
            // `Ancestors` is a list of the same type, so the serializer has to write values nested
            // inside a value.
            ParameterDiscreteValue value = new ParameterDiscreteValue { Value = "Seattle" };
            value.Ancestors = new System.Collections.Generic.List<ParameterDiscreteValue> { new ParameterDiscreteValue { Value = "USA" } };

            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(ParameterDiscreteValue));
            StringWriter text = new StringWriter();
            xml.Serialize(text, value);
            ParameterDiscreteValue back = (ParameterDiscreteValue)xml.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("USA", back.Ancestors[0].Value);
        }

        [Fact]
        public void JsonTellsAnExplicitNullFromAValue()
        {
            JsonObject json = new JsonObject("{'a': null, 'b': [1, 2.5, \"x\\u0041\"], 'c': true}");

            // An explicit null is reported by `IsNull` and still counts as a present key.
            Assert.True(json.IsNull("a"));
            Assert.True(json.ContainsKey("a"));
            Assert.Equal("xA", json.GetJsonArray("b").GetString(2));
            // A missing key gives the supplied default, 7, instead of throwing.
            Assert.Equal(7, json.GetIntOptional("missing", 7));
            Assert.True(json.GetBoolean("c"));
            // An object with no closing brace is refused with `FormatException`.
            Assert.Throws<FormatException>(() => new JsonObject("{\"a\": 1"));
        }

        [Fact]
        public void CopiedRequestsOwnTheirParts()
        {
            ExportRequestContext export = new ExportRequestContext();
            export.ExportInfo = new ExportOptions();
            export.ExportInfo.FormatOptions = new ExcelFormatOptions();
            export.SubreportContext = new SubreportContext();
            export.SubreportContext.SubreportName = "Detail";

            // `Clone` must copy `ExportInfo`, its `FormatOptions` and `SubreportContext`, so that
            // changing the copy leaves the original as it was.
            ExportRequestContext copy = (ExportRequestContext)export.Clone();
            ((ExcelFormatOptions)copy.ExportInfo.FormatOptions).ShowGridLines = true;
            copy.SubreportContext.SubreportName = "Other";

            Assert.False(((ExcelFormatOptions)export.ExportInfo.FormatOptions).ShowGridLines);
            Assert.Equal("Detail", export.SubreportContext.SubreportName);
        }

        [Fact]
        public void WholeNumberParameterValuesAreKeptAsDecimals()
        {
            ParameterValues values = new ParameterValues();
            // `AddValue` returns the value it stored, so the test can inspect it directly.
            ParameterDiscreteValue value = values.AddValue(42);

            // A whole number is stored as a decimal, so 42 comes back as 42m.
            Assert.IsType<decimal>(value.Value);
            // Equality is by value, so a separately built value holding 42m is equal.
            Assert.Equal(new ParameterDiscreteValue { Value = 42m }, value);
            // A fractional number stays a double.
            Assert.IsType<double>(values.AddValue(2.5).Value);
            Assert.False(value.IsRange);
        }

        /// <summary>
        /// A report's own parameter set, which a ParameterFields wraps (test use only).
        /// </summary>
        private class ReportParameters : ParameterFields, IParameters { }

        [Fact]
        public void MergedAnswersReplaceTheFieldsOfAWrappedParameterSet()
        {
            ReportParameters report = new ReportParameters();
            // The report's own "Least" has no value, and the answer for "Least" holds 200.
            report.Add("Least", ParameterValueKind.NumberParameter, DiscreteOrRangeKind.DiscreteValue, "");
            ParameterFields answers = new ParameterFields();
            ParameterField least = answers.Add("Least", ParameterValueKind.NumberParameter, DiscreteOrRangeKind.DiscreteValue, "");
            least.CurrentValues.AddValue(200);

            // The wrapper is thrown away at once, so the checks on `report` show that `Merge`
            // writes through to the wrapped set.
            new ParameterFields((IParameters)report).Merge(answers);

            Assert.Equal(1, report.Count);
            // The merge puts in the answer's own field object rather than copying its values, and
            // adds no second "Least".
            Assert.Same(least, report[0]);
        }

        [Fact]
        public void AWrappedParameterSetBindsByPosition()
        {
            ReportParameters report = new ReportParameters();
            report.Add("Least", ParameterValueKind.NumberParameter, DiscreteOrRangeKind.DiscreteValue, "");

            // `BindingSource` reads through the wrapper, and `Current` is the item at position 0.
            System.Windows.Forms.BindingSource binding = new System.Windows.Forms.BindingSource(new ParameterFields((IParameters)report), null);

            Assert.Equal("Least", ((ParameterField)binding.Current).ParameterFieldName);
        }

        [Fact]
        public void AServerFileReportKeepsItsPathInItsUri()
        {
            ServerFileReport report = new ServerFileReport();
            // The leading backslash and the space in the path must survive the URI's encoding.
            report.ReportPath = @"\Sales\Orders 2024.rpt";

            ServerFileReport back = ServerFileReport.FromUri(report.ToUri());

            Assert.Equal(report.ReportPath, back.ReportPath);
            // A URI in another scheme is refused with `FenraBexException`.
            Assert.Throws<FenraBexException>(() => ServerFileReport.FromUri("http://host/x.rpt"));
        }
    }
}
