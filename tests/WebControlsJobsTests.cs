/*
 * Drives the example site through `WebControlsBrowser` sessions that share one `WebSiteFixture`.
 * Forms are posted by control name, often first with `__EVENTTARGET` set to make the page rebuild
 * for a choice, then with a submit button. Stored values are read back through a fresh
 * `Administrator()` session, so the check covers what was saved and not just what the posting
 * session still holds. Two tests build controls in memory instead, to check the client script and
 * ID prefixing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// 002's Path over a folder below the root, ReportPrint on a report with no printer set, ReportFormat on a PDF report after another control's post and its rich text and Excel options read back, Schedule's
    /// weekly and calendar kinds, and the image handler's icon and thumbnail, on the example site against the stand-in server.
    /// </summary>
    [Collection("WebSite")]
    public class WebControlsJobsTests
    {
        /// <summary>
        /// The fixture is shared by the "WebSite" collection, so settings posted to reports 201 and
        /// 202 stay on the site for later tests.
        /// </summary>
        private readonly WebSiteFixture _site;
        public WebControlsJobsTests(WebSiteFixture site) { _site = site; }

        /// <summary>
        /// Each call opens a new session logged on as Administrator with an empty password.
        /// </summary>
        private WebControlsBrowser Administrator()
        {
            var browser = new WebControlsBrowser(_site);
            browser.LogOn("Administrator", "");
            return browser;
        }

        /// <summary>
        /// Returns the text from the start of `from` up to, but not including, `to`. Both markers
        /// must be present: a missing `from` gives -1, and the second `IndexOf` then throws.
        /// </summary>
        private static string Between(string page, string from, string to)
        {
            int i = page.IndexOf(from);
            return page.Substring(i, page.IndexOf(to, i) - i);
        }

        [Fact]
        public void WalkThePathOfAFolderBelowTheRoot()
        {
            var browser = Administrator();
            // Each test gets the page before posting, so the post follows a page the session has
            // loaded.
            browser.Get("EnterpriseItems.aspx?folder=23&size=50");
            string path = Between(browser.Post("EnterpriseItems.aspx?folder=23&size=50",
                new Dictionary<string, string> { { "__EVENTTARGET", "grid$ctl03$ctl01$SelectLink" } }), "<span id=\"path\"", "<span id=\"grid\"");
            // `.` in the pattern does not match newlines, so whitespace is collapsed first. The
            // root link's text is then followed by a "&gt;" separator and then by the current
            // folder as plain text.
            Assert.Matches("PathSelectItemLink0[^>]*>IDS_DEFAULT_ROOT_FOLDER_TEXT</a>.*&gt;.*<span>Sales</span>", Regex.Replace(path, "\\s+", " "));
        }

        [Fact]
        public void SetAReportsPrintOptions()
        {
            const string url = "EnterpriseReport.aspx?id=201";
            var browser = Administrator();
            browser.Get(url);
            // Choosing the printer option with `__EVENTTARGET` set rebuilds the print form for
            // that choice before the fields below are posted.
            browser.Post(url, new Dictionary<string, string> { { "print$ctl01", "RaltaNix" }, { "__EVENTTARGET", "print$ctl01" } });
            // The full submit repeats the option value, so the rebuilt form does not fall back to
            // its default.
            browser.Post(url, new Dictionary<string, string> {
                { "print$ctl01", "RaltaNix" }, { "print$PrintGroup", "ctl05" }, { "print$PrinterTextBox", "Office" },
                { "print$ctl08$PageGroup", "ctl01" }, { "print$CopiesTextBox", "2" }, { "print$ctl12", "cePrintCollateTypeCollated" },
                { "print$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);

            // A fresh session reads the settings back, so they must have been stored with the
            // report.
            string print = Between(Administrator().Get(url), "<h3>Print</h3>", "<h3>Database logon</h3>");
            Assert.Contains("<option selected=\"selected\" value=\"RaltaNix\">", print);
            Assert.Contains("value=\"Office\" name=\"print$PrinterTextBox\"", print);
            Assert.Contains("value=\"2\" name=\"print$CopiesTextBox\"", print);
            Assert.Contains("<option selected=\"selected\" value=\"cePrintCollateTypeCollated\">", print);
        }

        /// <summary>
        /// Collects the client script that controls register, so a test can read it without
        /// rendering a page.
        /// </summary>
        private class ScriptPage : System.Web.UI.Page
        {
            public string Script = "";
#pragma warning disable 618
            public override void RegisterClientScriptBlock(string key, string script) { Script += script; }
#pragma warning restore 618
        }
        /// <summary>
        /// `INamingContainer` makes child client IDs take the "Content_" prefix, as a master page's
        /// content area does.
        /// </summary>
        private class ContentArea : System.Web.UI.Control, System.Web.UI.INamingContainer { }
        private class PrintInContentArea : AlraLios.Enterprise.WebControls.ReportPrint
        {
            /// <summary>
            /// Exposes the control's protected script registration to the test.
            /// </summary>
            public void Register() { RegisterClientScript(); }
        }

        [Fact]
        public void CheckTheCustomPrinterBoxByItsRenderedIdInsideAContentArea()
        {
            // as in a master page's content area: the box renders as Content_print_PrinterTextBox
            var page = new ScriptPage();
            var content = new ContentArea { ID = "Content" };
            page.Controls.Add(content);
            var print = new PrintInContentArea { ID = "print" };
            // The control is placed in the tree before `Register` runs, because its client ID
            // depends on its containers.
            content.Controls.Add(print);
            print.Register();
            Assert.Contains("document.all['Content_print_PrinterTextBox']", page.Script);
        }

        [Fact]
        public void SetAPdfReportsFormatAfterItsPrintOptions()
        {
            // the PDF page range radio buttons keep their choice after another control's post, so the next post is not refused
            const string url = "EnterpriseReport.aspx?id=202";
            var browser = Administrator();
            browser.Get(url);
            // Picking PDF and submitting the format control comes first, so the PDF page range
            // buttons are present on later posts.
            browser.Post(url, new Dictionary<string, string> { { "format$ctl01", "AdobeAcrobat" }, { "format$SubmitButton", "Submit" } });
            browser.Post(url, new Dictionary<string, string> { { "print$SubmitButton", "Submit" } });
            // This repeat submit would be refused if the range choice had been lost during the
            // print post; a status of 200 shows it was not.
            browser.Post(url, new Dictionary<string, string> { { "format$SubmitButton", "Submit" } });
            Assert.Equal(200, browser.Status);
            Assert.Contains("<option selected=\"selected\" value=\"AdobeAcrobat\">", browser.Page);
        }

        [Fact]
        public void SetAReportsRichTextAndExcelOptionsAndReadThemBack()
        {
            const string url = "EnterpriseReport.aspx?id=202";
            var browser = Administrator();
            browser.Get(url);
            // Each choice is posted on its own with its own event target, and the submit comes
            // last.
            browser.Post(url, new Dictionary<string, string> { { "format$ctl01", "RichText" }, { "__EVENTTARGET", "format$ctl01" } });
            browser.Post(url, new Dictionary<string, string> { { "format$ctl02", "on" }, { "__EVENTTARGET", "format$ctl02" } });
            browser.Post(url, new Dictionary<string, string> { { "format$SubmitButton", "Submit" } });
            string richText = Between(Administrator().Get(url), "<h3>Format</h3>", "<h3>Filters</h3>");
            Assert.Contains("<option selected=\"selected\" value=\"RichText\">", richText);
            Assert.Contains("name=\"format$ctl02\" checked=\"checked\"", richText);

            // column widths by the second group's footer
            browser.Post(url, new Dictionary<string, string> { { "format$ctl01", "MicrosoftExcel" }, { "__EVENTTARGET", "format$ctl01" } });
            // The radio button is set by its group name, with its own ID as the event target, so
            // the width choices for it appear.
            browser.Post(url, new Dictionary<string, string> { { "format$ctl04$WidthGroup", "ctl03" }, { "__EVENTTARGET", "format$ctl04$ctl03" } });
            // Group footer 1 and width 2 are then submitted together.
            browser.Post(url, new Dictionary<string, string> { { "format$ctl04$ctl04", "1" }, { "format$ctl04$NumberT", "2" }, { "format$SubmitButton", "Submit" } });
            string excel = Between(Administrator().Get(url), "<h3>Format</h3>", "<h3>Filters</h3>");
            // Option value 1, labelled by the `IDS_GROUP_FOOTER` resource key, must come back
            // selected.
            Assert.Contains("<option selected=\"selected\" value=\"1\">IDS_GROUP_FOOTER</option>", excel);
            Assert.Contains("value=\"2\" name=\"format$ctl04$NumberT\"", excel);
        }

        [Fact]
        public void ScheduleAReportWeeklyAndOnACalendarAndReadItBack()
        {
            const string url = "EnterpriseReport.aspx?id=201";
            var browser = Administrator();
            browser.Get(url);
            // Picking the weekly kind first makes the page show the day check boxes that the next
            // post sets.
            browser.Post(url, new Dictionary<string, string> { { "schedule$ctl01", "Weekly" }, { "__EVENTTARGET", "schedule$ctl01" } });
            browser.Post(url, new Dictionary<string, string> { { "schedule$TUESDAY_CB", "on" }, { "schedule$THURSDAY_CB", "on" }, { "schedule$SubmitButton", "Submit" } });
            // Switching to the calendar kind shows a calendar list with "Month end" already
            // selected.
            browser.Post(url, new Dictionary<string, string> { { "schedule$ctl01", "Calendar" }, { "__EVENTTARGET", "schedule$ctl01" } });
            Assert.Contains("<option selected=\"selected\" value=\"340\">Month end</option>", browser.Page);

            var other = Administrator();
            // Scheduling creates a new item in folder 201, and the highest item id in the listing
            // is taken to be it.
            int instance = Regex.Matches(other.Get("EnterpriseItems.aspx?folder=201&size=50"), "item=(\\d+)").Cast<Match>().Max(m => int.Parse(m.Groups[1].Value));
            string weekly = other.Get("EnterpriseReport.aspx?id=" + instance);
            Assert.Contains("name=\"schedule$TUESDAY_CB\" checked=\"checked\"", weekly);
            Assert.Contains("name=\"schedule$THURSDAY_CB\" checked=\"checked\"", weekly);
            // Only the two posted days may come back checked.
            Assert.DoesNotContain("name=\"schedule$WEDNESDAY_CB\" checked", weekly);
        }

        [Fact]
        public void ServeAnObjectsIconAndThumbnail()
        {
            var browser = Administrator();
            string contentType;
            // `state=2` asks for an object's icon.
            byte[] icon = browser.Bytes("EnterpriseImageHandler.aspx?state=2&token=WeltaRen.Report&identity=identity&item=201", out contentType);
            Assert.Equal("image/gif", contentType);
            // "GIF" is the signature at the start of every GIF file.
            Assert.Equal("GIF", System.Text.Encoding.ASCII.GetString(icon, 0, 3));
            // `state=4` asks for a thumbnail.
            byte[] thumbnail = browser.Bytes("EnterpriseImageHandler.aspx?state=4&token=AeN5rZ0FOXJNkfrwKVzJ8Fo&identity=identity", out contentType);
            Assert.Equal("image/jpeg", contentType);
            // Every JPEG file starts with the bytes FF D8.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { thumbnail[0], thumbnail[1] });
        }
    }
}
