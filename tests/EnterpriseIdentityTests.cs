/*
 * Tests logging on to the enterprise server through Identity and paging through EnterpriseQuery
 * results, including range paging, paging over objects without a date, escaped LIKE searches and
 * time-zoned date values. The class belongs to the EnterpriseServer collection, so xUnit never
 * runs these tests in parallel with the info store tests, which change the same server's objects.
 * Pages drives a query from page to page and collects object ids in order.
 */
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
            // A wrong password is not a false return value but an ExplicitLogonFailedException.
            Assert.Throws<ExplicitLogonFailedException>(() => identity.Logon("alice", "wrong", "localhost", "secEnterprise"));
            identity.Logoff();
            Assert.False(identity.IsLoggedOn);
        }

        [Fact]
        public void LogsOnWithItsDefaultAuthentication()
        {
            // "Enterprise" is the name that the server gives the prog id secEnterprise
            Identity identity = new Identity();
            Assert.True(identity.Logon("alice", "secret", "localhost"));
            // The three-argument Logon uses the default authentication; the first entry of the
            // sorted authentication list is Enterprise.
            Assert.Equal("Enterprise", AlraLios.Enterprise.Utils.Utilities.GetSortedAuthList(null)[0]);
        }

        /// <summary>The ids of the query's objects, page after page (at most nine pages).</summary>
        static List<int> Pages(EnterpriseQuery query)
        {
            // The nine-page bound ends the loop even if HasNextPage never turns false; a null page
            // adds nothing.
            List<int> seen = new List<int>();
            for (int page = 0; page < 9; page++)
            {
                InfoObjects items = query.Execute();
                if (items != null) foreach (InfoObject item in items) seen.Add(item.ID);
                if (!query.HasNextPage) break;
                query.MoveNextPage();
            }
            return seen;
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

            // Three objects at two per page: page one yields 211 and 202, page two yields 201, and
            // HasNextPage then ends the loop.
            Assert.Equal(new[] { 211, 202, 201 }, Pages(query));
        }

        [Fact]
        public void AnEnterpriseQueryPagesOnPastItsFirstRangeOfPages()
        {
            // a range's query takes its TOP; the server's result count says that more objects follow
            Identity identity = new Identity();
            identity.Logon("Administrator", "", "localhost", "secEnterprise");
            EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID", -1, false, "SI_PARENTID IN (200, 210)", "SI_NAME");
            query.InfoStore = identity.InfoStore;
            query.EnablePaging = true;
            query.ItemsPerPage = 1;
            query.PagesPerRange = 2;

            // With one item per page and two pages per range, the first range covers 211 and 202;
            // 201 lies in a second range, which the query must still reach.
            Assert.Equal(new[] { 211, 202, 201 }, Pages(query));
        }

        [Fact]
        public void PagesByDateDescendingIntoObjectsWithoutADate()
        {
            // the plug-in objects have no SI_UPDATE_TS: their page's query asks for dates before the SDK's least date "1970 01 01 00 00 00 000" or none
            Identity identity = new Identity();
            identity.Logon("Administrator", "", "localhost", "secEnterprise");
            EnterpriseQuery query = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID", -1, false, "SI_PARENTID IN (200, 349)", "SI_UPDATE_TS DESC");
            query.InfoStore = identity.InfoStore;
            query.EnablePaging = true;
            query.ItemsPerPage = 2;

            List<int> all = new List<int>();
            // The expected order comes from one unpaged query sorted by update time descending,
            // with SI_ID breaking ties, so paging must neither skip nor repeat objects.
            foreach (InfoObject item in identity.InfoStore.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_PARENTID IN (200, 349) ORDER BY SI_UPDATE_TS DESC, SI_ID")) all.Add(item.ID);
            Assert.Equal(all, Pages(query));
        }

        [Fact]
        public void SearchesForTextWithLikeWildcards()
        {
            // the SDK writes %, _, [ and ] of a search text in brackets, so that they match themselves
            Identity identity = new Identity();
            identity.Logon("Administrator", "", "localhost", "secEnterprise");
            InfoObjects objects = identity.InfoStore.NewInfoObjectCollection();
            InfoObject folder = objects.Add("WeltaRen.Folder");
            folder.Title = "Q3_Plan [100%]";
            folder.ParentID = 210;
            identity.InfoStore.Commit(objects);

            // ValueEscape with true escapes the LIKE wildcards in the search text, so only the new
            // folder's literal title matches; the % signs around it stay wildcards.
            InfoObjects found = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID", -1, false, "SI_NAME LIKE '%" + EnterpriseQuery.ValueEscape("3_Plan [100%]", true) + "%'", "SI_ID").Execute(identity.InfoStore, null);
            // The folder is deleted before the asserts, so a failing assert leaves no folder
            // behind on the server.
            objects.Delete(folder);
            identity.InfoStore.Commit(objects);
            Assert.Equal(1, found.Count);
            // Collections are indexed from 1, so found[1] is the only match.
            Assert.Equal(folder.ID, found[1].ID);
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
            // ORDER BY SI_ID puts 201 before 211.
            Assert.Equal(201, changed[1].ID);
            Assert.Equal(211, changed[2].ID);
        }
    }
}
