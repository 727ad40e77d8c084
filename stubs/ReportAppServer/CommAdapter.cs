// Stand-in for the report application server's native communication layer (019): the in-process
// communication adapter (the one ICRInProcAdapterMonitor watches), and the CommunicationChannelClass,
// RemoteAgentClass and SyncResultSinkClass coclasses that carry requests over it. A request goes
// to the stand-in server in this process (StandInServer.Request) and its answer comes back
// through the caller's result sink, on a worker thread for Send and directly for SendSync.
// The native request format is binary and undocumented: nothing is put on a wire here. A request
// carries the project's own objects as its callers hand them in (request id, options, agent id,
// security context and the detail object), and its answer is a result info holding the object
// the server returns. The stand-in server numbers its requests by the DISPID of the
// ISCDClientDocument member they carry out (DISPID_ISCDClientDocumentEnum).
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.ReportAppServer.CommonObjectModel
{
    /// <summary>The outcome of a request: the object the server answers, or the error it failed with.</summary>
    public partial interface ISAResultInfo
    {
        object Result { get; }
        int ErrorCode { get; }
        string ErrorMessage { get; }
    }
}

namespace AlraLios.ReportAppServer.StandIn
{
    public class ResultInfoClass : ISAResultInfo
    {
        internal Exception Error;
        public object Result { get; internal set; }
        public int ErrorCode => Error == null ? 0 : Error.HResult;
        public string ErrorMessage => Error?.Message;

        /// <summary>The answer of a request, or its error thrown again on the caller's side.</summary>
        public static object Unwrap(ISAResultInfo info)
        {
            if (info is ResultInfoClass r && r.Error != null) ExceptionDispatchInfo.Capture(r.Error).Throw();
            if (info.ErrorCode < 0) throw new COMException(info.ErrorMessage, info.ErrorCode);
            return info.Result;
        }
    }

    /// <summary>The in-process adapter: it reaches the stand-in server in this process, whatever the server name.</summary>
    public class InProcCommunicationAdapter : ISACommunicationAdapter, ICRInProcAdapterMonitor
    {
        string server;
        int jobs;

        public void Connect(string sServerName) => server = sServerName;
        public void Disconnect() => server = null;
        public void ConnectedServerName(ref string pbstrServerName) => pbstrServerName = server;

        public ISACommunicationAdapter Clone()
        {
            var copy = new InProcCommunicationAdapter();
            copy.Connect(server);
            return copy;
        }

        public ISAResultInfo Request(int nRequestId, int nOptions, string sAgentId, SecurityContext pSecurityContext, object punkRequestDetail)
        {
            if (server == null) throw new COMException("The adapter is not connected to a report application server.", (int)CrErrorCodeEnum.crErrServerUnavailable);
            Interlocked.Increment(ref jobs);
            var info = new ResultInfoClass();
            try { info.Result = StandInServer.Request(sAgentId, nRequestId, nOptions, punkRequestDetail); }
            catch (Exception e) { info.Error = e; }
            finally { Interlocked.Decrement(ref jobs); }
            return info;
        }

        public int GetConcurrentJobCount() => jobs;
    }

    /// <summary>A channel over an adapter: Send runs the request on a worker and answers through the result sink.</summary>
    public class CommunicationChannelStandIn : CommunicationChannel
    {
        readonly ISACommunicationAdapter adapter;
        bool started;
        int pending;

        public CommunicationChannelStandIn(ISACommunicationAdapter adapter) { this.adapter = adapter; }

        public void Start() => started = true;
        public void Abort() => started = false;

        /// <summary>Takes no more requests and waits for those under way.</summary>
        public void Stop()
        {
            started = false;
            lock (this) while (pending > 0) Monitor.Wait(this);
        }

        void CheckStarted()
        {
            if (!started) throw new COMException("The communication channel is not started.", (int)CrErrorCodeEnum.crErrChannelNotReady);
        }

