/*
 * Tests in the WebSite collection that share one WebSiteFixture, which xUnit passes to the
 * constructor. Some tests request pages through a WebControlsBrowser and check the status code and
 * markup. Others build the controls directly and reach protected members through small subclasses.
 * The schedule test needs an HttpContext of its own: it builds a request, a response and an
 * in-process session, sets the app domain's path data and the current context, and clears all of
 * them in a finally block.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>Rules of 002's controls and image handler that the jobs rest on.</summary>
    [Collection("WebSite")]
    public class WebControlsRulesTests
    {
        /// <summary>
        /// Each test makes its own browser over this shared fixture.
        /// </summary>
        private readonly WebSiteFixture _site;
        public WebControlsRulesTests(WebSiteFixture site) { _site = site; }

        [Fact]
        public void GridOfALoggedOffUserShowsTheLoggedOffTextInsteadOfItems()
        {
            var browser = new WebControlsBrowser(_site);
            // No LogOn call comes before this request, so the grid renders for a user who is not
            // logged on.
            string page = browser.Get("EnterpriseItems.aspx?folder=23");
            Assert.Equal(200, browser.Status);
            Assert.Contains("<td align=\"center\" colspan=\"2\">IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT</td>", page);
            Assert.DoesNotContain("Sales", page);
        }

        [Fact]
        public void OptionControlsRefuseAFolder()
        {
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            string page = browser.Get("EnterpriseReport.aspx?id=200");
            // Matches are counted rather than tested with Contains, which pins the refusal text
            // for item 200 to exactly five occurrences.
            Assert.Equal(5, Regex.Matches(page, "IDS_PROP_NOT_REPORT_TEXT_DEFAULT").Count);
            Assert.Contains("IDS_PROP_NOT_SCHEDULABLE_TEXT_DEFAULT", page);
            Assert.DoesNotContain("SubmitButton", page);
        }

        private sealed class SortingGrid : AlraLios.Enterprise.WebControls.ItemsGrid
        {
            /// <summary>
            /// Exposes the protected DoSortClicked as Click, sending a SortColumn command with the
            /// field name as its argument.
            /// </summary>
            public void Click(string field) { DoSortClicked(new System.Web.UI.WebControls.CommandEventArgs("SortColumn", field)); }
        }

        [Fact]
        public void ANewSortColumnSortsAscending()
        {
            var items = new AlraLios.Enterprise.WebControls.EnterpriseItems();
            var grid = new SortingGrid { ItemSource = items };
            // A second click on the column already sorted flips the direction to Descending. A
            // click on SI_UPDATE_TS then starts at Ascending rather than at the opposite of the
            // last direction.
            grid.Click("SI_NAME");
            grid.Click("SI_NAME");
            Assert.Equal(AlraLios.Enterprise.WebControls.SortDirection.Descending, items.SortBy.SortDirection);
            grid.Click("SI_UPDATE_TS");
            Assert.Equal(AlraLios.Enterprise.WebControls.SortDirection.Ascending, items.SortBy.SortDirection);
        }

        private sealed class BoundSchedule : AlraLios.Enterprise.WebControls.Schedule
        {
            /// <summary>
            /// Exposes the protected PopulateDataModelFromDataSource, so the test can bind the
            /// control without a page.
            /// </summary>
            public void Bind() { PopulateDataModelFromDataSource(); }
        }

        [Fact]
        public void AStoredScheduleOfAHiddenKindLeavesTheDefaults()
        {
            // the control in a request of its own (session and a web application path) against the in-process stand-in server
            var context = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://127.0.0.1/EnterpriseReport.aspx", ""), new System.Web.HttpResponse(new System.IO.StringWriter()));
            System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(context, new System.Web.SessionState.HttpSessionStateContainer("s",
                new System.Web.SessionState.SessionStateItemCollection(), new System.Web.HttpStaticObjectsCollection(), 20, true,
                System.Web.HttpCookieMode.UseCookies, System.Web.SessionState.SessionStateMode.InProc, false));
            // System.Web reads this app domain data as the application's virtual and physical
            // root, here the site root and the current directory.
            System.AppDomain.CurrentDomain.SetData(".appVPath", "/");
            System.AppDomain.CurrentDomain.SetData(".appPath", System.IO.Path.GetFullPath(".") + "/");
            System.Web.HttpContext.Current = context;
            try
            {
                var identity = new AlraLios.Enterprise.WebControls.Identity();
                Assert.True(identity.Logon("Administrator", "", "localhost", "secEnterprise"));
                var item = new AlraLios.Enterprise.WebControls.EnterpriseItem { Identity = identity, ItemID = "201" };
                // The using block disposes the scheduling info once it records a daily schedule
                // every 3 days for item 201.
                using (AlraLios.Enterprise.SchedulingInfo info = item.InfoObject.SchedulingInfo)
                {
                    info.Type = AlraLios.Enterprise.CeScheduleType.ceScheduleTypeDaily;
                    info.IntervalDays = 3;
                }
                // Daily is not among the visible kinds, so binding leaves Hours at 1 and Minutes
                // at 0 instead of taking anything from the stored daily schedule.
                var schedule = new BoundSchedule { ItemSource = item, VisibleSchedules = "Hourly,Now" };
                schedule.Bind();
                Assert.Equal("1", schedule.Hours);
                Assert.Equal("0", schedule.Minutes);
            }
            finally
            {
                System.Web.HttpContext.Current = null;
                System.AppDomain.CurrentDomain.SetData(".appVPath", null);
                System.AppDomain.CurrentDomain.SetData(".appPath", null);
            }
        }

        [Fact]
        public void AnExtraConstraintOfTwoBracketedTermsStaysWithinTheFolder()
        {
            var items = new AlraLios.Enterprise.WebControls.EnterpriseItems();
            items.ParentItemID = "23";
            // The query wraps the whole constraint in one more pair of brackets before joining it
            // with AND. Without the outer pair, AND would bind tighter than OR, and the second
            // term would match outside folder 23.
            items.ExtraConstraint = "(SI_KIND='Folder') OR (SI_KIND='CrystalReport')";
            Assert.Contains("AND ((SI_KIND='Folder') OR (SI_KIND='CrystalReport'))", items.Query);
        }

        [Fact]
        public void ImageHandlerServesOnlyIconsAndThumbnailsAndNeedsAToken()
        {
            var browser = new WebControlsBrowser(_site);
            string contentType;
            // A state of 0 is refused with status 500 even though a token is given.
            browser.Bytes("EnterpriseImageHandler.aspx?state=0&token=WeltaRen.Report&identity=identity&item=201", out contentType);
            Assert.Equal(500, browser.Status);
            // Without a token, the error body carries token as the message and context as the
            // parameter name, in the layout of an argument exception.
            string noToken = System.Text.Encoding.UTF8.GetString(browser.Bytes("EnterpriseImageHandler.aspx?state=2&identity=identity&item=201", out contentType));
            Assert.Equal(500, browser.Status);
            Assert.Contains("token\nParameter name: context", noToken);
        }
    }
}
