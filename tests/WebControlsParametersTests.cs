using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Reporting.WebControls;
using AlraLios.Shared;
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
            // the seed's reports have no number parameter, so the list of ReportParameters is driven as its Add button does
            var field = new ParameterField { ParameterFieldName = "Year", ParameterValueKind = ParameterValueKind.NumberParameter };
            var list = new ParameterList { ParameterFieldInfo = new ParameterFields { field } };
            ((TextBox)list.FindControl("Value0")).Text = "twenty";
            ((IPostBackEventHandler)list.FindControl("Add0")).RaisePostBackEvent("");

            Assert.Empty(field.CurrentValues);
            var html = new StringWriter();
            list.RenderControl(new HtmlTextWriter(html));
            Assert.Contains("IDS_ERROR_INVALID_PARAMETER_VALUE", html.ToString());
        }
    }
}