        public void Send(SecurityContext pSecurityContext, string sAgentId, int nRequestId, int nOptions, object pDetail, CaRequestPriorityEnum ePriority, ISARequestResultSink pResultSink, ReqStatusSinkMarshaller pStatusSink = null)
        {
            CheckStarted();
            lock (this) pending++;
            pStatusSink?.OnStatusChanged(nRequestId, CaRequestStatusEnum.caRequestStatusPending, 0, 1, "");
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    pStatusSink?.OnStatusChanged(nRequestId, CaRequestStatusEnum.caRequestStatusStarted, 0, 1, "");
                    var info = adapter.Request(nRequestId, nOptions, sAgentId, pSecurityContext, pDetail);
                    if (info.ErrorCode < 0) pStatusSink?.OnStatusFailed(nRequestId);
                    else pStatusSink?.OnStatusChanged(nRequestId, CaRequestStatusEnum.caRequestStatusCompleted, 1, 1, "");
                    pResultSink.OnRequestCompleted(nRequestId, info);
                }
                finally
                {
                    lock (this) { pending--; Monitor.PulseAll(this); }
                }
            });
        }

        public ISAResultInfo SendSync(SecurityContext pSecurityContext, string sAgentId, int nRequestId, int nOptions, object pDetail, CaRequestPriorityEnum ePriority)
        {
            CheckStarted();
            return adapter.Request(nRequestId, nOptions, sAgentId, pSecurityContext, pDetail);
        }

        public void PlayBackRequests(string bsFilePath, string bsLogPath, SecurityContext pSecurityContext = null) =>
            throw new NotSupportedException("The stand-in report application server records no requests.");

        public void InterfaceSupportsErrorInfo(ref Guid riid) { }
    }

    /// <summary>A remote agent: the client's handle on its agent in the server, sending over its own channel.</summary>
    public class RemoteAgentStandIn : RemoteAgent
    {
        static int lastId;
        readonly string agentId = "agent" + Interlocked.Increment(ref lastId);
        CommunicationChannelStandIn channel;

        public void CreateChannel(ISACommunicationAdapter pAdapter)
        {
            channel = new CommunicationChannelStandIn(pAdapter);
            channel.Start();
        }

        public void SendRequest(int nRequestId, int nOptions, object pDetail, CaRequestPriorityEnum ePriority, ISARequestResultSink pResultSink, ReqStatusSinkMarshaller pStatusSink = null) =>
            channel.Send(null, agentId, nRequestId, nOptions, pDetail, ePriority, pResultSink, pStatusSink);

        public ISAResultInfo SendRequestSync(int nRequestId, int nOptions, object pDetail, CaRequestPriorityEnum ePriority) =>
            channel.SendSync(null, agentId, nRequestId, nOptions, pDetail, ePriority);

        /// <summary>Waits until every request sent so far has answered.</summary>
        public void FlushSync()
        {
            channel.Stop();
            channel.Start();
        }

        public void AbortRequests() => channel.Abort();
        public void Stop() => channel.Stop();

        // What the stand-in server doesn't do: undoable actions, transactions and cancelling a request under way.
        public void Perform(ISARequestAction pAction) => throw new NotSupportedException("The stand-in report application server keeps no undoable actions.");
        public void Undo(ISARequestAction pAction) => throw new NotSupportedException("The stand-in report application server keeps no undoable actions.");
        public void BeginTransaction() => throw new NotSupportedException("The stand-in report application server keeps no transactions.");
        public void EndTransaction() => throw new NotSupportedException("The stand-in report application server keeps no transactions.");
        public void SendCancelRequest() => throw new NotSupportedException("The stand-in report application server cancels no request under way.");
        public void reserved() { }
        public void InterfaceSupportsErrorInfo(ref Guid riid) { }
    }

    /// <summary>A result sink whose Wait blocks until the answer has come back.</summary>
    public class SyncResultSinkStandIn : SyncResultSink, ISARequestResultSink
    {
        readonly ManualResetEvent done = new ManualResetEvent(false);
        public ISAResultInfo ResultInfo { get; private set; }

        public void OnRequestCompleted(int nRequestId, ISAResultInfo pResultInfo)
        {
            ResultInfo = pResultInfo;
            done.Set();
        }

        public void Wait() => done.WaitOne();
    }

    public static partial class StandInServer
    {
        /// <summary>
        /// A request that reached the server: nRequestId is the DISPID of the client document member
        /// it carries out on a document held by the server, the detail its argument.
        /// </summary>
        internal static object Request(string sAgentId, int nRequestId, int nOptions, object pDetail)
        {
            switch ((DISPID_ISCDClientDocumentEnum)nRequestId)
            {
                case DISPID_ISCDClientDocumentEnum.DISPID_Open:
                    var doc = new ReportClientDocumentClass();
                    doc.Open(ref pDetail, nOptions);
                    return doc;
                default:
                    throw new COMException("The stand-in report application server does not take request " + nRequestId + ".", (int)CrErrorCodeEnum.crErrNotSupported);
            }
        }
    }
}
