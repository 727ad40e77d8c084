using System.Collections.Generic;
using AlraLios.Enterprise;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EnterpriseIdentityTests
    {
        [Fact]
        public void TheIdentityComponentLogsOnAndOff()
        {
            Identity identity = new Identity();
            Assert.True(identity.Logon("alice", "secret", "localhost", "secEnterprise"));
            Assert.Equal("alice", identity.EnterpriseSession.UserInfo.UserName);
            Assert.Throws<ExplicitLogonFailedException>(() => identity.Logon("alice", "wrong", "localhost", "secEnterprise"));
            identity.Logoff();
            Assert.False(identity.IsLoggedOn);
        }

        [Fact]
        public void AnEnterpriseQueryPagesThroughResults()
        {
            Identity identity = new Identity();
            identity.Logon("Administrator", "", "localhost", "secEnterprise");
            EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID, SI_NAME", -1, false, "SI_PARENTID IN (200, 210)", "SI_NAME");
            query.InfoStore = identity.InfoStore;
            query.EnablePaging = true;
            query.ItemsPerPage = 2;

            List<int> seen = new List<int>();
            while (true)
            {
                foreach (InfoObject item in query.Execute()) seen.Add(item.ID);
                if (!query.HasNextPage) break;
                query.MoveNextPage();
            }
            Assert.Equal(new[] { 211, 202, 201 }, seen);
        }

        [Fact]
        public void QueriesObjectsChangedSinceALocalDate()
        {
            Identity identity = new Identity();
            identity.Logon("Administrator", "", "localhost", "secEnterprise");
            // 2026/09/30 19:30 in Paris is 17:30 UTC: Balance Sheet (18:00 UTC) and World Sales Report follow it.
            string since = EnterpriseQuery.ValueDate(new System.DateTime(2026, 9, 30, 19, 30, 0), CeTimeZone.ceTimeZoneRomance);
            InfoObjects changed = identity.InfoStore.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_KIND = 'Report' AND SI_UPDATE_TS > " + since + " ORDER BY SI_ID");
            Assert.Equal(2, changed.Count);
            Assert.Equal(201, changed[1].ID);
            Assert.Equal(211, changed[2].ID);
        }
    }
}
