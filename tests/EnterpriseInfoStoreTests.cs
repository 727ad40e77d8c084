using System;
using System.IO;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EnterpriseInfoStoreTests
    {
        static InfoStore Logon(string user, string password)
        {
            EnterpriseSession session = new SessionMgr().Logon(user, password, "localhost", "secEnterprise");
            return new InfoStore(session.GetService("", "InfoStore"));
        }

        [Fact]
        public void QueriesObjectsAndReadsTheirProperties()
        {
            InfoStore store = Logon("Administrator", "");
            InfoObjects reports = store.Query("SELECT SI_ID, SI_NAME, SI_PARENTID FROM CI_INFOOBJECTS WHERE SI_KIND = 'Report' AND SI_PARENTID = 200 ORDER BY SI_NAME");
            Assert.Equal(2, reports.Count);
            Assert.Equal("Customer List", reports[1].Title);
            Assert.Equal(200, reports[2].Properties["SI_PARENTID"].Value);
        }

        [Fact]
        public void CreatesChangesAndDeletesAFolder()
        {
            InfoStore store = Logon("Administrator", "");
            InfoObjects objects = store.NewInfoObjectCollection();
            InfoObject folder = objects.Add("WeltaRen.Folder");
            folder.Title = "Marketing";
            folder.ParentID = 23;
            store.Commit(objects);
            int id = folder.ID;

            InfoObject found = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id)[1];
            found.Title = "Marketing 2027";
            found.Save();
            InfoObjects renamed = store.Query("SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
            Assert.Equal("Marketing 2027", renamed[1].Title);

            renamed.Delete(renamed[1]);
            store.Commit(renamed);
            Assert.Equal(0, store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id).Count);
        }

        [Fact]
        public void ResolvesAnObjectByUri()
        {
            InfoStore store = Logon("alice", "secret");
            InfoObject report = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_NAME = 'World Sales Report'")[1];
            string uri = new URIManager().URIFromObject(report);
            Assert.Equal(report.ID, InfoObject.FromURI(uri).ID);
        }

        [Fact]
        public void AddsAFileToAnObjectAndReadsItBack()
        {
            InfoStore store = Logon("alice", "secret");
            InfoObject report = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201")[1];
            string local = Path.GetTempFileName();
            System.IO.File.WriteAllText(local, "report definition");
            report.Files.Add(local);
            report.Save();

            InfoObject again = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201")[1];
            object data = null;
            again.Files[1].CopyTo(ref data);
            Assert.Equal("report definition", System.Text.Encoding.UTF8.GetString((byte[])data));
        }

        [Fact]
        public void ReadsAndSetsRightsOnAnObject()
        {
            InfoStore admin = Logon("Administrator", "");
            InfoObject finance = admin.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 210")[1];
            Assert.Equal(0, Logon("alice", "secret").Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 210").Count);

            finance.SecurityInfo.ObjectPrincipals.Add(102).Rights.Add((int)CeSystemRights.ceRightView);
            finance.Save();
            InfoStore alice = Logon("alice", "secret");
            Assert.Equal("Balance Sheet", alice.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 210")[1].Title);
            Assert.True(alice.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 210")[1].SecurityInfo.CheckRight((int)CeSystemRights.ceRightView));
        }
    }
}
