using System;
using System.IO;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Dest;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EnterprisePluginTests
    {
        static readonly string Output = Path.Combine(Path.GetTempPath(), "AlraLiosPluginTests");

        static EnterprisePluginTests()
        {
            Environment.SetEnvironmentVariable("AlraLios.EnterpriseServer.Output", Output);
        }

        static InfoStore Logon()
        {
            EnterpriseSession session = new SessionMgr().Logon("Administrator", "", "localhost", "secEnterprise");
            return new InfoStore(session.GetService("", "InfoStore"));
        }

        static InfoObject ById(InfoStore store, int id)
        {
            InfoObjects found = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
            if (found.Count == 0) found = store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_ID = " + id);
            return found[1];
        }

        // 005's DestinationOptions.Dispose releases its object without asking whether it is a COM
        // object (core issue 3); its finalizer would end the test process, so it is not run.
        static DestinationOptions Options(DestinationPlugin plugin)
        {
            DestinationOptions options = plugin.ScheduleOptions;
            GC.SuppressFinalize(options);
            return options;
        }

        [Fact]
        public void SchedulesAReportNowToMail()
        {
            InfoStore store = Logon();
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 202");
            Report report = (Report)objects[1];
            Smtp smtp = (Smtp)ById(store, 301);
            SmtpOptions options = new SmtpOptions(Options(smtp));
            options.SenderAddress = "cms@localhost";
            options.ToAddresses.Add("alice@localhost");
            options.Subject = "Customer List";
            options.EnableAttachments = true;
            SchedulingInfo scheduling = report.SchedulingInfo;
            scheduling.RightNow = true;
            scheduling.Destinations.Add("WeltaRen.Smtp").SetFromPlugin(smtp);
            store.Schedule(objects);

            string[] mails = Directory.GetFiles(Path.Combine(Output, "mail"), "*.eml");
            Assert.Contains(mails, m => System.IO.File.ReadAllText(m).Contains("Subject: Customer List"));
        }
    }
}
