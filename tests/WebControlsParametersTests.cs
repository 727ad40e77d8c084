using System.Collections.Generic;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// 002's ReportParameters and ReportDatabaseLogon controls (on their ParameterList and
    /// DatabaseLogOnList) on the report page of the example site: values set and submitted are
    /// committed to the report and shown to the next session.
    /// </summary>
    [Collection("WebSite")]
    public class WebControlsParametersTests
    {
        private readonly WebSiteFixture _site;
        public WebControlsParametersTests(WebSiteFixture site) { _site = site; }

        [Fact]
        public void SetAReportsParametersAndDatabaseLogon()
        {
            const string url = "EnterpriseReport.aspx?id=202";
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            browser.Get(url);
            browser.Post(url, new Dictionary<string, string> { { "parameters$ParamID$Value0", "France" }, { "parameters$ParamID$Add0", "Add" } });
            browser.Post(url, new Dictionary<string, string> { { "parameters$ParamID$Submit", "Submit" } });
            browser.Post(url, new Dictionary<string, string> {
                { "logons$dblogon$User0", "reports" }, { "logons$dblogon$Password0", "pw" }, { "logons$dblogon$Submit", "Submit" } });
            Assert.Equal(200, browser.Status);

            var next = new WebControlsBrowser(_site);
            next.LogOn("Administrator", "");
            string page = next.Get(url);
            Assert.Contains("<option value=\"France\">France</option>", page);
            Assert.Contains("value=\"reports\" name=\"logons$dblogon$User0\"", page);
        }

        [Fact]
        public void AValueThatIsNotANumberIsRefusedWithAMessage()
        {
            const string url = "EnterpriseReport.aspx?id=201";
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            browser.Get(url);
            string page = browser.Post(url, new Dictionary<string, string> { { "parameters$ParamID$Value1", "twenty" }, { "parameters$ParamID$Add1", "Add" } });
            Assert.Equal(200, browser.Status);
            Assert.Contains("IDS_ERROR_INVALID_PARAMETER_VALUE", page);
            Assert.DoesNotContain(">twenty</option>", page);
        }
    }
}
