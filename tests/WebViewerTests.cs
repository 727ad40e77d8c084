/*
 * Tests the web viewer in two ways. Over HTTP, it drives Default.aspx, PartsViewer.aspx and
 * ReportService.asmx of the running site. In process, it uses a Viewer subclass that calls the
 * control's life-cycle methods by hand, so properties can be set and the HTML read without a page.
 * Over HTTP, each post carries the hidden fields of the response it follows, so a test's steps
 * depend on the page passed in. The in-process tests check rendered script and markup for page
 * counts, zoom, statusbar, selection formulas and kept state.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// The web viewer page of examples/WebSite (a RaltaNixViewer over a report declared in markup),
    /// driven over HTTP as the client script drives it: a post-back whose event argument is the
    /// viewer event as JSON, with the page's view state and the viewer's state field.
    /// </summary>
    [Collection("WebSite")]
    public class WebViewerTests
    {
        private readonly WebSiteFixture _site;
        public WebViewerTests(WebSiteFixture site) { _site = site; }

        /// <summary>
        /// Shared with WebPromptingTests. It fails the test on any status but 200 and then decodes
        /// the body as UTF-8.
        /// </summary>
        internal static string Text((int Status, string ContentType, byte[] Body) r)
        {
            Assert.Equal(200, r.Status);
            return Encoding.UTF8.GetString(r.Body);
        }

        /// <summary>
        /// The name must come before the value in the same tag. A missing field gives "", which is
        /// still posted. The value is HTML-decoded because the viewer state holds JSON, so
        /// &amp;quot; must turn back into the quotes that the pageNum check looks for.
        /// </summary>
        internal static string Hidden(string html, string name)
        {
            Match m = Regex.Match(html, "name=\"" + Regex.Escape(name) + "\"[^>]*value=\"([^\"]*)\"");
            return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : "";
        }

        /// <summary>Posts one viewer event back on the page last shown.</summary>
        private (int Status, string ContentType, byte[] Body) Event(string page, string json)
        {
            // Always posts to Default.aspx, with the viewer as event target and the JSON as its
            // argument.
            var form = new Dictionary<string, string>
            {
                { "__EVENTTARGET", "viewer" },
                { "__EVENTARGUMENT", json },
                { "__VIEWSTATE", Hidden(page, "__VIEWSTATE") },
                { "__EVENTVALIDATION", Hidden(page, "__EVENTVALIDATION") },
                { "viewer__state", Hidden(page, "viewer__state") },
            };
            return _site.Post("Default.aspx", form);
        }

        [Fact]
        public void ShowsPageOneThenMovesZoomsAndSearches()
        {
            // The first page of the report, which runs to three pages.
            string page1 = Text(_site.Get("Default.aspx"));
            Assert.Contains("bobj.crv.writeWidget(", page1);
            Assert.Contains("Alpine", page1);
            Assert.Contains("\"numPages\":\"3\"", page1);

            // A getPage of -1 gives the last page, page 3.
            string last = Text(Event(page1, "{\"getPage\":\"-1\"}"));
            Assert.Contains("\"pageNum\":3", last);
            Assert.Contains("Harbour", last);
            // a page past the end (next on the last page, or typed) is the last page, and its number is shown and kept
            string past = Text(Event(last, "{\"getPage\":\"9\"}"));
            Assert.Contains("\"curPage\":3", past);
            Assert.Contains("\"pageNum\":3}", Hidden(past, "viewer__state"));

            // Zoom and search both post from page1's state, so neither depends on the page moves
            // above.
            string zoomed = Text(Event(page1, "{\"tb\":\"zoom\",\"value\":\"150\"}"));
            Assert.Contains("\"initialZoom\":150", zoomed);

            string found = Text(Event(page1, "{\"tb\":\"search\",\"text\":\"Canada\"}"));
            Assert.Contains("\"pageNum\":2", found);
        }

        [Fact]
        public void AZoomValueTooLargeForANumberLeavesTheZoomAsItWas()
        {
            string page1 = Text(_site.Get("Default.aspx"));
            // 99999999999 does not fit an int, so the zoom stays at its default 100 and the page
            // still renders.
            string zoomed = Text(Event(page1, "{\"tb\":\"zoom\",\"value\":\"99999999999\"}"));
            Assert.Contains("\"initialZoom\":100", zoomed);
            Assert.Contains("Alpine", zoomed);
        }

        [Fact]
        public void DrillsIntoAGroupOfTheGroupTree()
        {
            string page1 = Text(_site.Get("Default.aspx"));
            // A group tree event: the branch and group name select only Canada's rows.
            string drilled = Text(Event(page1, "{\"brch\":\"1\",\"drillname\":\"Canada\"}"));
            Assert.Contains("\"drillname\":\"Canada\"", drilled);
            Assert.Contains("Lakeside", drilled);
            Assert.DoesNotContain("Alpine", drilled);
        }

        [Fact]
        public void DrillLinkOfAGroupHeaderDrillsIntoItsGroup()
        {
            // Page 2 is fetched by a getPage event, and then its own drill link is parsed from the
            // markup.
            string page2 = Text(Event(Text(_site.Get("Default.aspx")), "{\"getPage\":\"2\"}"));
            // the page's own link: a script URL calling the client script's viewerEvent
            Match link = Regex.Match(page2, "href=\\\\\"javascript:bobj\\.crv\\.viewerEvent\\(&#39;viewer&#39;,&#39;drilldown&#39;,&#39;(\\d+)&#39;\\);\\\\\"[^>]*>Canada");
            // In the rendered page, the link sits inside a script string, so its quotes appear as
            // backslash-quote and its apostrophes as &#39;. The captured digits are the drill id
            // posted back next.
            Assert.True(link.Success);
            string drilled = Text(Event(page2, "{\"drilldown\":\"" + link.Groups[1].Value + "\"}"));
            Assert.Contains("Lakeside", drilled);
            Assert.DoesNotContain("Alpine", drilled);
        }

        [Fact]
        public void ExportListOffersWhatTheReportSourceExports()
        {
            string page1 = Text(_site.Get("Default.aspx"));
            var offered = new List<string>();
            // First the availableFormats array is cut out, then every "value" inside it is
            // collected in order.
            foreach (Match m in Regex.Matches(Regex.Match(page1, "\"availableFormats\":\\[[^\\]]*\\]").Value, "\"value\":\"([^\"]*)\""))
                offered.Add(m.Groups[1].Value);
            // Order counts here, since Equal compares the sequences item by item.
            Assert.Equal(new[] { "FenraBex", "PDF", "EditableRTF", "RTF", "CharacterSeparatedValues", "XML" }, offered);
            // each one exports
            foreach (string format in offered)
                Assert.Equal(200, Event(page1, "{\"tb\":\"crexport\",\"text\":\"" + format + "\",\"range\":\"false\",\"from\":\"0\",\"to\":\"0\"}").Status);
        }

        [Fact]
        public void ExportReturnsAFile()
        {
            string page1 = Text(_site.Get("Default.aspx"));
            var export = Event(page1, "{\"tb\":\"crexport\",\"text\":\"CharacterSeparatedValues\",\"range\":\"false\",\"from\":\"0\",\"to\":\"0\"}");
            Assert.Equal(200, export.Status);
            Assert.StartsWith("text/csv", export.ContentType);
            // The CSV body holds each order as a row of country, customer, number and amount.
            Assert.Contains("Austria,Alpine Goods,101,250.00", Encoding.UTF8.GetString(export.Body));
        }

        [Fact]
        public void PartsViewerShowsTheDefinedPartsABatchAtATimeAndDrillsIntoAGroup()
        {
            // This page is posted with only its event target and argument. navnext moves to the
            // next batch of parts, so UK replaces Canada.
            var browser = new WebControlsBrowser(_site);
            string parts = browser.Get("PartsViewer.aspx");
            Assert.Equal(200, browser.Status);
            Assert.Contains(">Canada", parts);
            Assert.DoesNotContain(">UK", parts);
            string next = browser.Post("PartsViewer.aspx", new Dictionary<string, string> { { "__EVENTTARGET", "parts" }, { "__EVENTARGUMENT", "navnext" } });
            Assert.Contains(">UK", next);
            Assert.DoesNotContain(">Canada", next);
            // Here the link is plain markup rather than a script string, so the quote is not
            // backslash-escaped. The digits are the group's post-back argument.
            string uk = Regex.Match(next, "__doPostBack\\(&#39;parts&#39;,&#39;(\\d+)&#39;\\);\"[^>]*>UK").Groups[1].Value;
            string drilled = browser.Post("PartsViewer.aspx", new Dictionary<string, string> { { "__EVENTTARGET", "parts" }, { "__EVENTARGUMENT", uk } });
            Assert.Contains("Brick&nbsp;Lane&nbsp;Books", drilled);
            Assert.DoesNotContain(">UK", drilled);
        }

        [Fact]
        public void ReportWebServiceReturnsPagesAndTheGroupTree()
        {
            // The web service's test methods are called by GET with query parameters, and both
            // answers hold a ReturnedString element.
            string page = Text(_site.Get("ReportService.asmx/TestGetPage?sReportPath=Orders.rptx&pageNumber=1"));
            Assert.Contains("ReturnedString", page);
            string tree = Text(_site.Get("ReportService.asmx/TestGetTotaller?sReportPath=Orders.rptx"));
            Assert.Contains("ReturnedString", tree);
        }

        /// <summary>The viewer driven by hand through its life cycle: initialized as it is made, as a page does before it sets the viewer's properties.</summary>
        private class Viewer : AlraLios.Web.RaltaNixViewer
        {
            /// <summary>
            /// In new Viewer { ... }, the initializer's properties are assigned after this
            /// constructor returns, so OnInit runs before them, in the same order as on a page.
            /// </summary>
            public Viewer() { OnInit(System.EventArgs.Empty); }

            /// <summary>
            /// Runs pre-render and then render into a string, so all properties must be set before
            /// the call.
            /// </summary>
            public string Html()
            {
                OnPreRender(System.EventArgs.Empty);
                var html = new System.IO.StringWriter();
                Render(new System.Web.UI.HtmlTextWriter(html));
                return html.ToString();
            }
        }

        [Fact]
        public void AnErrorThePageHandlesShowsItsMessageInsteadOfFailing()
        {
            // The report needs a database logon and prompting is off, so it fails. Marking the
            // error handled makes the viewer render its message instead of throwing.
            var viewer = new Viewer { ID = "viewer", ReportSource = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/OrdersOver.rptx"), EnableDatabaseLogonPrompt = false };
            viewer.Error += (s, e) => e.Handled = true;
            Assert.Contains("Logon failed", viewer.Html());
        }

        [Fact]
        public void AViewerWithoutItsStatusbarLeavesItOut()
        {
            string orders = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/Orders.rptx");
            // The statusbar script is present by default and absent when DisplayStatusbar is
            // false.
            Assert.Contains("bobj.crv.newStatusbar", new Viewer { ID = "viewer", ReportSource = orders }.Html());
            Assert.DoesNotContain("bobj.crv.newStatusbar", new Viewer { ID = "viewer", ReportSource = orders, DisplayStatusbar = false }.Html());
        }

        [Fact]
        public void ASelectionFormulaSetByThePageCountsTheSelectedPages()
        {
            string orders = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/Orders.rptx");
            // Selecting only UK customers leaves one page and no Alpine row.
            string html = new Viewer { ID = "viewer", SelectionFormula = "{Customers.Country} = \"UK\"", ReportSource = orders }.Html();
            Assert.Contains("\"numPages\":\"1\"", html);
            Assert.DoesNotContain("Alpine", html);
        }

        [Fact]
        public void WhatThePageSetsOnAPostbackGoesOverTheKeptState()
        {
            string orders = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/Orders.rptx");
            // The state a first viewer would have saved in its last response.
            string kept = (string)new Viewer { ID = "viewer", ReportSource = orders }.SaveViewStateInternal();
            // the page's Page_Load on the postback, then the viewer's Load with the state of the last response
            var viewer = new Viewer { ID = "viewer", ReportSource = orders, SelectionFormula = "{Customers.Country} = \"UK\"" };
            // The formula is set before the kept state is loaded, and it still wins: one page, not
            // three.
            viewer.LoadViewStateInternal(kept);
            Assert.Contains("\"numPages\":\"1\"", viewer.Html());
        }

        [Fact]
        public void WithoutSeparatePagesThePagesRunOnAsOne()
        {
            // Without separate pages, content from the first and the last page renders together.
            string html = new Viewer { ID = "viewer", ReportSource = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/Orders.rptx"), SeparatePages = false }.Html();
            Assert.Contains("Alpine", html);
            Assert.Contains("Harbour", html);
        }

        [Fact]
        public void AViewTimeSelectionFormulaSelectsWithTheSelectionFormula()
        {
            string orders = System.IO.Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/Orders.rptx");
            // Both formulas apply together: UK rows with an amount over 50, so 180.00 shows and
            // 42.25 does not.
            string html = new Viewer { ID = "viewer", SelectionFormula = "{Customers.Country} = \"UK\"", ViewTimeSelectionFormula = "{Orders.Amount} > 50", ReportSource = orders }.Html();
            Assert.Contains("180.00", html);
            Assert.DoesNotContain("42.25", html);
            Assert.DoesNotContain("Alpine", html);
        }
    }
}
