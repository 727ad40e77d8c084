/*
 * Drives the example site's logon and password-change forms over HTTP through WebControlsBrowser
 * objects, all on the one server the WebSite collection fixture keeps for the whole run. A new
 * browser object is made for each separate logon, so each check of whether a logon is accepted
 * starts apart from the browser that made the earlier change.
 */
using System.Collections.Generic;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>002's Logon, ChangePassword and Identity on the example site, against the stand-in server.</summary>
    [Collection("WebSite")]
    public class WebControlsLogonTests
    {
        /// <summary>
        /// The fixture is created once for every class in the WebSite collection, so a password
        /// changed here stays changed for any later test that logs on as the same account.
        /// </summary>
        private readonly WebSiteFixture _site;
        public WebControlsLogonTests(WebSiteFixture site) { _site = site; }

        [Fact]
        public void LogOnAndAWrongPasswordIsRefused()
        {
            var browser = new WebControlsBrowser(_site);
            Assert.Contains("Logged on as alice", browser.LogOn("alice", "secret"));

            // A refused logon comes back as the form page with status 200 and a message. It is not
            // an error status, so the text has to be checked.
            var other = new WebControlsBrowser(_site);
            string refused = other.LogOn("alice", "wrong");
            Assert.Equal(200, other.Status);
            Assert.Contains("Enter a valid user name and password.", refused);
            Assert.DoesNotContain("Logged on as", refused);
        }

        [Fact]
        public void ChangePasswordThenLogOnWithTheNewOne()
        {
            var browser = new WebControlsBrowser(_site);
            // The Guest account starts with an empty password. The old password goes in the field
            // named changePassword$ctl02, and a wrong one there is refused before any change.
            browser.LogOn("Guest", "");
            Assert.Contains("The old password is not correct.", browser.Post("EnterpriseLogon.aspx", new Dictionary<string, string> {
                { "changePassword$ctl02", "wrong" }, { "changePassword$NewPasswordText", "guest2" },
                { "changePassword$ConfirmText", "guest2" }, { "changePassword$SubmitButton", "Submit" } }));
            // The correct (empty) old password, with matching new and confirm values, makes the
            // change that the following logons check.
            browser.Post("EnterpriseLogon.aspx", new Dictionary<string, string> {
                { "changePassword$ctl02", "" }, { "changePassword$NewPasswordText", "guest2" },
                { "changePassword$ConfirmText", "guest2" }, { "changePassword$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);

            // After the change, the old empty password no longer logs on, and only guest2 does.
            var old = new WebControlsBrowser(_site);
            Assert.DoesNotContain("Logged on as", old.LogOn("Guest", ""));
            Assert.Contains("Logged on as Guest", new WebControlsBrowser(_site).LogOn("Guest", "guest2"));
        }
    }
}
