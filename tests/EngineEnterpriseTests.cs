/*
 * Tests logons to the enterprise server through EnterpriseHelper and ReportDocument. A property
 * bag carries user, password, server and authentication type. A session gives an InfoStore to
 * query and a logon token that logs on again. A ReportDocument opens a server report named by its
 * enterprise URI, using the logon set on its EnterpriseLogonInfo. Wrong passwords and logon
 * arguments of an unknown kind end in EnterpriseLogonException.
 */
using System;
using System.IO;
using AlraLios.Enterprise;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportSource;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EngineEnterpriseTests
    {
        /// <summary>
        /// Builds the property bag that GetEnterpriseSession reads, from the four CE_ keys, with
        /// the server fixed to localhost and enterprise authentication.
        /// </summary>
        static PropertyBag Logon(string user, string password)
        {
            PropertyBag bag = new PropertyBagClass();
            bag[EromPropertyBagConstants.CE_USERNAME] = user;
            bag[EromPropertyBagConstants.CE_PASSWORD] = password;
            bag[EromPropertyBagConstants.CE_SERVER] = "localhost";
            bag[EromPropertyBagConstants.CE_AUTH] = "secEnterprise";
            return bag;
        }

        [Fact]
        public void LogsOnToTheEnterpriseServerAndNamesAReportOfItByUri()
        {
            var helper = new EnterpriseHelper();
            EnterpriseSession session = helper.GetEnterpriseSession(Logon("alice", "secret"));
            InfoStore store = new InfoStore(session.GetService("", "InfoStore"));
            // Queries the report by name. The URI built for it below carries the server name and
            // the object's id.
            InfoObject report = store.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_NAME = 'World Sales Report'")[1];

            Assert.True(helper.IsInfoObject(report));
            Assert.Equal("enterprise://@localhost/#201", helper.GetURIFromInfoObject(report, session));
        }

        [Fact]
        public void ALogonTokenOfASessionLogsOnAgain()
        {
            var helper = new EnterpriseHelper();
            string token = helper.GetEnterpriseLogonToken(helper.GetEnterpriseSession(Logon("alice", "secret")));

            // The token alone logs on again as the same user.
            EnterpriseSession again = helper.GetEnterpriseSession(token);
            Assert.Equal("alice", again.UserInfo.UserName);
            // An empty token gives null rather than an exception.
            Assert.Null(helper.GetEnterpriseSession(""));
        }

        [Fact]
        public void OpensAReportOfTheServerByItsAddressWithTheDocumentsLogonAndAgainWhenTheLogonChanges()
        {
            var document = new ReportDocument();
            InternalEnterpriseLogonInfo logon = document.EnterpriseLogonInfo;
            logon.CmsServer = "localhost";
            logon.Username = "alice";
            logon.Password = "secret";
            logon.AuthenticationType = "secEnterprise";
            // Setting FileName to an enterprise URI makes the document open that server report
            // with the logon filled in above. Reading Database then shows the report's first
            // table.
            document.FileName = "enterprise://@localhost/#202";

            Assert.Equal("Customers", document.Database.Tables[0].Name);
            // The Country parameter limits the exported rows to Norwegian customers.
            document.SetParameterValue("Country", "Norway");
            string rows = new StreamReader(document.ExportToStream(AlraLios.Shared.ExportFormatType.CharacterSeparatedValues)).ReadToEnd();
            Assert.Contains("Bergen Boats", rows);
            Assert.DoesNotContain("Vienna Velo", rows);

            // Changing the password makes the next access to Database log on again, and that logon
            // fails.
            logon.Password = "wrong";
            Assert.Throws<EnterpriseLogonException>(() => document.Database);
        }

        [Fact]
        public void AWrongPasswordAndAnUnknownKindOfLogonEndInLogonErrors()
        {
            var helper = new EnterpriseHelper();
            Assert.Throws<EnterpriseLogonException>(() => helper.GetEnterpriseSession(Logon("alice", "wrong")));
            // An int is neither a property bag nor a token, so it is refused with the same
            // exception.
            Assert.Throws<EnterpriseLogonException>(() => helper.GetEnterpriseSession(42));
        }
    }
}
