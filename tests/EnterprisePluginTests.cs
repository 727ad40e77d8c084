/*
 * Integration tests that drive an enterprise server through its client objects. Each test logs on,
 * loads objects by ID through ById, and changes their scheduling, destinations, settings, members
 * or aliases. It then schedules, saves or commits them and reads the result back. Deliveries are
 * checked as files under the Output folder, whose path the static constructor puts in an
 * environment variable before any test runs. Destination settings are always reached by wrapping a
 * plugin's ScheduleOptions in a typed options class. Many schedules run RightNow, so their output
 * is read as soon as Schedule returns.
 */
using System;
using System.IO;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Admin;
using AlraLios.Enterprise.Auth;
using AlraLios.Enterprise.Dest;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// Both test classes share this xUnit collection, so their tests run one at a time against the
    /// same server rather than in parallel.
    /// </summary>
    [Collection("EnterpriseServer")]
    public class EnterprisePluginTests
    {
        /// <summary>
        /// Delivered files are looked for under subfolders of this temporary folder: "mail",
        /// "ftp/&lt;server name&gt;" and "disk".
        /// </summary>
        static readonly string Output = Path.Combine(Path.GetTempPath(), "AlraLiosPluginTests");

        /// <summary>
        /// A static constructor runs before the first test in the class, so the variable is already
        /// set when any delivery happens.
        /// </summary>
        static EnterprisePluginTests()
        {
            Environment.SetEnvironmentVariable("AlraLios.EnterpriseServer.Output", Output);
        }

        /// <summary>
        /// With no arguments this logs on as Administrator with an empty password, always to
        /// "localhost" with "secEnterprise" authentication, and wraps the session's InfoStore
        /// service.
        /// </summary>
        static InfoStore Logon(string user = "Administrator", string password = "")
        {
            EnterpriseSession session = new SessionMgr().Logon(user, password, "localhost", "secEnterprise");
            return new InfoStore(session.GetService("", "InfoStore"));
        }

        /// <summary>
        /// Looks in CI_INFOOBJECTS first and falls back to CI_SYSTEMOBJECTS when nothing matches
        /// there. Plugins, calendars, users, servers and authentication settings are all loaded
        /// this way.
        /// </summary>
        static InfoObject ById(InfoStore store, int id)
        {
            InfoObjects found = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
            if (found.Count == 0) found = store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_ID = " + id);
            // These tests index InfoObjects from 1, so this returns the first match.
            return found[1];
        }

        /// <summary>
        /// Tests wrap the result in the options class of the plugin's kind, such as SmtpOptions or
        /// FtpOptions. Wrapping the options of another kind throws InvalidCastException, as the
        /// last test shows.
        /// </summary>
        static DestinationOptions Options(DestinationPlugin plugin)
        {
            return plugin.ScheduleOptions;
        }

        [Fact]
        public void SchedulesAReportNowToMail()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 202");
            Report report = (Report)objects[1];
            Smtp smtp = (Smtp)ById(store, 301);
            // Settings made through the wrapper land on the SMTP plugin's schedule options, and
            // the destination added below is then set from that plugin.
            SmtpOptions options = new SmtpOptions(Options(smtp));
            options.SenderAddress = "cms@localhost";
            options.ToAddresses.Add("alice@localhost");
            options.Subject = "Customer List";
            options.EnableAttachments = true;
            SchedulingInfo scheduling = report.SchedulingInfo;
            scheduling.RightNow = true;
            // "WeltaRen.Smtp" names the destination kind, and SetFromPlugin fills it from plugin
            // 301 as configured above.
            scheduling.Destinations.Add("WeltaRen.Smtp").SetFromPlugin(smtp);
            store.Schedule(objects);

            // The files are read right after Schedule returns, so this relies on a RightNow
            // delivery having finished by then.
            string[] mails = Directory.GetFiles(Path.Combine(Output, "mail"), "*.eml");
            // Other tests may also leave .eml files in the folder, so the test passes if any of
            // them carries the subject set above.
            Assert.Contains(mails, m => System.IO.File.ReadAllText(m).Contains("Subject: Customer List"));
        }
        [Fact]
        public void SchedulesAReportOnACalendarToFtpDiskAndInbox()
        {
            InfoStore store = Logon();
            DateTime today = DateTime.Today;
            Calendar calendar = (Calendar)ById(store, 340);
            // Today's day, month and year are passed twice, so the added range covers today alone,
            // and the calendar is saved before the report uses it.
            calendar.Days.Add(today.Day, today.Month, today.Year, today.Day, today.Month, today.Year);
            calendar.Save();

            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 211");
            Report report = (Report)objects[1];
            Ftp ftp = (Ftp)ById(store, 302);
            FtpOptions ftpOptions = new FtpOptions(Options(ftp));
            ftpOptions.ServerName = "files.localhost";
            DiskUnmanaged disk = (DiskUnmanaged)ById(store, 303);
            DiskUnmanagedOptions diskOptions = new DiskUnmanagedOptions(Options(disk));
            // The delivered file is checked as Output/disk/balance.txt. Only the file name of this
            // absolute path matters to where the test looks.
            diskOptions.DestinationFiles.Add(@"C:\reports\balance.txt");
            SchedulingInfo scheduling = report.SchedulingInfo;
            // A calendar schedule starting today with template 340 has a run due today, and that
            // run produces the three deliveries checked below.
            scheduling.Type = CeScheduleType.ceScheduleTypeCalendar;
            scheduling.CalendarTemplate = 340;
            scheduling.BeginDate = today;
            scheduling.Destinations.Add("WeltaRen.Ftp").SetFromPlugin(ftp);
            scheduling.Destinations.Add("WeltaRen.DiskUnmanaged").SetFromPlugin(disk);
            // The inbox destination is added without a plugin or options.
            scheduling.Destinations.Add("WeltaRen.Inbox");
            store.Schedule(objects);

            // The FTP delivery is expected in a folder named after ServerName, with the report's
            // title as the file name. For this report that is ftp/files.localhost/Balance
            // Sheet.txt.
            Assert.True(System.IO.File.Exists(Path.Combine(Output, "ftp", "files.localhost", "Balance Sheet.txt")));
            Assert.Contains("SI_NAME=Balance Sheet", System.IO.File.ReadAllText(Path.Combine(Output, "disk", "balance.txt")));
            // The inbox delivery is found by listing the objects whose parent is 310 and searching
            // the ';'-joined titles.
            Assert.Contains("Balance Sheet", Titles(store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 310")));
        }

        [Fact]
        public void ADestinationClearedToTheServersDefaultsDeliversWithThePluginsOwnOptions()
        {
            InfoStore store = Logon();
            Ftp ftp = (Ftp)ById(store, 302);
            // "N" formats the Guid as 32 hex digits without hyphens. The host name is therefore
            // new on each run, and a file left by an earlier run cannot satisfy the final check.
            string host = "default-" + Guid.NewGuid().ToString("N") + ".localhost";
            // The wrapper is dropped at once. The test relies on the change reaching the plugin
            // itself, which Save then stores as the plugin's own default.
            new FtpOptions(Options(ftp)).ServerName = host;
            ftp.Save();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 211");
            SchedulingInfo scheduling = ((Report)objects[1]).SchedulingInfo;
            scheduling.RightNow = true;
            scheduling.Destinations.Add("WeltaRen.Ftp").Clear(); // as 002's Destination writes "Default FTP server"
            store.Schedule(objects);

            // The file appears under the host saved on the plugin, even though the destination
            // itself was cleared.
            Assert.True(System.IO.File.Exists(Path.Combine(Output, "ftp", host, "Balance Sheet.txt")));
        }

        [Fact]
        public void AReportOnItsOwnRunDaysWaitsForTheFirstOfThem()
        {
            InfoStore store = Logon();
            // 19 May 2031 is a Monday: Tuesday and Thursday run next on the 20th, the first Monday of the month on 2 June.
            Assert.Equal(new DateTime(2031, 5, 20, 10, 0, 0), NextRunOnRunDays(store, 0, CeDayOfWeek.ceDayTuesday, CeDayOfWeek.ceDayThursday));
            Assert.Equal(new DateTime(2031, 6, 2, 10, 0, 0), NextRunOnRunDays(store, 1, CeDayOfWeek.ceDayMonday));
        }

        /// <summary>
        /// Schedules report 201 on a calendar beginning 19 May 2031 at 10:00, with one run day per
        /// given weekday, all in the given week. It returns the next run time of the newest
        /// instance.
        /// </summary>
        static object NextRunOnRunDays(InfoStore store, int week, params CeDayOfWeek[] days)
        {
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201");
            SchedulingInfo scheduling = ((Report)objects[1]).SchedulingInfo;
            scheduling.Type = CeScheduleType.ceScheduleTypeCalendar;
            scheduling.BeginDate = new DateTime(2031, 5, 19, 10, 0, 0);
            // The six date fields are zero, so each run day is given only by its weekday and week
            // number.
            foreach (CeDayOfWeek day in days) scheduling.CalendarRunDays.Add(0, 0, 0, 0, 0, 0, day, week);
            store.Schedule(objects);
            // The newest instance has the highest SI_ID under parent 201. The value is returned as
            // object, so Assert.Equal compares it with a DateTime through Equals.
            return store.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 201 ORDER BY SI_ID DESC")[1].Properties["SI_NEXTRUNTIME"].Value;
        }

        /// <summary>Schedules Customer List for Norway in the format to the disk file; the instance that ran.</summary>
        static InfoObject CustomersOfNorwayToDisk(InfoStore store, CeReportFormat format, string file, int linesPerPage = 0)
        {
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 202");
            Report report = (Report)objects[1];
            // The parameter is looked up by name here, while the parameter test looks it up by
            // position 1.
            ReportParameter country = report.ReportParameters["Country"];
            ReportParameterSingleValue norway = country.CreateSingleValue();
            norway.Value = "Norway";
            country.CurrentValues.Add(norway);
            report.ReportFormatOptions.Format = format;
            // A LinesPerPage of 0, the default, leaves the report's paginated text setting as it
            // was.
            if (linesPerPage > 0) report.ReportFormatOptions.TextFormatPaginated.LinesPerPage = linesPerPage;
            DiskUnmanaged disk = (DiskUnmanaged)ById(store, 303);
            // The file name may hold placeholders such as %SI_NAME% and %SI_ID%, which are filled
            // from the scheduled object.
            new DiskUnmanagedOptions(Options(disk)).DestinationFiles.Add(file);
            report.SchedulingInfo.RightNow = true;
            report.SchedulingInfo.Destinations.Add("WeltaRen.DiskUnmanaged").SetFromPlugin(disk);
            store.Schedule(objects);
            // The instance that just ran is taken as the newest child of report 202, by highest
            // SI_ID.
            return store.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 202 ORDER BY SI_ID DESC")[1];
        }

        [Fact]
        public void AScheduledReportDeliversTheRowsOfItsParameterValueInItsFormat()
        {
            InfoStore store = Logon();
            InfoObject text = CustomersOfNorwayToDisk(store, CeReportFormat.ceFormatTextPlain, "out/%SI_NAME% %SI_ID%.txt");
            // Worked example: "out/%SI_NAME% %SI_ID%.txt" is looked for as disk/"Customer List
            // <instance ID>.txt". The placeholders are filled from the instance, and the "out/"
            // folder does not appear under Output/disk.
            string rows = System.IO.File.ReadAllText(Path.Combine(Output, "disk", "Customer List " + text.ID + ".txt"));
            Assert.Contains("Bergen Boats", rows);
            // Rows for other countries must be filtered out by the Norway parameter value.
            Assert.DoesNotContain("Austria", rows);
            CustomersOfNorwayToDisk(store, CeReportFormat.ceFormatPDF, "norway.pdf");
            string pdf = System.IO.File.ReadAllText(Path.Combine(Output, "disk", "norway.pdf"));
            // The PDF is read as text only to check its "%PDF" header and that the customer names
            // appear in it.
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Fjord Fisheries", pdf);
            Assert.DoesNotContain("Vienna Velo", pdf);

            SchedulingInfo excel = CustomersOfNorwayToDisk(store, CeReportFormat.ceFormatExcel, "norway.xls").SchedulingInfo;
            // An Excel export is expected to fail the instance, with the status and message on its
            // scheduling info, rather than throw from Schedule.
            Assert.Equal(CeScheduleStatus.ceStatusFailure, excel.Status);
            Assert.Contains("does not export", excel.ErrorMessage);
        }

        [Fact]
        public void AScheduledPaginatedTextHasAFormFeedAfterEachPageOfItsLines()
        {
            CustomersOfNorwayToDisk(Logon(), CeReportFormat.ceFormatTextPaginated, "paged.txt", 3);
            // Splitting on form feeds gives one piece per page. A piece follows the last form
            // feed, so the count is one more than the number of form feeds.
            string[] pages = System.IO.File.ReadAllText(Path.Combine(Output, "disk", "paged.txt")).Split('\f');
            // More than two pieces means at least two full pages were written.
            Assert.True(pages.Length > 2);
            // The last piece is skipped because it holds only what follows the last form feed. For
            // every other page, Split('\n').Length - 1 counts its line feeds, which must equal the
            // three lines per page.
            for (int i = 0; i < pages.Length - 1; i++) Assert.Equal(3, pages[i].Split('\n').Length - 1);
        }

        [Fact]
        public void AScheduledReportDeliversTheRowsOfItsSelectionFormulaWithItsSeparator()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201");
            Report report = (Report)objects[1];
            // Only rows with an amount over 1000 are kept, which the exact expected file below
            // confirms: one Austria row and one Norway row.
            report.RecordFormula = "{Sales.Amount} > 1000";
            report.GroupFormula = " ";
            report.ReportFormatOptions.Format = CeReportFormat.ceFormatTextCharacterSeparated;
            report.ReportFormatOptions.TextFormatCharacterSeparated.Separator = ";";
            DiskUnmanaged disk = (DiskUnmanaged)ById(store, 303);
            new DiskUnmanagedOptions(Options(disk)).DestinationFiles.Add("sales over 1000.csv");
            report.SchedulingInfo.RightNow = true;
            report.SchedulingInfo.Destinations.Add("WeltaRen.DiskUnmanaged").SetFromPlugin(disk);
            store.Schedule(objects);

            // The whole file is compared. This fixes the header row, the ';' separator, two
            // decimals and CRLF line endings, including the last line.
            Assert.Equal("Country;Amount\r\nAustria;1250.00\r\nNorway;2140.00\r\n", System.IO.File.ReadAllText(Path.Combine(Output, "disk", "sales over 1000.csv")));
        }

        [Fact]
        public void AUserSeesTheDestinationPluginsAndSchedulesToThem()
        {
            // Logs on as an ordinary user rather than Administrator, to show that a user can list
            // and use the destinations.
            EnterpriseSession session = new SessionMgr().Logon("alice", "secret", "localhost", "secEnterprise");
            InfoStore store = new InfoStore(session.GetService("", "InfoStore"));
            // Four system objects are expected under parent 29, the same count the session tests
            // get for "Dest" plugins.
            Assert.Equal(4, store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_PARENTID = 29").Count);
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201");
            DiskUnmanaged disk = (DiskUnmanaged)ById(store, 303);
            // %SI_OWNER% is filled with the owner of the instance, so a run by alice is written as
            // sales-alice.rptx.
            new DiskUnmanagedOptions(Options(disk)).DestinationFiles.Add("sales-%SI_OWNER%.rptx");
            SchedulingInfo scheduling = ((Report)objects[1]).SchedulingInfo;
            scheduling.RightNow = true;
            scheduling.Destinations.Add("WeltaRen.DiskUnmanaged").SetFromPlugin(disk);
            store.Schedule(objects);
            Assert.Contains("World Sales Report", System.IO.File.ReadAllText(Path.Combine(Output, "disk", "sales-alice.rptx")));
        }

        [Fact]
        public void AQueryTellsAnObjectFromItsInstances()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 211");
            objects[1].SchedulingInfo.RightNow = true;
            store.Schedule(objects);
            // Exactly one object with ID 211 has SI_INSTANCE = 0, which is the report itself; its
            // instances are children with SI_INSTANCE = 1.
            Assert.Equal(1, store.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_ID = 211 AND SI_INSTANCE = 0").Count);
            Assert.NotEqual(0, store.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_PARENTID = 211 AND SI_INSTANCE = 1").Count);
        }

        [Fact]
        public void AScheduleForLaterRunsByItselfWhenItsTimeComes()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 211");
            objects[1].SchedulingInfo.Type = CeScheduleType.ceScheduleTypeOnce;
            // The run is due two seconds from now, so the instance must still be pending right
            // after Schedule.
            objects[1].SchedulingInfo.BeginDate = DateTime.Now.AddSeconds(2);
            store.Schedule(objects);
            string last = "SELECT TOP 1 * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 211 ORDER BY SI_ID DESC";
            Assert.Equal(CeScheduleStatus.ceStatusPending, store.Query(last)[1].SchedulingInfo.Status);
            // Polls at most 50 times, 100 ms apart, which is about 5 seconds, and stops as soon as
            // the status leaves pending.
            for (int i = 0; i < 50 && store.Query(last)[1].SchedulingInfo.Status == CeScheduleStatus.ceStatusPending; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(CeScheduleStatus.ceStatusSuccess, store.Query(last)[1].SchedulingInfo.Status);
        }

        /// <summary>
        /// Joins each title followed by ';'. Titles "A" and "B" give "A;B;", and an empty
        /// collection gives "".
        /// </summary>
        static string Titles(InfoObjects objects)
        {
            string titles = "";
            foreach (InfoObject o in objects) titles += o.Title + ";";
            return titles;
        }

        [Fact]
        public void SetsAReportsParametersLogonsFormatAndPrinter()
        {
            InfoStore store = Logon();
            Report report = (Report)ById(store, 202);
            ReportParameter country = report.ReportParameters[1];
            ReportParameterSingleValue value = country.CreateSingleValue();
            value.Value = "France";
            country.CurrentValues.Add(value);
            report.ReportLogons[1].UserName = "reports";
            report.ReportLogons[1].Password = "secret";
            report.ReportFormatOptions.Format = CeReportFormat.ceFormatPDF;
            report.ReportPrinterOptions.Enabled = true;
            report.ReportPrinterOptions.Copies = 2;
            // The changes are checked through a fresh ById query, so they must have been saved
            // rather than kept only in this object.
            report.Save();

            Report again = (Report)ById(store, 202);
            Assert.Equal("Country", again.ReportParameters[1].ParameterName);
            // CurrentValues is indexed from 1 like the other collections, and its items must be
            // cast to the single-value type to read Value.
            Assert.Equal("France", ((ReportParameterSingleValue)again.ReportParameters[1].CurrentValues[1]).Value);
            Assert.Equal("reports", again.ReportLogons[1].UserName);
            Assert.Equal(CeReportFormat.ceFormatPDF, again.ReportFormatOptions.Format);
            Assert.Equal(2, again.ReportPrinterOptions.Copies);
        }

        [Fact]
        public void CreatesAUserAndAGroupAddsTheUserAndSetsAnAlias()
        {
            InfoStore store = Logon();
            // The user and the group go into one new collection and are committed together.
            InfoObjects objects = store.NewInfoObjectCollection();
            User user = (User)objects.Add("WeltaRen.User");
            user.Title = "bob";
            user.ParentID = 1;
            user.FullName = "Bob Analyst";
            user.NewPassword = "pw";
            user.Aliases.Add("secEnterprise:bob", "secEnterprise:#bob", false);
            UserGroup group = (UserGroup)objects.Add("WeltaRen.UserGroup");
            group.Title = "Analysts";
            group.ParentID = 2;
            store.Commit(objects);
            // Group membership and the alias are added after Commit, using the user's ID, and are
            // stored with Save.
            group.Users.Add(user.ID);
            group.Aliases.Add("secEnterprise:Analysts", false);
            group.Save();

            UserGroup found = (UserGroup)store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_NAME = 'Analysts'")[1];
            Assert.Equal(user.ID, found.Users[1]);
            Assert.Equal("secEnterprise:Analysts", found.Aliases[1].Name);
            User bob = (User)store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_NAME = 'bob'")[1];
            Assert.Equal("secEnterprise:bob", bob.Aliases[1].Name);
            // Logging on as bob with "pw" shows that NewPassword was committed as the user's
            // password.
            Assert.Equal("bob", new SessionMgr().Logon("bob", "pw", "localhost", "secEnterprise").UserInfo.UserName);
        }

        /// <summary>A user with the password "pw", created and committed by the Administrator.</summary>
        static User NewUser(string name)
        {
            InfoStore store = Logon();
            InfoObjects users = store.NewInfoObjectCollection();
            User user = (User)users.Add("WeltaRen.User");
            user.Title = name;
            user.ParentID = 1;
            user.NewPassword = "pw";
            // The committed user is returned so callers can use its ID.
            store.Commit(users);
            return user;
        }

        [Fact]
        public void DeliversIntoTheInboxOfANewUserAndOfGuest()
        {
            NewUser("erin");
            foreach (string name in new[] { "erin", "Guest" })
            {
                // Guest logs on with an empty password, and the new user with "pw".
                InfoStore store = Logon(name, name == "erin" ? "pw" : "");
                InfoObjects objects = store.NewInfoObjectCollection();
                objects.Add("WeltaRen.Folder").Title = "Note for " + name;
                // Each user delivers a folder titled "Note for <name>" to their own inbox. The
                // query then expects exactly one object with that title.
                store.DeliverToInbox(objects);
                Assert.Equal(1, store.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_NAME = 'Note for " + name + "'").Count);
            }
        }

        [Fact]
        public void ANewUserIsInEveryoneAndViewsWhatEveryoneMay()
        {
            User gina = NewUser("gina");
            InfoStore store = Logon("gina", "pw");
            // The new user has no rights set here, so seeing report 201 must come from membership
            // in Everyone.
            Assert.Equal(1, store.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_ID = 201").Count);
            UserGroup everyone = (UserGroup)store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_NAME = 'Everyone'")[1];
            // Users is enumerated through Cast<int> so its IDs can be searched for the new user's
            // ID.
            Assert.Contains(gina.ID, System.Linq.Enumerable.Cast<int>(everyone.Users));
        }

        [Fact]
        public void ReadsAndChangesAuthenticationPluginSettings()
        {
            InfoStore store = Logon();
            secEnterprise enterprise = (secEnterprise)ById(store, 320);
            enterprise.MinPasswordLength = 8;
            secLDAP ldap = (secLDAP)ById(store, 321);
            // The seeded values are checked before any change. All four plugins are then saved and
            // reloaded to confirm the new values.
            Assert.Equal("localhost:389", ldap.HostAndPort);
            ldap.BaseDN = "dc=example,dc=org";
            secWindowsNT nt = (secWindowsNT)ById(store, 322);
            nt.DefaultDomain = "LOCAL";
            secWinAD ad = (secWinAD)ById(store, 323);
            Assert.Equal("example.com", ad.DefaultDomain);
            ad.KerberosEnabled = true;
            enterprise.Save(); ldap.Save(); nt.Save(); ad.Save();

            Assert.Equal(8, ((secEnterprise)ById(store, 320)).MinPasswordLength);
            Assert.Equal("dc=example,dc=org", ((secLDAP)ById(store, 321)).BaseDN);
            Assert.Equal("LOCAL", ((secWindowsNT)ById(store, 322)).DefaultDomain);
            Assert.True(((secWinAD)ById(store, 323)).KerberosEnabled);
        }

        [Fact]
        public void ReadsServersAndChangesSettingsThroughTheirAdminObjects()
        {
            InfoStore store = Logon();
            Server cms = (Server)ById(store, 330);
            Assert.Equal("cms", cms.ServerKind);
            // The server's CPU count must match the processor count of the machine running the
            // tests.
            Assert.Equal(Environment.ProcessorCount, cms.ServerGeneralAdmin.CPUCount);
            Assert.Equal("Central Management Service", cms.AdminServiceNames[1]);
            CmsAdmin cmsAdmin = new CmsAdmin(cms.GetServiceAdminObject("Central Management Service"));
            Assert.Equal("12.0", cmsAdmin.ProductVersion);
            // The pending job count is read before scheduling report 202 for tomorrow, so exactly
            // one more pending job is expected afterwards.
            int pending = cmsAdmin.PendingJobs;
            InfoObjects later = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 202");
            ((Report)later[1]).SchedulingInfo.BeginDate = DateTime.Now.AddDays(1);
            store.Schedule(later);
            Assert.Equal(pending + 1, cmsAdmin.PendingJobs);
            // This audit setting is only written and is not read back.
            new CMSAuditAdmin(new AuditAdmin(cms.ServerAdmin).ServerAuditAdmin()).FolderCreation = true;

            JobServerAdmin job = new JobServerAdmin(((Server)ById(store, 331)).ServerAdmin);
            Assert.Equal(5, job.MaxJobs);
            job.MaxJobs = 8;
            // The job server and report application server changes are committed and then read
            // back through new admin wrappers. The other server settings below are only written.
            job.Commit();
            new EventServerAdmin(((Server)ById(store, 332)).ServerAdmin).FilePollTime = 20;
            new FileServerAdmin(((Server)ById(store, 333)).ServerAdmin).MaxIdleTimeUpdate = 30;
            new CacheServerAdmin(((Server)ById(store, 334)).ServerAdmin).CacheSizeUpdate = 6000;
            new PageServerAdmin(((Server)ById(store, 335)).ServerAdmin).MaxThreadsUpdate = 8;
            ReportAppServerAdmin ras = new ReportAppServerAdmin(((Server)ById(store, 336)).ServerAdmin);
            ras.MaxReportJobs = 50;
            ras.Commit();
            new WCSAdmin(((Server)ById(store, 337)).ServerAdmin).Logging = true;

            Assert.Equal(8, new JobServerAdmin(((Server)ById(store, 331)).ServerAdmin).MaxJobs);
            Assert.Equal(50, new ReportAppServerAdmin(((Server)ById(store, 336)).ServerAdmin).MaxReportJobs);
        }

        [Fact]
        public void ReadsAndChangesObjectsOfTheOtherKinds()
        {
            InfoStore store = Logon();
            // IsType checks the exact type, so ById must return the specific class for each kind
            // of object, not a base class.
            Assert.IsType<Folder>(ById(store, 349));
            Assert.IsType<FavoritesFolder>(ById(store, 358));
            Assert.IsType<ObjectPackage>(ById(store, 356));
            Assert.IsType<Excel>(ById(store, 353));
            Assert.IsType<Word>(ById(store, 354));
            Assert.IsType<Program>(ById(store, 352));
            Assert.IsType<Event>(ById(store, 341));
            Assert.IsType<ServerGroup>(ById(store, 342));
            Assert.Equal("alice", ((Connection)ById(store, 355)).UserAlias);

            Hyperlink link = (Hyperlink)ById(store, 350);
            link.Name = "http://localhost/reports";
            link.Save();
            Assert.Equal("http://localhost/reports", ((Hyperlink)ById(store, 350)).Name);

            Shortcut shortcut = (Shortcut)ById(store, 351);
            shortcut.TargetID = 202;
            shortcut.Save();
            // Setting TargetID to 202 makes Target resolve to the Customer List report.
            Assert.Equal("Customer List", ((Shortcut)ById(store, 351)).Target.Title);
        }
        [Fact]
        public void ACalendarWithoutADayToRunFailsTheScheduleWithItsReason()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201");
            SchedulingInfo scheduling = ((Report)objects[1]).SchedulingInfo;
            scheduling.Type = CeScheduleType.ceScheduleTypeCalendar;
            scheduling.CalendarTemplate = 342; // a server group, not a calendar
            store.Schedule(objects);

            InfoObjects instances = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 201 AND SI_INSTANCE = 'true'");
            // Indexing is from 1, so the element at Count is the last instance returned.
            SchedulingInfo run = instances[instances.Count].SchedulingInfo;
            Assert.Equal(CeScheduleStatus.ceStatusFailure, run.Status);
            // A failed run must carry a non-empty reason in ErrorMessage.
            Assert.NotEmpty(run.ErrorMessage);
        }

        [Fact]
        public void OptionsOfAnotherDestinationAndDisposedWrappersAreRefused()
        {
            InfoStore store = Logon();
            Ftp ftp = (Ftp)ById(store, 302);
            Assert.Throws<InvalidCastException>(() => new SmtpOptions(Options(ftp)));
            Folder folder = (Folder)ById(store, 349);
            folder.Dispose();
            // Once the wrapper is disposed, calls on it throw ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => folder.GetMLTitle(0));
        }
    }
}
