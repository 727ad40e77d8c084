/*
 * Tests of sending a report request through the session's remote agent and getting the answer back
 * asynchronously, for both success and failure. SavedReport writes the shop report from
 * RasClientDocumentTests to a fresh temp folder. A Sink object takes both the result and the
 * status callbacks, and its event lets the test wait for completion. The synchronous factory open
 * is then checked against the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.DataDefModel;
using Xunit;

namespace AlraLios.Tests
{
    public class RasCommTests
    {
        /// <summary>
        /// Each call makes a new GUID-named folder, so every test opens its own copy of the report.
        /// </summary>
        static string SavedReport()
        {
            var dir = Path.Combine(Path.GetTempPath(), "RasCommTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object folder = dir;
            RasClientDocumentTests.NewReport().SaveAs("Shop.rptx", ref folder, 0);
            return Path.Combine(dir, "Shop.rptx");
        }

        /// <summary>Records what comes back for a request: its status changes and its answer.</summary>
        class Sink : ISARequestResultSink, ReqStatusSinkMarshaller
        {
            /// <summary>
            /// Set by OnRequestCompleted. The test waits on it before reading Info, RequestId or
            /// Thread.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly List<CaRequestStatusEnum> Statuses = new List<CaRequestStatusEnum>();
            public ISAResultInfo Info;
            public int RequestId, FailedId, Thread;

            public void OnRequestCompleted(int nRequestId, ISAResultInfo pResultInfo)
            {
                RequestId = nRequestId;
                Info = pResultInfo;
                // Records the callback thread so the test can check that completion arrives on a
                // thread other than the caller's.
                Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                Done.Set();
            }

            /// <summary>
            /// Status changes are added under a lock on the list itself. The test expects Pending,
            /// Started and Completed in that order.
            /// </summary>
            public void OnStatusChanged(int nRequestId, CaRequestStatusEnum eStatus, int nProgress, int nProgressMax, string bsStatusText) { lock (Statuses) Statuses.Add(eStatus); }
            public void OnStatusFailed(int nRequestId) => FailedId = nRequestId;
        }

        [Fact]
        public void OpensAReportDocumentOnTheServerThroughTheChannel()
        {
            var file = SavedReport();
            var session = new ReportAppSessionClass();
            session.Initialize();
            var sink = new Sink();

            // The dispatch id of Open serves as the request id, and the file path is the argument.
            // The same Sink gets both the result and the status callbacks.
            session.CreateRemoteAgent().SendRequest((int)DISPID_ISCDClientDocumentEnum.DISPID_Open, 0, file, CaRequestPriorityEnum.caRequestPriorityNormal, sink, sink);

            Assert.True(sink.Done.WaitOne(10000));
            Assert.NotEqual(System.Threading.Thread.CurrentThread.ManagedThreadId, sink.Thread);
            Assert.Equal((int)DISPID_ISCDClientDocumentEnum.DISPID_Open, sink.RequestId);
            Assert.Equal(new[] { CaRequestStatusEnum.caRequestStatusPending, CaRequestStatusEnum.caRequestStatusStarted, CaRequestStatusEnum.caRequestStatusCompleted }, sink.Statuses.ToArray());
            var doc = (ReportClientDocument)sink.Info.Result;
            Assert.Equal(new[] { "Customers", "Orders" }, doc.Database.Tables.Cast<ISCRTable>().Select(t => t.Name).ToArray());

            ReportClientDocument byFactory = new ReportAppFactoryClass().OpenDocument(file);
            Assert.Equal(2, byFactory.Database.Tables.Count);
        }

        [Fact]
        public void AFailedRequestComesBackAsAnErrorThroughTheSinkAndToTheCaller()
        {
            // Points at a file name that is never written, inside a real saved-report folder.
            var missing = Path.Combine(Path.GetDirectoryName(SavedReport()), "Missing.rptx");
            var session = new ReportAppSessionClass();
            session.Initialize();
            var sink = new Sink();

            session.CreateRemoteAgent().SendRequest((int)DISPID_ISCDClientDocumentEnum.DISPID_Open, 0, missing, CaRequestPriorityEnum.caRequestPriorityNormal, sink, sink);

            Assert.True(sink.Done.WaitOne(10000));
            // A failed open still completes through the sink, with a negative error code and no
            // result. The status sink's failure callback receives the request id.
            Assert.True(sink.Info.ErrorCode < 0);
            Assert.Null(sink.Info.Result);
            Assert.Equal((int)DISPID_ISCDClientDocumentEnum.DISPID_Open, sink.FailedId);
            Assert.Throws<FileNotFoundException>(() => new ReportAppFactoryClass().OpenDocument(missing));
            // Closing with an empty document name through session.Request is also expected to
            // return a negative error code.
            Assert.True(session.Request("", (int)DISPID_ISCDClientDocumentEnum.DISPID_Close, 0, null).ErrorCode < 0);
        }
    }
}
