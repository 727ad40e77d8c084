using System;
using System.Web;
using AlraLios.Shared;
using AlraLios.Web.UrlReporting.Internal;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>The export command of URL reporting: the format and page range a request names.</summary>
    public class WebUrlReportingTests
    {
        private static ExportOptions Parse(string query)
        {
            return ExportHelper.ParseRequest(new HttpRequest("viewrpt.aspx", "http://localhost/viewrpt.aspx", query));
        }

        [Theory]
        [InlineData("[3-7]", 3, 7)]
        [InlineData("(3-7)", 4, 6)]
        [InlineData("[3-7)", 3, 6)]
        public void ExportRequestGivesFormatAndPageRange(string range, int first, int last)
        {
            ExportOptions options = Parse("export_fmt=U2FPDF:0&export_opt=" + Uri.EscapeDataString(range));

            Assert.Equal(ExportFormatType.PortableDocFormat, options.ExportFormatType);
            var pdf = Assert.IsType<PdfFormatOptions>(options.FormatOptions);
            Assert.True(pdf.UsePageRange);
            Assert.Equal(first, pdf.FirstPageNumber);
            Assert.Equal(last, pdf.LastPageNumber);
        }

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
}
