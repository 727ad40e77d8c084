using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>Rules of 002's controls and image handler that the jobs rest on.</summary>
    [Collection("WebSite")]
    public class WebControlsRulesTests
    {
        private readonly WebSiteFixture _site;
        public WebControlsRulesTests(WebSiteFixture site) { _site = site; }

        [Fact]
        public void GridOfALoggedOffUserShowsTheLoggedOffTextInsteadOfItems()
        {
            var browser = new WebControlsBrowser(_site);
            string page = browser.Get("EnterpriseItems.aspx?folder=23");
            Assert.Equal(200, browser.Status);
            // While logged off, the grid renders this text instead of any item names.
            Assert.Contains("<td align=\"center\" colspan=\"2\">IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT</td>", page);
            Assert.DoesNotContain("Sales", page);
        }

        [Fact]
        public void OptionControlsRefuseAFolder()
        {
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            string page = browser.Get("EnterpriseReport.aspx?id=200");
            // Folder 200 is not a report, so each of the five option controls shows this text and
            // none of them offers a submit button.
            Assert.Equal(5, Regex.Matches(page, "IDS_PROP_NOT_REPORT_TEXT_DEFAULT").Count);
            Assert.Contains("IDS_PROP_NOT_SCHEDULABLE_TEXT_DEFAULT", page);
            Assert.DoesNotContain("SubmitButton", page);
        }

        private sealed class SortingGrid : AlraLios.Enterprise.WebControls.ItemsGrid
        {
            /// <summary>
            /// DoSortClicked is exposed here so a sort click can be driven without a page.
            /// </summary>
            public void Click(string field) { DoSortClicked(new System.Web.UI.WebControls.CommandEventArgs("SortColumn", field)); }
        }

        [Fact]
        public void ANewSortColumnSortsAscending()
        {
            var items = new AlraLios.Enterprise.WebControls.EnterpriseItems();
            var grid = new SortingGrid { ItemSource = items };
            grid.Click("SI_NAME");
            // A second click on the same column turns it to descending, and a different column
            // starts again at ascending.
            grid.Click("SI_NAME");
            Assert.Equal(AlraLios.Enterprise.WebControls.SortDirection.Descending, items.SortBy.SortDirection);
            grid.Click("SI_UPDATE_TS");
            Assert.Equal(AlraLios.Enterprise.WebControls.SortDirection.Ascending, items.SortBy.SortDirection);
        }

        [Fact]
        public void AnExtraConstraintOfTwoBracketedTermsStaysWithinTheFolder()
        {
            var items = new AlraLios.Enterprise.WebControls.EnterpriseItems();
            items.ParentItemID = "23";
            items.ExtraConstraint = "(SI_KIND='Folder') OR (SI_KIND='CrystalReport')";
            // The whole extra constraint is bracketed, so its OR cannot escape the folder
            // condition joined to it with AND.
            Assert.Contains("AND ((SI_KIND='Folder') OR (SI_KIND='CrystalReport'))", items.Query);
        }

        [Fact]
        public void ImageHandlerServesOnlyIconsAndThumbnailsAndNeedsAToken()
        {
            var browser = new WebControlsBrowser(_site);
            string contentType;
            // A state other than an icon or a thumbnail is refused with 500, even though a token
            // is given.
            browser.Bytes("EnterpriseImageHandler.aspx?state=0&token=WeltaRen.Report&identity=identity&item=201", out contentType);
            Assert.Equal(500, browser.Status);
            string noToken = System.Text.Encoding.UTF8.GetString(browser.Bytes("EnterpriseImageHandler.aspx?state=2&identity=identity&item=201", out contentType));
            Assert.Equal(500, browser.Status);
            // With no token the error text names the token and gives context as the parameter.
            Assert.Contains("token\nParameter name: context", noToken);
        }
    }
}
