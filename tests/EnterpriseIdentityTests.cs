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
    }
}
