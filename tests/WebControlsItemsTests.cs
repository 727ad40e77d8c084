using System.Collections.Generic;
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
            Assert.Equal(new[] { "Sales" }, Links(browser.Get("EnterpriseItems.aspx?folder=23")));
            Assert.Equal(new[] { "Finance" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "grid$ctl04$ctl00$NextPageButton", ">" } })));
            Assert.Equal(new[] { "Balance Sheet" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl03$ctl01$SelectLink" } })));
            Assert.Equal(new[] { "Sales" }, Links(browser.Post("EnterpriseItems.aspx?folder=23",
                new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl01$ctl00$ctl00" } })));
        }

        [Fact]
        public void PageOnWhereTheFavoritesFolderJoinsTheListing()
        {
            // at the root the listing takes the favorites folder in with an OR, which the next page's condition keeps whole
            var browser = Administrator();
            var next = new Dictionary<string, string> { { "grid$ctl04$ctl00$NextPageButton", ">" } };
            browser.Get("EnterpriseItems.aspx");
            Assert.Equal(new[] { "Administrator" }, Links(browser.Post("EnterpriseItems.aspx", next)));

            browser.Get("EnterpriseItems.aspx?folder=23");
            browser.Post("EnterpriseItems.aspx?folder=23", new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl03$ctl01$SelectLink" } });
            browser.Post("EnterpriseItems.aspx?folder=23", new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl01$ctl00$ctl00" } });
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

            string stored = Administrator().Get("EnterpriseReport.aspx?id=202");
            Assert.Contains("{Customers.Country} = {?Country}</textarea>", Regex.Replace(stored, "\\s+</textarea>", "</textarea>"));
            Assert.Contains("<option selected=\"selected\" value=\"AdobeAcrobat\">", stored);
        }

        [Fact]
        public void ScheduleAReportDailyAndFindItsDeliveryInTheInbox()
        {
            var browser = Administrator();
            Assert.Empty(Links(browser.Get("EnterpriseItems.aspx?folder=211")));
            browser.Get("EnterpriseReport.aspx?id=211");
            browser.Post("EnterpriseReport.aspx?id=211", new Dictionary<string, string> { { "schedule$ctl01", "Daily" }, { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post("EnterpriseReport.aspx?id=211", new Dictionary<string, string> { { "schedule$ctl01", "Daily" }, { "schedule$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);

            Assert.Equal(new[] { "Balance Sheet" }, Links(browser.Get("EnterpriseItems.aspx?folder=211")));
            Assert.Contains("Balance Sheet", Links(browser.Get("EnterpriseItems.aspx?folder=310&size=50")));
        }
    }
}
