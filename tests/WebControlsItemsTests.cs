/*
 * Tests the items grid on EnterpriseItems.aspx, and the report option and scheduling controls on
 * EnterpriseReport.aspx, through WebControlsBrowser sessions. Links extracts the names shown as
 * select links in a grid page, and most assertions compare those names. Navigation and paging are
 * grid postbacks. Changes made in one session are read back through another session, so they must
 * have been stored rather than kept only in the page state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// 002's EnterpriseItems with ItemsGrid, and the report option and Schedule controls, on the example
    /// site against the stand-in server.
    /// </summary>
    [Collection("WebSite")]
    public class WebControlsItemsTests
    {
        private readonly WebSiteFixture _site;
        public WebControlsItemsTests(WebSiteFixture site) { _site = site; }

        private static List<string> Links(string page)
        {
            var names = new List<string>();
            // The select link's script call is HTML-encoded in the href, with &#39; for its
            // quotes, and the group captures the text between the tag and the next '<'.
            foreach (Match m in Regex.Matches(page, "SelectLink&#39;,&#39;&#39;\\)\"[^>]*>([^<]*)<")) names.Add(m.Groups[1].Value);
            return names;
        }

        private WebControlsBrowser Administrator()
        {
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            return browser;
        }

        [Fact]
        public void ListAFolderAPageAtATimeAndWalkDownAndUp()
        {
            var browser = Administrator();
            // At the default page size, folder 23 shows one item per page: Sales on page 1 and
            // Finance after the next page button.
            Assert.Equal(new[] { "Sales" }, Links(browser.Get("EnterpriseItems.aspx?folder=23")));
            Assert.Equal(new[] { "Finance" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "grid$ctl04$ctl00$NextPageButton", ">" } })));
            // Posting a row's select link as the event target opens that folder, and the grid's
            // link at ctl01 leads back up to folder 23's first page.
            Assert.Equal(new[] { "Balance Sheet" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl03$ctl01$SelectLink" } })));
            Assert.Equal(new[] { "Sales" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl01$ctl00$ctl00" } })));
        }

        [Fact]
        public void AFolderWithAnObjectTheUserMayNotSeeFillsItsPage()
        {
            // alice may not see Finance, which lies between Sales and Plug-in objects
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("alice", "secret");
            // Finance is hidden from alice, and with two items per page the page still fills with
            // the next visible item, Plug-in objects.
            Assert.Equal(new[] { "Sales", "Plug-in objects" }, Links(browser.Get("EnterpriseItems.aspx?folder=23&size=2")));
        }

        [Fact]
        public void PageOnWhereTheFavoritesFolderJoinsTheListing()
        {
            // at the root the listing takes the favorites folder in with an OR, which the next page's condition keeps whole
            var browser = Administrator();
            var next = new Dictionary<string, string> { { "grid$ctl04$ctl00$NextPageButton", ">" } };
            browser.Get("EnterpriseItems.aspx");
            // The second page at the root shows the Administrator favorites folder.
            Assert.Equal(new[] { "Administrator" }, Links(browser.Post("EnterpriseItems.aspx", next)));

            browser.Get("EnterpriseItems.aspx?folder=23");
            browser.Post("EnterpriseItems.aspx?folder=23", new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl03$ctl01$SelectLink" } });
            browser.Post("EnterpriseItems.aspx?folder=23", new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl01$ctl00$ctl00" } });
            // After walking down a folder and back up, the next page button in folder 23 again
            // gives Finance, so the paging state is rebuilt correctly after navigation.
            Assert.Equal(new[] { "Finance" }, Links(browser.Post("EnterpriseItems.aspx?folder=23", next)));
        }

        [Fact]
        public void SetAReportsFiltersAndFormat()
        {
            var browser = Administrator();
            browser.Get("EnterpriseReport.aspx?id=202");
            browser.Post("EnterpriseReport.aspx?id=202", new Dictionary<string, string> {
                { "filters$ctl02", "{Customers.Country} = {?Country}" }, { "filters$ctl04", "" }, { "filters$SubmitButton", "Submit" } });
            browser.Post("EnterpriseReport.aspx?id=202", new Dictionary<string, string> {
                { "format$ctl01", "AdobeAcrobat" }, { "format$SubmitButton", "Submit" } });

            // A fresh Administrator session reads the report, so the check sees stored settings
            // and not this page's view state.
            string stored = Administrator().Get("EnterpriseReport.aspx?id=202");
            // Whitespace before the closing textarea tag is removed so the check does not depend
            // on how the page lays out the text area.
            Assert.Contains("{Customers.Country} = {?Country}</textarea>", Regex.Replace(stored, "\\s+</textarea>", "</textarea>"));
            Assert.Contains("<option selected=\"selected\" value=\"AdobeAcrobat\">", stored);
        }

        [Fact]
        public void ScheduleAReportDailyAndFindItsDeliveryInTheInbox()
        {
            var browser = Administrator();
            // The inbox folder 211 starts empty, so the Balance Sheet entry found afterwards comes
            // from this schedule.
            Assert.Empty(Links(browser.Get("EnterpriseItems.aspx?folder=211")));
            browser.Get("EnterpriseReport.aspx?id=211");
            // The recurrence change is posted first as an event, and Daily is resent with the
            // submit because the fields given here are added to what the page already holds.
            browser.Post("EnterpriseReport.aspx?id=211", new Dictionary<string, string> { { "schedule$ctl01", "Daily" }, { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post("EnterpriseReport.aspx?id=211", new Dictionary<string, string> { { "schedule$ctl01", "Daily" }, { "schedule$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);

            Assert.Equal(new[] { "Balance Sheet" }, Links(browser.Get("EnterpriseItems.aspx?folder=211")));
            Assert.Contains("Balance Sheet", Links(browser.Get("EnterpriseItems.aspx?folder=310&size=50")));
        }

        [Fact]
        public void ScheduleAReportOnceForADateAndTimeAndItWaitsForThem()
        {
            // the fields that the date-time control's scripts write, as the calendar and the drop-downs set them
            var once = new Dictionary<string, string> { { "schedule$ctl01", "Once" }, { "schedule$SubmitButton", "Submit" } };
            foreach (var f in new[] { "Start", "End" })
            {
                // The date-time control's scripts normally write these hidden fields and the hour,
                // minute and second boxes. They are filled here for both Start and End.
                once["schedule$" + f + "DTIDDTHidden"] = f == "Start" ? "Date(2031,5,17)" : "Date(2041,5,17)";
                once["schedule$" + f + "DTIDHour"] = "10"; once["schedule$" + f + "DTIDMinute"] = "30"; once["schedule$" + f + "DTIDSecond"] = "0";
            }
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("alice", "secret");
            browser.Get("EnterpriseReport.aspx?id=201");
            browser.Post("EnterpriseReport.aspx?id=201", new Dictionary<string, string> { { "schedule$ctl01", "Once" }, { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post("EnterpriseReport.aspx?id=201", once);

            var other = new WebControlsBrowser(_site);
            other.LogOn("alice", "secret");
            // The schedule waits for a time that has not come, so nothing yet appears in alice's
            // folder 311.
            Assert.DoesNotContain("World Sales Report", other.Get("EnterpriseItems.aspx?folder=311&size=50"));
            // Item ids are compared as numbers and the largest one in report 201's listing is
            // taken as the instance just created.
            string instance = Regex.Matches(other.Get("EnterpriseItems.aspx?folder=201&size=50"), "item=(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(int.Parse).Last();
            other.Get("EnterpriseReport.aspx?id=" + instance);
            // Selecting Once on the instance renders the control's scripts with the stored start
            // date and the time 10, 30, 0.
            other.Post("EnterpriseReport.aspx?id=" + instance, new Dictionary<string, string> { { "schedule$ctl01", "Once" }, { "__EVENTTARGET", "schedule$ctl01" } });
            Assert.Contains("NeutralDT2Date(\"Date(2031,5,17)\")", other.Page);
            Assert.Contains("CreateTimeEditables(\"schedule$StartDTID\", \"\", true, \"\", \"\", 10, 30, 0)", other.Page);
        }

        [Fact]
        public void ScheduleANeverScheduledReportOnceSettingOnlyItsStart()
        {
            // a report never scheduled opens on Once with its scheduling info's dates; its end is left as shown
            var browser = Administrator();
            browser.Get("EnterpriseReport.aspx?id=202");
            // Only the start date is posted. Once is not posted, as the report opens on it.
            browser.Post("EnterpriseReport.aspx?id=202", new Dictionary<string, string> { { "schedule$StartDTIDDTHidden", "Date(2031,5,17)" }, { "schedule$SubmitButton", "Submit" } });
            // The newest instance of report 202 is found by its largest item id, and its page must
            // show the start date that was posted.
            string instance = Regex.Matches(browser.Get("EnterpriseItems.aspx?folder=202&size=50"), "item=(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(int.Parse).Last();
            Assert.Contains("NeutralDT2Date(\"Date(2031,5,17)\")", browser.Get("EnterpriseReport.aspx?id=" + instance));
        }
    }
}
