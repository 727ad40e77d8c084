/*
 * Tests the info store wrapper against the enterprise server: querying objects and properties,
 * creating, renaming and deleting a folder, URIs, attached files, streamed reading, rights, query
 * syntax, refused commits and disposal. Logon opens a session and wraps its InfoStore service;
 * tests that change objects commit or save through that store. Like the identity tests, the class
 * is in the EnterpriseServer collection so they are not run in parallel.
 */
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
        /// <summary>
        /// Each call starts a new session, so rights changed earlier are seen by a fresh logon.
        /// </summary>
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
            // Query results are indexed from 1; the second report's parent id is read through its
            // property bag.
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
            // The folder's ID is read after Commit, which gives the new object its id.
            int id = folder.ID;

            InfoObject found = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id)[1];
            found.Title = "Marketing 2027";
            // Save writes a single queried object back without a collection Commit.
            found.Save();
            InfoObjects renamed = store.Query("SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
            Assert.Equal("Marketing 2027", renamed[1].Title);

            renamed.Delete(renamed[1]);
            store.Commit(renamed);
            // Delete only marks the object in the collection; the Commit that follows removes it,
            // and the id then matches nothing.
            Assert.Equal(0, store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id).Count);
        }

        [Fact]
        public void ResolvesAnObjectByUri()
        {
            InfoStore store = Logon("alice", "secret");
            InfoObject report = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_NAME = 'World Sales Report'")[1];
            string uri = new URIManager().URIFromObject(report);
            // A URI made from an object leads back to the same object id.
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
            // The file is stored on the server by Save; it is read back from a fresh query of the
            // same object.
            report.Save();

            InfoObject again = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201")[1];
            object data = null;
            // CopyTo fills the reference with the file's bytes, decoded here as UTF-8.
            again.Files[1].CopyTo(ref data);
            Assert.Equal("report definition", System.Text.Encoding.UTF8.GetString((byte[])data));
        }

        [Fact]
        public void AddsAFileWithoutOptionalInfo()
        {
            InfoStore store = Logon("alice", "secret");
            InfoObject report = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 201")[1];
            string local = Path.GetTempFileName();
            System.IO.File.WriteAllText(local, "no options");
            object data = null;
            // Add with a null third argument returns the new file, whose content can be read at
            // once without a Save.
            report.Files.Add(local, 1, null).CopyTo(ref data);
            Assert.Equal("no options", System.Text.Encoding.UTF8.GetString((byte[])data));
        }

        /// <summary>
        /// Implements the streaming file interface over fixed chunks of ASCII bytes, handing them
        /// out one by one.
        /// </summary>
        sealed class ChunkedFile : AlraLios.Enterprise.Internal.ISStreamingFile
        {
            int m_next;
            readonly byte[][] m_chunks;
            public ChunkedFile(params string[] chunks) { m_chunks = Array.ConvertAll(chunks, System.Text.Encoding.ASCII.GetBytes); }
            public void OpenFile() { }
            public void CloseFile() { }
            /// <summary>
            /// Each read advances m_next; once the chunks run out an empty array is returned, which
            /// tells the reader that the content has ended.
            /// </summary>
            public object NextChunk { get { return m_next < m_chunks.Length ? m_chunks[m_next++] : new byte[0]; } }
        }

        [Fact]
        public void ReadsStreamedContentInSmallPiecesWithoutLosingBytes()
        {
            InfoObject.StreamContent content = new InfoObject.StreamContent();
            content.m_sfile = new StreamingFile(new ChunkedFile("0123456789"));
            byte[] piece = new byte[4];
            string all = "";
            // A 10-byte chunk is read through a 4-byte buffer: the reads return 4, 4 and 2 bytes
            // ("0123", "4567", "89") and then 0, so the bytes a read leaves over must be kept for
            // the next read.
            for (int read; (read = content.ReadContent(null, piece, 0, piece.Length)) > 0; )
                all += System.Text.Encoding.ASCII.GetString(piece, 0, read);
            Assert.Equal("0123456789", all);
        }

        [Fact]
        public void ReadsAndSetsRightsOnAnObject()
        {
            InfoStore admin = Logon("Administrator", "");
            InfoObject finance = admin.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 210")[1];
            // Before the grant this user sees none of folder 210's children.
            Assert.Equal(0, Logon("alice", "secret").Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 210").Count);

            // Grants the view right on folder 210 to principal 102, stored by the Save that
            // follows.
            finance.SecurityInfo.ObjectPrincipals.Add(102).Rights.Add((int)CeSystemRights.ceRightView);
            finance.Save();
            InfoStore alice = Logon("alice", "secret");
            // A fresh logon of the same user now sees the folder's child, and CheckRight confirms
            // the view right on the folder itself.
            Assert.Equal("Balance Sheet", alice.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = 210")[1].Title);
            Assert.True(alice.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 210")[1].SecurityInfo.CheckRight((int)CeSystemRights.ceRightView));
        }

        [Fact]
        public void QueriesWithInLikeOrTopAndDescendingOrder()
        {
            InfoStore store = Logon("Administrator", "");
            // Matches are sorted by id descending and TOP 2 keeps the first two, 211 and 202.
            InfoObjects found = store.Query("SELECT TOP 2 SI_ID, SI_NAME FROM CI_INFOOBJECTS WHERE (SI_NAME LIKE '%Sales%' OR SI_ID IN (211, 202)) AND NOT SI_KIND = 'Folder' ORDER BY SI_ID DESC");
            Assert.Equal(2, found.Count);
            Assert.Equal(211, found[1].ID);
            Assert.Equal(202, found[2].ID);
            Assert.Equal(0, store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_KIND = 'User'").Count);
            // A query missing its field list and condition is rejected with a COMException.
            Assert.Throws<COMException>(() => store.Query("SELECT FROM CI_INFOOBJECTS WHERE"));
        }

        [Fact]
        public void ACommitWithoutRightsIsRefusedWhole()
        {
            InfoStore store = Logon("Guest", "");
            InfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = 200");
            objects[1].Title = "Renamed by guest";
            COMException ex = Assert.Throws<COMException>(() => store.Commit(objects));
            // The guest lacks the right to edit, so the commit fails with the session-denied code
            // and the name stays Sales.
            Assert.Equal((int)CeErrorSession.ceErrorSessionDenied, ex.ErrorCode);
            Assert.Equal("Sales", store.Query("SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_ID = 200")[1].Title);
            // An unknown plug-in prog id is refused when the object is added, before any commit.
            Assert.Throws<COMException>(() => store.NewInfoObjectCollection().Add("WeltaRen.NoSuchPlugin"));
        }

        [Fact]
        public void ADisposedWrapperRefusesFurtherCalls()
        {
            InfoStore store = Logon("alice", "secret");
            store.Dispose();
            // After Dispose, any call on the wrapper throws ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => store.Query("SELECT * FROM CI_INFOOBJECTS"));
        }
    }
}
