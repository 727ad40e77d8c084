/*
 * Tests the Destination control on the example site's report schedule page. A browser logs on,
 * picks a destination, and fills that destination's fields. It then selects a recurrence and
 * submits, and the delivered output is read back from PluginServer.OutputFolder. Each control
 * change is posted with __EVENTTARGET naming the changed control, so the page is rebuilt with the
 * fields that depend on it before the final submit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AlraLios.Stubs.Enterprise.Plugins;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// 002's Destination control on the schedule page of the example site: the report is scheduled
    /// daily to the destination chosen, and the stand-in server's job delivers it into its output folder.
    /// </summary>
    [Collection("WebSite")]
    public class WebControlsDestinationTests
    {
        private readonly WebSiteFixture _site;
        public WebControlsDestinationTests(WebSiteFixture site) { _site = site; }

        /// <summary>Chooses a destination, fills its fields (a browser posts them on every round trip), picks Daily and submits.</summary>
        private void Schedule(string id, string destination, Dictionary<string, string> fields)
        {
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            string url = "EnterpriseReport.aspx?id=" + id;
            browser.Get(url);
            // The post naming the destination list as event target rebuilds the page with the
            // chosen destination's fields, which must exist before values can be posted into them.
            browser.Post(url, new Dictionary<string, string> { { "destination$ctl01", destination }, { "__EVENTTARGET", "destination$ctl01" } });
            // The destination and recurrence are written into the caller's dictionary so both
            // later posts resend them, as a browser keeps posting the current values.
            fields["destination$ctl01"] = destination;
            fields["schedule$ctl01"] = "Daily";
            // Changing the recurrence is its own postback, and the submit follows once the Daily
            // options are on the page.
            browser.Post(url, new Dictionary<string, string>(fields) { { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post(url, new Dictionary<string, string>(fields) { { "schedule$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);
        }

        [Fact]
        public void ScheduleAReportToFtpAndToMailAndFindTheDeliveries()
        {
            // A host name unique per run gives the delivery a folder of its own under
            // OutputFolder/ftp, so the file read back can only come from this schedule.
            string host = "ftp-" + Guid.NewGuid().ToString("N") + ".example.test";
            Schedule("201", "SpecificFtp", new Dictionary<string, string> {
                { "destination$Host", host }, { "destination$Port", "21" }, { "destination$User", "bob" },
                { "destination$ctl09$directoryTextBox", "out\\q3" },
                { "destination$ctl10$NameGroup", "ctl02" }, { "destination$ctl10$specificFileName", "sales.txt" } });
            // The FTP delivery is written under the host's folder with the specific file name that
            // was posted.
            string delivered = File.ReadAllText(Path.Combine(PluginServer.OutputFolder, "ftp", host, "sales.txt"));
            Assert.Contains("Title=\"World Sales Report\"", delivered);

            // A unique subject picks this message out of the mail folder, and Single fails if it
            // is missing or was delivered twice.
            string subject = "Sales " + Guid.NewGuid().ToString("N");
            Schedule("201", "SpecificEmail", new Dictionary<string, string> {
                { "destination$From", "reports@example.test" }, { "destination$To", "alice@example.test; bob@example.test" },
                { "destination$ctl07$subjectTextBox", subject }, { "destination$ctl08$msgTextBox", "The list is attached." },
                { "destination$ctl09$AttachmentGroup", "ctl01" } });
            string mail = Directory.GetFiles(Path.Combine(PluginServer.OutputFolder, "mail"))
                .Select(File.ReadAllText).Single(m => m.Contains("Subject: " + subject));
            // The recipients were posted separated by a semicolon and a space, and they appear in
            // the To header separated by a comma and a space.
            Assert.Contains("To: alice@example.test, bob@example.test", mail);
            Assert.Contains("filename=\"World Sales Report.rptx\"", mail);
        }

        [Fact]
        public void ScheduleAReportNowAsACopyIntoTheAdministratorsInbox()
        {
            var admin = new WebControlsBrowser(_site);
            admin.LogOn("Administrator", "");
            // The Administrator's count of matching items in folder 310 is taken before alice
            // schedules, so the test looks for a rise of exactly one.
            int before = Regex.Matches(admin.Get("EnterpriseItems.aspx?folder=310&size=50"), "World Sales Report").Count;
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("alice", "secret");
            string url = "EnterpriseReport.aspx?id=201";
            browser.Get(url);
            browser.Post(url, new Dictionary<string, string> { { "destination$ctl01", "SpecificInbox" }, { "__EVENTTARGET", "destination$ctl01" } });
            // Moves the entry with value 12 from the available list into the chosen recipients.
            // The destination choice is resent because Post carries the select's current value
            // from Page.
            browser.Post(url, new Dictionary<string, string> { { "destination$Available", "12" }, { "destination$Add", ">" } });
            var fields = new Dictionary<string, string> { { "destination$SendOptionGroup", "ctl11" }, { "schedule$ctl01", "Now" } };
            browser.Post(url, new Dictionary<string, string>(fields) { { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post(url, new Dictionary<string, string>(fields) { { "schedule$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);
            // A separate session reads the listing again to check that the scheduled copy arrived.
            Assert.Equal(before + 1, Regex.Matches(admin.Get("EnterpriseItems.aspx?folder=310&size=50"), "World Sales Report").Count);
        }
    }
}
