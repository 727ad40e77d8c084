/*
 * Tests of SessionMgr's logon paths: by password, with a logon token, by rebuilding a serialized
 * session string, by binary serialization, and as a trusted principal whose logon depends on a
 * shared secret read from the environment. Each refused logon is expected to surface as a
 * COMException, and one test also checks which plugins the session lists. The class shares the
 * EnterpriseServer collection with the plugin tests, so none of these run in parallel with them.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EnterpriseSessionTests
    {
        [Fact]
        public void LogsOnByPasswordAndRefusesAWrongOne()
        {
            SessionMgr mgr = new SessionMgr();
            EnterpriseSession session = mgr.Logon("alice", "secret", "localhost", "secEnterprise");
            Assert.Equal("alice", session.UserInfo.UserName);
            COMException ex = Assert.Throws<COMException>(() => mgr.Logon("alice", "wrong", "localhost", "secEnterprise"));
            // The COMException's ErrorCode is compared with the session error enum value, cast to
            // int.
            Assert.Equal((int)CeErrorSession.ceErrorSessionPassword, ex.ErrorCode);
        }

        [Fact]
        public void LogsOnWithATokenThatAllowsOneLogon()
        {
            SessionMgr mgr = new SessionMgr();
            EnterpriseSession session = mgr.Logon("alice", "secret", "localhost", "secEnterprise");
            string token = session.LogonTokenMgr.CreateLogonTokenEx("", 10, 1);
            // The first logon with the new token succeeds, and the test expects a second one with
            // the same token to be refused.
            Assert.Equal("alice", mgr.LogonWithToken(token).UserInfo.UserName);
            Assert.Throws<COMException>(() => mgr.LogonWithToken(token));
        }

        [Fact]
        public void RebuildsASerializedSessionUntilLogoff()
        {
            SessionMgr mgr = new SessionMgr();
            EnterpriseSession session = mgr.Logon("Administrator", "", "localhost", "secEnterprise");
            string serialized = session.SerializedSession;
            // Rebuilding from the serialized string gives a session with the same SessionCUID,
            // until Logoff ends it.
            Assert.Equal(session.SessionCUID, mgr.GetSession(serialized).SessionCUID);
            session.Logoff();
            Assert.Throws<COMException>(() => mgr.GetSession(serialized));
        }

        [Fact]
        public void ASessionSurvivesSerialization()
        {
            EnterpriseSession session = new SessionMgr().Logon("alice", "secret", "localhost", "secEnterprise");
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new System.IO.MemoryStream();
            formatter.Serialize(stream, session);
            // The stream is rewound after writing so Deserialize reads from the start.
            stream.Position = 0;
            EnterpriseSession restored = (EnterpriseSession)formatter.Deserialize(stream);
            Assert.Equal(session.SessionCUID, restored.SessionCUID);
        }

        [Fact]
        public void LogoffReleasesTheSessionsTokenAndAWrongServerIsRefused()
        {
            SessionMgr mgr = new SessionMgr();
            EnterpriseSession session = mgr.Logon("alice", "secret", "localhost", "secEnterprise");
            string token = session.LogonTokenMgr.DefaultToken;
            session.Logoff();
            // After Logoff, the session's default token no longer logs on.
            Assert.Throws<COMException>(() => mgr.LogonWithToken(token));
            Assert.Throws<COMException>(() => mgr.Logon("alice", "secret", "otherhost", "secEnterprise"));
        }

        [Fact]
        public void LogsOnATrustedPrincipalOnlyWithTheSharedSecret()
        {
            SessionMgr mgr = new SessionMgr();
            TrustedPrincipal principal = mgr.CreateTrustedPrincipal("alice", "localhost");
            // Setting the variable to null removes it, so the first trusted logon is refused for
            // lack of a shared secret.
            Environment.SetEnvironmentVariable("AlraLios.EnterpriseServer.SharedSecret", null);
            Assert.Throws<COMException>(() => mgr.LogonTrustedPrincipal(principal));
            Environment.SetEnvironmentVariable("AlraLios.EnterpriseServer.SharedSecret", "trusted-principal-secret");
            try
            {
                Assert.Equal("alice", mgr.LogonTrustedPrincipal(principal).UserInfo.UserName);
            }
            finally
            {
                // The secret is removed again even if the assertion fails, so later tests in this
                // process do not see it.
                Environment.SetEnvironmentVariable("AlraLios.EnterpriseServer.SharedSecret", null);
            }
        }

        [Fact]
        public void ListsInstalledPlugins()
        {
            EnterpriseSession session = new SessionMgr().Logon("alice", "secret", "localhost", "secEnterprise");
            Plugins dest = session.PluginManager.GetPlugins("Dest");
            Assert.Equal(4, dest.Count);
            // GetPluginInfo takes a short plugin name and reports the full ProgID.
            Assert.Equal("WeltaRen.Report", session.PluginManager.GetPluginInfo("Report").ProgID);
        }
    }
}
