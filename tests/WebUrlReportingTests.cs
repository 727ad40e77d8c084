/*
 * Tests URL reporting in two ways. ExportHelper.ParseRequest is called directly on a built
 * HttpRequest to check how export_fmt and export_opt become export options. viewrpt.aspx on the
 * running site is asked for a report page, a PDF export and a report the user may not view. The
 * site requests give the enterprise user and password in the query string, and the parameter value
 * either by position (prompt0) or by name (promptex-Country).
 */
using System;
using System.Text;
using System.Web;
using AlraLios.Shared;
using AlraLios.Web.UrlReporting.Internal;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>The export command of URL reporting: the format and page range a request names.</summary>
    public class WebUrlReportingTests
    {
        /// <summary>
        /// HttpRequest is built from a file name, URL and query string alone, so the parser can be
        /// called with no server running.
        /// </summary>
        private static ExportOptions Parse(string query)
        {
            return ExportHelper.ParseRequest(new HttpRequest("viewrpt.aspx", "http://localhost/viewrpt.aspx", query));
        }

        /// <summary>
        /// Square brackets include an end and parentheses exclude it. So "(3-7)" gives pages 4 to
        /// 6, and "[3-7)" gives 3 to 6.
        /// </summary>
        [Theory]
        [InlineData("[3-7]", 3, 7)]
        [InlineData("(3-7)", 4, 6)]
        [InlineData("[3-7)", 3, 6)]
        public void ExportRequestGivesFormatAndPageRange(string range, int first, int last)
        {
            // U2FPDF names PDF, and the part after the colon is the format option. The range is
            // escaped because brackets and parentheses go in the query string.
            ExportOptions options = Parse("export_fmt=U2FPDF:0&export_opt=" + Uri.EscapeDataString(range));

            Assert.Equal(ExportFormatType.PortableDocFormat, options.ExportFormatType);
            var pdf = Assert.IsType<PdfFormatOptions>(options.FormatOptions);
            Assert.True(pdf.UsePageRange);
            Assert.Equal(first, pdf.FirstPageNumber);
            Assert.Equal(last, pdf.LastPageNumber);
        }

        /// <summary>
        /// Each case lacks a usable format option: there is no colon, an empty option, -1, or no
        /// export_fmt at all. Each must throw ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("export_fmt=U2FPDF")]
        [InlineData("export_fmt=U2FPDF:")]
        [InlineData("export_fmt=U2FPDF:-1")]
        [InlineData("sReportMode=part")]
        public void ExportRequestWithoutAFormatOptionIsRefused(string query)
        {
            Assert.Throws<ArgumentException>(() => Parse(query));
        }
    }

    /// <summary>
    /// URL reporting (viewrpt.aspx of examples/WebSite): a request names an enterprise user and a
    /// report object of the server, with its parameter values, and gets the viewer's page or an export.
    /// </summary>
    [Collection("WebSite")]
    public class WebUrlReportingSiteTests
    {
        private readonly WebSiteFixture _site;
        public WebUrlReportingSiteTests(WebSiteFixture site) { _site = site; }

        /// <summary>
        /// Report 202 with a user and password that the site accepts.
        /// </summary>
        private const string Report = "viewrpt.aspx?id=202&apsuser=alice&apspassword=secret";

        [Fact]
        public void ARequestShowsTheReportPageForTheParameterValueItGives()
        {
            // Giving Norway as the first parameter's value shows Bergen Boats and leaves Vienna
            // out of the page.
            var r = _site.Get(Report + "&prompt0=Norway");
            string page = Encoding.UTF8.GetString(r.Body);

            Assert.Equal(200, r.Status);
            Assert.Contains("bobj.crv.newRaltaNixViewer", page);
            Assert.Contains("Bergen&nbsp;Boats", page);
            Assert.DoesNotContain("Vienna", page);
        }

        [Fact]
        public void AnExportRequestReturnsTheReportInTheFormatItNames()
        {
            var r = _site.Get(Report + "&promptex-Country=Austria&cmd=export&export_fmt=U2FPDF:0");
            // ASCII decoding is enough to check the %PDF header and the plain names looked for in
            // the bytes.
            string pdf = Encoding.ASCII.GetString(r.Body);

            Assert.Equal("application/pdf", r.ContentType);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Vienna Velo", pdf);
            Assert.DoesNotContain("Bergen", pdf);
        }

        [Fact]
        public void AReportTheUserMayNotViewIsRefused()
        {
            // The status is not checked; the refusal shows in the body as a message instead of the
            // viewer script.
            string page = Encoding.UTF8.GetString(_site.Get("viewrpt.aspx?id=211&apsuser=alice&apspassword=secret").Body);

            Assert.Contains("may not view", page);
            Assert.DoesNotContain("bobj.crv.newRaltaNixViewer", page);
        }
    }
}
