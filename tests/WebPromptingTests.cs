/*
 * Drives Prompting.aspx and the viewer handler page through the logon and parameter prompts of the
 * OrdersOver report. It also checks the page count a ReportAgent computes after new parameter
 * values. Page steps chain: Event copies the view state, event validation and viewer state fields
 * out of the previous response, so each step must be given the page the last step returned.
 * Handler posts name the report by its source key and carry the event JSON escaped in
 * EventArgument. Text and Hidden come from WebViewerTests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// The page examples/WebSite/Prompting.aspx: the web viewer over Reports/OrdersOver.rptx, whose
    /// database asks for a logon and whose record filter takes the parameter Least (asked for in the
    /// prompt engine's page), and the viewer handler answering prompting requests for the same report.
    /// </summary>
    [Collection("WebSite")]
    public class WebPromptingTests
    {
        private readonly WebSiteFixture _site;
        public WebPromptingTests(WebSiteFixture site) { _site = site; }

        /// <summary>
        /// Text asserts status 200 before decoding, so a failing response stops the test at that
        /// step.
        /// </summary>
        private static string Text((int Status, string ContentType, byte[] Body) r) => WebViewerTests.Text(r);
        private static string Hidden(string html, string name) => WebViewerTests.Hidden(html, name);

        private string Event(string page, string json)
        {
            return Text(_site.Post("Prompting.aspx", new Dictionary<string, string>
            {
                { "__EVENTTARGET", "viewer" },
                { "__EVENTARGUMENT", json },
                { "__VIEWSTATE", Hidden(page, "__VIEWSTATE") },
                { "__EVENTVALIDATION", Hidden(page, "__EVENTVALIDATION") },
                { "viewer__state", Hidden(page, "viewer__state") },
            }));
        }

        private string Handler(string json)
        {
            return Text(_site.Post("RaltaNixViewerHandler.aspx", new Dictionary<string, string>
            {
                { "ServletTask", "PromptingEvent" },
                { "ReportSourceKey", "OrdersOver" },
                { "EventArgument", Uri.EscapeDataString(json) },
            }));
        }

        /// <summary>
        /// Builds the prompt engine's reply. ValueID is "p0=" plus the value, escaped inside the
        /// JSON, so "200" becomes "p0%3D200". ContextID is copied from the page's ContextIDviewer
        /// field so that the reply names the prompt just shown.
        /// </summary>
        private string Answer(string page, string value)
        {
            return Event(page, "{\"crprompt\":\"pmtEngine\",\"isFullPrompt\":true,\"ValueID\":\"" + Uri.EscapeDataString("p0=" + value)
                + "\",\"ContextID\":\"" + Uri.EscapeDataString(Hidden(page, "ContextIDviewer")) + "\"}");
        }

        [Fact]
        public void PromptsForTheMissingValueRefusingAnEmptyOneAndThePanelTakesAnother()
        {
            // The logon fields' names carry a suffix after User- and Password-. They are read from
            // the page rather than written in, and the JSON below uses the full names as keys.
            string logon = Text(_site.Get("Prompting.aspx"));
            string user = Regex.Match(logon, "name=\"(User-[^\"]*)\"").Groups[1].Value;
            string password = Regex.Match(logon, "name=\"(Password-[^\"]*)\"").Groups[1].Value;
            string prompt = Event(logon, "{\"crprompt\":\"logon\",\"" + user + "\":\"sales\",\"" + password + "\":\"secret\"}");
            Assert.Contains("<label>Least amount</label>", prompt);

            // An empty answer is refused with a message naming the parameter, and the page still
            // comes back with status 200.
            string refused = Answer(prompt, "");
            Assert.Contains("The parameter Least has no current value.", refused);

            // orders of at least 200: 250.00 and 610.00
            string page = Answer(refused, "200");
            // Once a value is accepted, the page shows the parameter panel and only orders of at
            // least 200.
            Assert.Contains("bobj.crv.params.newParameterPanel", page);
            Assert.Contains("610.00", page);
            Assert.DoesNotContain("180.00", page);

            // A panel event with value 100 reruns the filter, so 180.00 now appears.
            string taken = Event(page, "{\"crprompt\":\"paramPanel\",\"paramList\":[{\"paramName\":\"Least\",\"value\":[100]}]}");
            Assert.Contains("180.00", taken);
            // an empty value leaves the report its value
            Assert.Contains("180.00", Event(taken, "{\"crprompt\":\"paramPanel\",\"paramList\":[{\"paramName\":\"Least\",\"value\":[]}]}"));
        }

        [Fact]
        public void TheViewerHandlerAnswersALogonPromptingRequest()
        {
            // The page is fetched first. The fixture's single cookie container then carries any
            // session this request set into the handler posts that follow.
            Text(_site.Get("Prompting.aspx"));
            string needed = Handler("{\"eventType\":\"flexPromptingFetchLogon\"}");
            Assert.Contains("\"db\":\"Sales.data.xml\"", needed);
            // The serverID from the fetch answer names the connection that the set-logon request
            // answers.
            string id = Regex.Match(needed, "\"serverID\":\"([^\"]*)\"").Groups[1].Value;
            // The password slot is filled with Replace, not string.Format, because the literal
            // JSON braces would make Format throw.
            string set = "{\"eventType\":\"flexPromptingSetLogon\",\"setLogonData\":[{\"id\":\"" + id + "\",\"username\":\"sales\",\"password\":\"{0}\"}]}";

            // The password goes as UTF-8 bytes in Base64. A wrong one gets the logons list back
            // again, and the right one gets report state.
            Assert.Contains("\"logons\"", Handler(set.Replace("{0}", Convert.ToBase64String(Encoding.UTF8.GetBytes("wrong")))));
            Assert.Contains("\"reportStateInfo\"", Handler(set.Replace("{0}", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")))));
        }

        [Fact]
        public void NewParameterValuesAskForThePageCountAgain()
        {
            // Copies the report to a temp file with a much taller section, so that, as the count
            // below expects, each order takes a page. The data source is pointed by full path at
            // Orders.data.xml, because the copy sits away from the report's own folder.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N") + ".rptx");
            System.IO.File.WriteAllText(path, System.IO.File.ReadAllText(WebSiteFixture.Root + "/examples/WebSite/Reports/OrdersOver.rptx")
                .Replace("Height=\"250\"><ReportObjects>", "Height=\"14000\"><ReportObjects>")
                .Replace("Sales.data.xml", WebSiteFixture.Root + "/examples/WebSite/Reports/Orders.data.xml"));
            var agent = new AlraLios.Web.ReportAgent { ReportSource = new AlraLios.ReportSource.ReportSourceFactory().CreateReportSource(path, null, false, false) };
            // Least 0 selects all six orders and gives six pages, while Least 200 leaves 250.00
            // and 610.00 and gives two pages.
            foreach (decimal least in new[] { 0m, 200m })
            {
                AlraLios.Shared.ParameterValues values = new AlraLios.Shared.ParameterValues();
                values.Add(new AlraLios.Shared.ParameterDiscreteValue { Value = least });
                // Sets the values on the first fetched field and then applies them. LastPageNumber
                // must reflect the new filter, not the count from the earlier pass.
                agent.FetchParameterFields()[0].CurrentValues = values;
                agent.ApplyParameterFields();
                // a page for each order of at least that amount (six, then 250.00 and 610.00)
                Assert.Equal(least == 0m ? 6 : 2, agent.LastPageNumber);
            }
        }
    }
}
