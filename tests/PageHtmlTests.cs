/*
 * Each test reads the test page from `PageStreamTests.Page().Stream()` into a `PageObject` and
 * renders it with `ReportPageRender` or `ReportMobileRender` under one `HtmlOutputSchema`. It then
 * checks fragments of the resulting markup. The tests share no state, since each builds its own
 * page and renderer.
 */
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Web.HtmlReportRender;
using Xunit;

namespace AlraLios.Tests
{
    public class PageHtmlTests
    {
        [Fact]
        public void RendersAPageToHtml()
        {
            // The assertions below rely on this page holding the text "Sales report" and the
            // figure 1,234.50.
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());

            string html = new ReportPageRender().Render(page);

            Assert.Contains("Sales report", html);
            Assert.Contains("1,234.50", html);
            // Spaces are stripped first, so "font-weight: 700" and "font-weight:700" both pass.
            Assert.Contains("font-weight:700", html.Replace(" ", ""));
            Assert.Contains("class=\"crystalstyle\"", html);
        }

        [Fact]
        public void ASectionWithoutAStyleSheetShowsItsBackColour()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());

            string html = new ReportPageRender().Render(page);

            // `[^"]*` cannot cross the closing quote, so the background colour must sit in the
            // same style attribute as z-index:3.
            Assert.Matches("<div style=\"z-index:3;[^\"]*background-color:#FFFFFF", html);
        }

        [Fact]
        public void RendersAPageAsXhtmlAndItsPartsAsCompactHtml()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());

            string xhtml = new ReportPageRender { OutputSchema = HtmlOutputSchema.Xhtml }.Render(page);
            Assert.Contains("Sales report", xhtml);
            Assert.Contains("class=\"crystalstyle\"", xhtml);
            // The Html32 test below expects a crgroup attribute, and XHTML output must not carry
            // one.
            Assert.DoesNotContain("crgroup=", xhtml);

            string chtml = new ReportMobileRender { OutputSchema = HtmlOutputSchema.Chtml, HasNextButton = true }.Render(page);
            // Compact HTML writes the space in the text as &nbsp;.
            Assert.Contains("Sales&nbsp;report", chtml);
            Assert.Contains("1,234.50", chtml);
            // Compact HTML places parts in flow, with no CSS positioning.
            Assert.DoesNotContain("position:", chtml);
            // HasNextButton adds a line break and a link to "navnext" after the parts.
            Assert.Contains("<br><a href=\"navnext\">", chtml);
        }

        [Fact]
        public void Html32PageIsATableWithTheObjectsInItsCells()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());

            string html = new ReportPageRender { OutputSchema = HtmlOutputSchema.Html32 }.Render(page);

            Assert.Contains("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">", html);
            // In Html32 the title's cell spans three columns of the layout table.
            Assert.Matches("<td nowrap=\"true\" colspan=\"3\"><div[^>]*>\\s*<span[^>]*>Sales report</span>", html);
            // `(<[^/][^<]*)*` lets any run of opening tags stand between the bordered inner table
            // and the number.
            Assert.Matches("<td nowrap=\"true\" crgroup=\"database\"><table height=\"17\" border=\"1\"[^<]*(<[^/][^<]*)*1,234.50", html);
            Assert.DoesNotContain("position:absolute;top", html);
            // Html32 carries neither absolute positioning nor text alignment styles.
            Assert.DoesNotContain("text-align", html);
        }

        [Fact]
        public void Html32ColumnsWithNoEdgesSortToNothing()
        {
            PageTableColumns32 columns = new PageTableColumns32();

            // Sorting with no edges must not throw and leaves no columns.
            columns.Sort();

            Assert.Equal(0, columns.Count);
        }

        [Fact]
        public void WmlPartsWriteTheReservedDollarSignTwice()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page("$1,234.50").Stream());

            string wml = new ReportMobileRender { OutputSchema = HtmlOutputSchema.Wml }.Render(page);

            // WML reserves '$', so the page is built with "$1,234.50", and the sign must come out
            // doubled.
            Assert.Contains("$$1,234.50", wml);
        }
    }
}
